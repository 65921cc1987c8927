/*
 * A WPF user control that shows a resource table in a DataGrid and edits it. Each configured
 * language gets one column and each resource index gets one row. Load builds the columns from the
 * project's vector or bitmap language list and reads the row limit, then ItemSourceUpdate rebuilds
 * the row objects from the ResouceTable. Cell edits, delete, cut, paste, replace and replace-all
 * write both the ResouceTable entries and the bound Datainfo rows, and record CopyDataClass lists
 * on an undo/redo stack. Undo and redo raise an event that this control handles by replaying the
 * recorded values against both stores, then it asks the main window to refresh. Load must run
 * before any editing, because Rdata and Pdata stay null until then.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Windows.Documents;
using sydetro;
using System.Windows.Controls.Primitives;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;
using LibrarySolution;
using static sydetro.ixsaFen;
using System.Windows.Markup;
using System.Xml.Serialization;

namespace ClientSolution
{
    public partial class UserDataGridLanguageTable : UserControl
    {
        /// <summary>
        /// Project data given to Load; supplies the language list for the columns and the target
        /// machine settings that give the row limit.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Chooses which language list and which row-limit setting Load reads. In
        /// PreparingCellForEdit it also decides whether the en-us input-method rule applies.
        /// </summary>
        private LangTypes LangType;
        /// <summary>
        /// Main window, cast once at construction from PROJECTDEFINE.ClientMain. RefreshScreen and
        /// the language dialog handler call it after data changes.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The table being edited. Each ResourceItem holds one language, and each of its
        /// ResourceItemSub entries holds one row index and its text. Every write in this control
        /// looks entries up by Lang and RowIndex.
        /// </summary>
        private ResouceTable Rdata;
        /// <summary>
        /// Internal copy buffer filled by CopyCellValues and read by Func_Paste. The outer key is
        /// the column offset from the leftmost copied column and the inner key is the row offset
        /// from the top copied row, so a 2x3 copy has keys 0..1 and 0..2.
        /// </summary>
        private SortedList<int, SortedList<int, string>> CopyValueList = new SortedList<int, SortedList<int, string>>();
        /// <summary>
        /// One NameValue per grid column, in column order. Value holds the column position as a
        /// string, and isChecked marks the language as shown in the settings panel.
        /// </summary>
        private List<NameValue> langsitems = new List<NameValue>();
        /// <summary>
        /// Highest row index shown. ItemSourceUpdate creates MaxCounter + 1 rows, numbered 0
        /// through MaxCounter.
        /// </summary>
        private int MaxCounter = 0;
        /// <summary>
        /// Column i binds to the Datainfo property named BindingNames[i]. Load indexes this array
        /// by language position, so at most 30 languages can have columns, matching T1 to T30 on
        /// Datainfo.
        /// </summary>
        private readonly string[] BindingNames = new string[] {
            "T1","T2","T3","T4","T5","T6","T7","T8","T9","T10",
            "T11","T12","T13","T14","T15","T16","T17","T18","T19","T20",
            "T21","T22","T23","T24","T25","T26","T27","T28","T29","T30"
        };

        /// <summary>
        /// ItemsSource of the grid. ItemSourceUpdate adds rows in index order, so position n holds
        /// the row whose Index is n; code throughout writes Datainfos[Index] on that basis.
        /// </summary>
        private ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();

        /// <summary>
        /// Set in BeginningEdit and cleared in CellEditEnding. While it is set, OnPreviewKeyDown
        /// ignores every shortcut, and the find and replace routines cancel the open edit first.
        /// </summary>
        private bool isCellEditMode = false; //EDIT 모드인지 알려주는 플레그 
        /// <summary>
        /// Holds the undo and redo stacks. Its change event is handled by
        /// UnDoRedoManager_UnDoRedoChanege, which Setting subscribes.
        /// </summary>
        private UnDoRedo UnDoRedoManager = new UnDoRedo();

        /// <summary>
        /// Prepares the find, replace and move panels, then configures the grid through Setting.
        /// Both direction lists use "1" for up and "2" for down and start at down.
        /// </summary>
        public UserDataGridLanguageTable()
        {
            InitializeComponent();
            // Display names come from app resources with Korean fallbacks; the search code only
            // compares the stored value "1" or "2".
            txtexdirect.ListData = new List<NameValue>() {
               new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0846", "위로"), "1"),
               new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0847", "아래로"), "2")
            };
            txtexdirect.Text = "2";
            // Keeps the find button enabled only while the search text is non-empty.
            txtexFindText.EventTextChanged = (UIElement) =>
            {
                if (UIElement.Text.IsNullOrEmpty())
                    btnfind.IsEnabled = false;
                else
                    btnfind.IsEnabled = true;
            };
            txtexFindText.Text = "";
            // Sets the starting state to match the text just cleared, so the button starts
            // disabled.
            if (txtexFindText.Text.IsNullOrEmpty()) btnfind.IsEnabled = false;
            else btnfind.IsEnabled = true;

            // The replace panel uses the same "1" up and "2" down convention as the find panel.
            txtexReplace_Direct.ListData = new List<NameValue>() {
               new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0846", "위로"), "1"),
               new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0847", "아래로"), "2")
            };
            txtexReplace_Direct.Text = "2";
            // Find, replace and replace-all are enabled and disabled together, following whether
            // the replace panel's search text is empty.
            txtexReplace_FindText.EventTextChanged = (UIElement) =>
            {
                if (UIElement.Text.IsNullOrEmpty())
                {
                    txtexReplace_btnFind.IsEnabled = false;
                    txtexReplace_btnReplace.IsEnabled = false;
                    txtexReplace_btnAllReplace.IsEnabled = false;
                }
                else
                {
                    txtexReplace_btnFind.IsEnabled = true;
                    txtexReplace_btnReplace.IsEnabled = true;
                    txtexReplace_btnAllReplace.IsEnabled = true;
                }
            };
            txtexReplace_FindText.Text = "";
            // Starting state for the three replace buttons, derived from the empty search text, so
            // all three start disabled.
            if (txtexReplace_FindText.Text.IsNullOrEmpty())
            {
                txtexReplace_btnFind.IsEnabled = false;
                txtexReplace_btnReplace.IsEnabled = false;
                txtexReplace_btnAllReplace.IsEnabled = false;
            }
            else
            {
                txtexReplace_btnFind.IsEnabled = true;
                txtexReplace_btnReplace.IsEnabled = true;
                txtexReplace_btnAllReplace.IsEnabled = true;
            }

            // Move target starts at row 0. Load later narrows the allowed range to 0 through
            // MaxCounter - 1.
            txtexMove_LineNumber.Text = "0";
            // Grid events are attached only here, once per control. Load can run many times
            // without attaching duplicate handlers.
            Setting(dg);
        }

        //글꼴 바뀌면 
        public void RefreshFontType(string Lang, string FontName)
        {
            // Changes the font of the first column whose LanguageInfo.Lang equals Lang, then
            // stops. Every column is cast to DataGridTextColumnExtend with a LanguageInfo TAG, as
            // Load creates them. Items.Refresh redraws the realized cells in the new font.
            foreach (DataGridTextColumnExtend col in dg.Columns)
            {
                if ((col.TAG as LanguageInfo).Lang == Lang)
                {
                    col.FontFamily = new System.Windows.Media.FontFamily(FontName);
                    dg.Items.Refresh();
                    break;
                }
            }
        }
        #region VECTOR FONT TABLE 
        /// <summary>
        /// Rebuilds the grid for one table: stores the inputs, clears old columns, choices and
        /// rows, and creates one column per configured language. It then reads the row limit,
        /// refills the rows from Rdata and bounds the move box.
        /// </summary>
        public void Load(ProjectData m_Pdata, ResouceTable m_Rdata
            , LangTypes m_LangType)
        {
            Rdata = m_Rdata;
            Pdata = m_Pdata;
            LangType = m_LangType;

            // Clearing first lets Load run again for another table without duplicating columns or
            // language choices.
            if (dg.Columns.Count != 0)
                dg.Columns.Clear();

            if (langsitems.Count != 0)
                langsitems.Clear();

            if (txtexSetting_langs.ItemsSource != null)
                txtexSetting_langs.ItemsSource = null;

            if (Datainfos.Count != 0)
                Datainfos.Clear();

            if (dg.ItemsSource != null)
                dg.ItemsSource = null;

            // The same collection object stays bound. ItemSourceUpdate refills it later, and the
            // ObservableCollection reports those changes to the grid.
            dg.ItemsSource = Datainfos;

            List<LanguageInfo> Infos = new List<LanguageInfo>();
            // Infos points at the settings list itself. For the bitmap type it is the
            // BitmapFontTableLangs list.
            switch (LangType)
            {
                case LangTypes.Vector:
                    Infos = Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos;
                    break;
                case LangTypes.Bitmap:
                    Infos = Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs;
                    break;
            }

            // Language i becomes column i, bound to BindingNames[i], with langsitems Value i. For
            // example, the third language becomes column 2, bound to "T3", with Value "2".
            for (int i = 0; i < Infos.Count; i++)
            {
                LanguageInfo sl = Infos[i];
                string Name = "";
                switch (LangType)
                {
                    case LangTypes.Vector:
                        Name = LanguageFunc.FindLanguageVectorDisplayName(sl.Lang);
                        break;
                    case LangTypes.Bitmap:
                        Name = LanguageFunc.FindLanguageBitmapDisplayName(sl.Lang);
                        break;
                }
                // Value is stored as text and parsed back with ToInteger by the checkbox, hide and
                // move handlers to index dg.Columns.
                langsitems.Add(new NameValue() { Name = Name, isChecked = true, Value = i.ToString() });
                dg.Columns.Add(CreateEditTextbox(i, sl.FontName, sl.Lang, Name, BindingNames[i], 100, 15, sl));
            }

            txtexSetting_langs.ItemsSource = langsitems;
            // Row limit defaults to 1000 and is replaced only by a non-empty numeric reference
            // setting. For example, a setting of "500" gives MaxCounter 500 and 501 rows, while
            // "abc" keeps 1000.
            switch (LangType)
            {
                case LangTypes.Vector:
                    MaxCounter = 1000;
                    // Vector tables read COMMON_VECTORFONTTABLES_ROWCOUNTER; the bitmap branch
                    // below reads COMMON_BITMAPFONTTABLES_ROWCOUNTER.
                    string m = ReferenceFileFunc.GetRefDefalut(Pdata.TargetMachine.Get_CommonSetting_KeyList(RefCommSetting.CommonSetting)
                    , ReferenceFileFunc.COMMON_VECTORFONTTABLES_ROWCOUNTER);
                    if (!m.IsNullOrEmpty())
                    {
                        if (m.isNumber())
                            MaxCounter = m.ToInteger();
                    }
                    break;
                case LangTypes.Bitmap:
                    MaxCounter = 1000;
                    string m1 = ReferenceFileFunc.GetRefDefalut(
                        Pdata.TargetMachine.Get_CommonSetting_KeyList(RefCommSetting.CommonSetting)
                    , ReferenceFileFunc.COMMON_BITMAPFONTTABLES_ROWCOUNTER);
                    if (!m1.IsNullOrEmpty())
                    {
                        if (m1.isNumber())
                            MaxCounter = m1.ToInteger();
                    }
                    break;
            }
            // Must follow the row-limit step, because the number of rows ItemSourceUpdate creates
            // comes from MaxCounter.
            ItemSourceUpdate();
            // With MaxCounter 1000, the move box accepts rows 0 through 999.
            txtexMove_LineNumber.NumberArea = new double[2] { 0, MaxCounter - 1 };
        }
        /// <summary>
        /// Builds a lookup from language to a row-to-text map out of Rdata, then creates rows 0
        /// through MaxCounter. For each language that has text for a row, the text goes into the
        /// property of the matching column. A language with no column is skipped. A repeated Lang,
        /// or a repeated RowIndex within one language, makes SortedList.Add throw
        /// ArgumentException.
        /// </summary>
        public void ItemSourceUpdate()
        {
            // Keys are Lang strings; each value maps RowIndex to that row's text.
            SortedList<string, SortedList<int, string>> ResourceList
                = new SortedList<string, SortedList<int, string>>();
            foreach (ResourceItem Ritem in Rdata.Items)
            {
                SortedList<int, string> Info = new SortedList<int, string>();
                foreach (ResourceItemSub Item in Ritem.Items)
                {
                    Info.Add(Item.RowIndex, Item.VectorValue);
                }
                ResourceList.Add(Ritem.Lang, Info);
            }
            // Old rows are dropped before the refill. Every row is rebuilt from Rdata, so grid
            // text not stored in Rdata is lost.
            Datainfos.Clear();
            //추가시작해야함 
            for (int j = 0; j < MaxCounter + 1; j++)
            {
                Datainfo di = new Datainfo();
                di.Index = j;
                foreach (string Lang in ResourceList.Keys)
                {
                    SortedList<int, string> Datalist = ResourceList[Lang];
                    // Rows with no entry for a language keep the empty default in that column.
                    if (Datalist.ContainsKey(di.Index))
                    {
                        for (int i = 0; i < dg.Columns.Count; i++)
                        {
                            DataGridTextColumnExtend extend = dg.Columns[i] as DataGridTextColumnExtend;
                            if ((extend.TAG as LanguageInfo).Lang == Lang)
                            {
                                // j equals di.Index here, so Datalist[j] reads the entry already
                                // confirmed by ContainsKey.
                                di.SetPropertyValue(extend.BindingName, Datalist[j]);
                                break;
                            }
                        }
                    }
                }
                Datainfos.Add(di);
            }
        }
        /// <summary>
        /// Sets up the grid: cell-level extended selection, no user-added or deleted rows, and row
        /// and column virtualization. It also attaches the edit, row-loading and undo/redo handlers
        /// that drive the rest of the control.
        /// </summary>
        private void Setting(DataGrid m_Datagrid)
        {
            m_Datagrid.AutoGenerateColumns = false;
            // Cell selection lets the copy, cut, delete and find code read SelectedCells as
            // individual (row, column) pairs.
            m_Datagrid.SelectionUnit = DataGridSelectionUnit.Cell;
            m_Datagrid.RowHeaderWidth = 40;
            m_Datagrid.CanUserAddRows = false;
            m_Datagrid.CanUserDeleteRows = false;
            m_Datagrid.CanUserResizeRows = false;
            m_Datagrid.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
            m_Datagrid.SelectionMode = DataGridSelectionMode.Extended;
            m_Datagrid.SelectionUnit = DataGridSelectionUnit.Cell;
            // With virtualization, only visible rows have containers. GetDataGridCell returns null
            // for cells that are not realized.
            m_Datagrid.EnableRowVirtualization = true;
            m_Datagrid.EnableColumnVirtualization = true;
            m_Datagrid.IsSynchronizedWithCurrentItem = true;

            VirtualizingPanel.SetIsVirtualizing(m_Datagrid, true);

            // LoadingRow sets row headers and hides row 0. The three edit events track edit mode
            // and record changes.
            m_Datagrid.LoadingRow += m_Datagrid_LoadingRow;
            m_Datagrid.CellEditEnding += m_Datagrid_CellEditEnding;
            m_Datagrid.BeginningEdit += m_Datagrid_BeginningEdit;
            m_Datagrid.PreparingCellForEdit += m_Datagrid_PreparingCellForEdit;
            UnDoRedoManager.UnDoRedoChanege += UnDoRedoManager_UnDoRedoChanege;
        }
        /// <summary>
        /// Builds a header template whose TextBlock carries the column index in Tag. A left click
        /// on it selects the whole column through HeaderClick.
        /// </summary>
        private DataTemplate CreateHeader(int Index, string Name, double HeaderWidth, double HeaderHeight)
        {
            DataTemplate DataTemp = new DataTemplate();
            FrameworkElementFactory factoryLabel = new FrameworkElementFactory(typeof(TextBlock));
            factoryLabel.SetValue(TextBlock.TextProperty, Name);
            factoryLabel.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            factoryLabel.SetValue(MarginProperty, new Thickness(5, 0, 5, 0));
            factoryLabel.SetValue(CursorProperty, Cursors.Hand);
            // The index stored here is the column position from Load, and HeaderClick uses it
            // directly as a dg.Columns index.
            factoryLabel.SetValue(TagProperty, Index);
            factoryLabel.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(HeaderClick));
            DataTemp.VisualTree = factoryLabel;
            return DataTemp;
        }
        /// <summary>
        /// Reads the column index back from the header TextBlock's Tag and selects every cell of
        /// that column.
        /// </summary>
        private void HeaderClick(object sender, MouseButtonEventArgs e)
        {
            TextBlock sd = sender as TextBlock;
            int g = sd.Tag.ToInteger();
            ColumnSelected(g);
        }
        /// <summary>
        /// Creates one language column: no sorting or reordering, equal star widths with a minimum
        /// of HeaderWidth (100 from Load), the language font, and a two-way binding to the Datainfo
        /// property BindingName. The LanguageInfo stored in TAG is what every other method uses to
        /// map the column to its language.
        /// </summary>
        private DataGridTextColumnExtend CreateEditTextbox(int Index, string FontName, string Lang, string Name, string BindingName, double HeaderWidth, double HeaderHeight, object TAG)
        {
            DataGridTextColumnExtend Column = new DataGridTextColumnExtend();
            Column.CanUserSort = false;
            Column.CanUserReorder = false;
            Column.HeaderTemplate = CreateHeader(Index, Name, HeaderWidth, HeaderHeight);
            // Reordering is disabled, so each column's DisplayIndex stays equal to its position,
            // which the copy, paste, find and hide code relies on.
            Column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            Column.MinWidth = HeaderWidth;
            Column.FontFamily = new System.Windows.Media.FontFamily(FontName);
            Style HeaderStyle = new Style(typeof(DataGridColumnHeader));
            HeaderStyle.Setters.Add(new Setter(HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            HeaderStyle.Setters.Add(new Setter(VerticalContentAlignmentProperty, VerticalAlignment.Stretch));
            Column.HeaderStyle = HeaderStyle;
            // Each column gets its own cell style and so its own context menu instance.
            Column.CellStyle = CreateContext();
            Column.TAG = TAG;
            Column.BindingName = BindingName;
            // The two-way binding writes committed edits into the Datainfo row; CellEditEnding
            // carries the same text into Rdata.
            Binding b = new Binding(BindingName);
            b.Mode = BindingMode.TwoWay;
            b.UpdateSourceTrigger = UpdateSourceTrigger.Default;
            b.ValidatesOnExceptions = true;
            b.NotifyOnValidationError = true;
            Column.Binding = b;
            return Column;
        }
        /// <summary>
        /// Labels each row with its position. Row 0 is hidden: it still exists in Datainfos and
        /// keeps its layout space, but it is not visible.
        /// </summary>
        private void m_Datagrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            int Index = e.Row.GetIndex();
            e.Row.Header = Index.ToString();
            // The else branch resets visibility, so a row container loaded again for another index
            // does not stay hidden.
            if (Index == 0)
                e.Row.Visibility = Visibility.Hidden;
            else
                e.Row.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Tells the main window the language table changed. The false argument is passed as is.
        /// </summary>
        private void RefreshScreen()
        {
            main.LanguageTableUpdate(false);
        }

        #region Edit Textbox용
        /// <summary>
        /// Selects one cell and opens it for editing. RowEditIndex and ColEditIndex record it, and
        /// isForceBeginEdit tells PreparingCellForEdit to highlight EditTextIndex through
        /// EditTextLength in the editor. Row is a position in dg.Items, which equals the row Index.
        /// </summary>
        private void SelectedCell(int Row, int ColIndex)
        {
            if (dg.SelectedCells.Count != 0) dg.SelectedCells.Clear();

            // FindInternalText compares the next search against these two values to decide whether
            // to continue inside the same cell.
            RowEditIndex = Row;
            ColEditIndex = ColIndex;
            isForceBeginEdit = true;
            dg.Focus();
            // The current cell must be set before BeginEdit, because BeginEdit opens whichever
            // cell is current.
            dg.CurrentCell = new DataGridCellInfo(dg.Items[Row], dg.Columns[ColIndex]);
            dg.SelectedCells.Add(dg.CurrentCell);
            dg.BeginEdit();
        }

        /// <summary>
        /// Returns the DataGridCell container for a cell, or null when the info is invalid or the
        /// row is not realized because of virtualization.
        /// </summary>
        private DataGridCell GetDataGridCell(DataGridCellInfo cellInfo)
        {
            if (!cellInfo.IsValid)
                return null;
            var cellContent = cellInfo.Column.GetCellContent(cellInfo.Item);
            if (cellContent == null)
                return null;
            return cellContent.Parent as DataGridCell;
        }
        /// <summary>
        /// Walks up the visual tree from any element to its DataGridRow and returns that row's
        /// index, or -1 when no row is found.
        /// </summary>
        private int GetIndex(DependencyObject item)
        {
            while (item != null && !(item is DataGridRow)) item = VisualTreeHelper.GetParent(item);
            if (item == null) return -1;
            return dg.ItemContainerGenerator.IndexFromContainer(item as DataGridRow);
        }
        /// <summary>
        /// Selects every row of one column. The default -1 uses the column of the current cell, so
        /// that call needs a current cell. It adds MaxCounter + 1 cells, and the busy cursor covers
        /// that loop.
        /// </summary>
        private void ColumnSelected(int index = -1)
        {
            this.Cursor = Cursors.AppStarting;

            if (dg.SelectedCells.Count != 0)
                dg.SelectedCells.Clear();

            DataGridColumn DataGridColumn;
            // An explicit index comes from a header Tag; otherwise DisplayIndex is used, which
            // equals the position because reordering is disabled.
            if (index != -1)
                DataGridColumn = dg.Columns[index];
            else
                DataGridColumn = dg.Columns[dg.CurrentCell.Column.DisplayIndex];

            // Rows are added one by one as (item, column) pairs, including the hidden row 0.
            for (int i = 0; i < dg.Items.Count; i++)
                dg.SelectedCells.Add(new DataGridCellInfo(dg.Items[i], DataGridColumn));

            dg.Focus();

            this.Cursor = Cursors.Arrow;
        }

        #endregion
        #region 데이터 수정시 Before Change 부분 
        /// <summary>
        /// Cell last chosen by SelectedCell; -1 means none yet.
        /// </summary>
        private int RowEditIndex = -1;
        private int ColEditIndex = -1;
        private bool isForceBeginEdit = false;
        /// <summary>
        /// Start and length of the current match in that cell. EditTextIndex -1 means the next
        /// search starts at the beginning of the cell.
        /// </summary>
        private int EditTextIndex = -1;
        private int EditTextLength = -1;
        /// <summary>
        /// Runs when a cell's TextBox is about to be shown for editing. It adds a Shift+Enter
        /// handler that inserts a line break, applies any pending find highlight, and turns off the
        /// input method for en-us cells in bitmap tables.
        /// </summary>
        private void m_Datagrid_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            TextBox sb = e.EditingElement as TextBox;
            // A new handler is attached to each editing TextBox this event supplies. Bit 4 of
            // ModifierKeys is the Shift flag, so combinations that include Shift, such as
            // Ctrl+Shift+Enter, also insert the break.
            sb.KeyDown += (object o, KeyEventArgs e1) =>
            {
                //철자모드를 직접 등록하는것이기 때문에 this.Keyboard.modifiers == ModifierKeys.None을 조건으로 할 수 없습니다. 
                if (Key.Return == e1.Key && 0 < (4 & (int)e1.KeyboardDevice.Modifiers))
                {
                    TextBox tt = (TextBox)o;
                    int j = tt.CaretIndex;
                    tt.Text = tt.Text.Insert(j, Environment.NewLine);
                    // The caret moves past the inserted text. With a caret at 3 in "abcdef" and a
                    // two-character newline, the text becomes "abc", newline, "def", and the caret
                    // lands at 5.
                    tt.CaretIndex = j + Environment.NewLine.Length;
                    e1.Handled = true;
                }
            };

            // The flag is cleared only when a match index exists, so a forced edit without a match
            // leaves it set for the next edit.
            if (isForceBeginEdit)
            {
                if (EditTextIndex != -1)
                {
                    sb.Select(EditTextIndex, EditTextLength);
                    isForceBeginEdit = false;
                }
            }
            // Bitmap en-us cells take direct key input only; DateAdd applies its
            // English-and-number check to the same language.
            if (LangType == LangTypes.Bitmap)
            {
                DataGridTextColumnExtend Extend = e.Column as DataGridTextColumnExtend;
                LanguageInfo sl = Extend.TAG as LanguageInfo;
                if (sl.Lang == "en-us")
                {
                    //Fixed_BitmapFont_SizeChange
                    InputMethod.SetIsInputMethodEnabled(sb, false);
                }
            }
        }
        /// <summary>
        /// Marks the grid as editing, so OnPreviewKeyDown passes keys through to the cell TextBox.
        /// </summary>
        private void m_Datagrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            isCellEditMode = true;

        }
        /// <summary>
        /// Carries a committed cell edit into Rdata for the column's language. Non-empty, changed
        /// text on an existing row records an Update with the old value and overwrites it. Empty
        /// text on an existing row deletes it through DataDelete. Text on a missing row records an
        /// Insert and adds an entry. A cancel writes nothing, and edit mode is cleared either way.
        /// </summary>
        private void m_Datagrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only commits reach Rdata; a cancelled edit leaves the data as it was.
            if (e.EditAction == DataGridEditAction.Commit)
            {
                int Index = (e.Row.Item as Datainfo).Index;
                string c = (e.EditingElement as TextBox).Text;
                DataGridTextColumnExtend cd = e.Column as DataGridTextColumnExtend;
                foreach (ResourceItem Ritem in Rdata.Items)
                {
                    if (Ritem.Lang == (cd.TAG as LanguageInfo).Lang)
                    {
                        // Identical text on an existing row records nothing.
                        if (Ritem.Items.Exists((data) => data.RowIndex == Index))
                        {
                            if (!c.IsNullOrEmpty())
                            {
                                ResourceItemSub Sub = Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == Index)];
                                if (Sub.VectorValue != c)
                                {
                                    // The undo record is built before the assignment below, so
                                    // BeforeResource holds the old value.
                                    UnReDoItemsUpdate(ActionType.Update, new List<CopyDataClass>()
                                    {
                                        new CopyDataClass() { BindingName=cd.BindingName
                                        , ColumnIndex=cd.DisplayIndex,index=Index
                                        , Lang=Ritem.Lang,  Resource = c, BeforeResource=Sub.VectorValue }
                                    });
                                    Sub.VectorValue = c;
                                }
                            }
                            else
                            {
                                //삭제
                                UnReDoItemsUpdate(ActionType.Delete, new List<CopyDataClass>()
                                { DataDelete(Ritem.Lang,cd.BindingName,Index)});
                            }
                        }
                        else
                        {
                            //없는 경우 
                            if (!c.IsNullOrEmpty())
                            {
                                // The record's Type stays None; the undo handler's Insert branch
                                // deletes None items, which reverses this insert. Empty text on a
                                // missing row records nothing.
                                UnReDoItemsUpdate(ActionType.Insert, new List<CopyDataClass>()
                                 { new CopyDataClass() { BindingName = cd.BindingName, ColumnIndex = cd.DisplayIndex, index = Index, Lang = Ritem.Lang, Resource = c } });
                                Ritem.Items.Add(new ResourceItemSub()
                                {
                                    RowIndex = Index,
                                    VectorValue = c
                                });
                                
                            }
                        }
                        // Refresh and break happen only for the matching language. With no
                        // matching ResourceItem, nothing is written or recorded.
                        RefreshScreen();
                        break;
                    }

                }
            }
            // Cleared on commit and cancel alike, so the shortcuts work again.
            isCellEditMode = false;
        }
       
        /// <summary>
        /// Removes the row's entry for Lang from Rdata and blanks the grid cell. The removed text
        /// goes into Resource, so an undo can add it back. When no entry exists, nothing changes
        /// and the record comes back with an empty Resource and Type None.
        /// </summary>
        private CopyDataClass DataDelete(string Lang, string BindingName, int Index)
        {
            CopyDataClass Data = new CopyDataClass();
            Data.Lang = Lang;
            Data.BindingName = BindingName;
            Data.index = Index; 
            foreach (ResourceItem Ritem in Rdata.Items)
            {
                if (Ritem.Lang == Lang)
                {
                    if (Ritem.Items.Exists((data) => data.RowIndex == Index))
                    {
                        Ritem.Items.RemoveAt(Ritem.Items.FindIndex((data) => data.RowIndex == Index));
                        // The saved text is read from the grid row, not from the removed entry;
                        // the two match while the grid and Rdata are in sync.
                        Data.Resource = (Datainfos[Index].GetPropertyValue(BindingName)).ToString();
                        Datainfos[Index].SetPropertyValue(BindingName, "");
                        break;
                    }
                }
            }
            return Data;
        }

        #region Insert And Delete And Update 
        /// <summary>
        /// Writes Resource into row RowIndex for Lang, in both Rdata and the grid. An existing
        /// entry becomes Type Update, with the old grid text in BeforeResource; a missing one
        /// becomes Type Insert. For en-us the write happens only when IsEnglishNumberCheck accepts
        /// the text; otherwise Type stays None and nothing changes, and Func_Paste drops such
        /// records.
        /// </summary>
        private CopyDataClass DateAdd(string Lang, string BindingName, int RowIndex, string Resource)
        {
            CopyDataClass Data = new CopyDataClass();
            Data.Lang = Lang;
            Data.BindingName = BindingName;
            Data.index = RowIndex;
            Data.Resource = Resource; // 견본 
            foreach (ResourceItem Ritem in Rdata.Items)
            {
                if (Ritem.Lang == Lang)
                {
                    // Update and insert each have the same en-us rule; only the Type and whether
                    // BeforeResource is filled differ.
                    if (Ritem.Items.Exists((data) => data.RowIndex == RowIndex))
                    {
                        //수정 
                        if (Ritem.Lang == "en-us")
                        {
                            //영문은 영문만 있어야한다. 
                            if (sydetro.iasm.Identify.IsEnglishNumberCheck(Resource))
                            {
                                Data.BeforeResource = Datainfos[RowIndex].GetPropertyValue(BindingName).ToString();
                                Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == RowIndex)].VectorValue = Resource;
                                Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                                Data.Type = ActionType.Update;
                            }
                        }
                        else
                        {
                            Data.BeforeResource = Datainfos[RowIndex].GetPropertyValue(BindingName).ToString();
                            Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == RowIndex)].VectorValue = Resource;
                            Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                            Data.Type = ActionType.Update;
                        }
                    }
                    else
                    {
                        if (Ritem.Lang == "en-us")
                        {
                            //영문은 영문만 있어야한다. 
                            if (sydetro.iasm.Identify.IsEnglishNumberCheck(Resource))
                            {
                                Ritem.Items.Add(new ResourceItemSub()
                                {
                                    RowIndex = RowIndex,
                                    VectorValue = Resource
                                });
                                Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                                Data.Type = ActionType.Insert;
                            }
                        }
                        else
                        {
                            Ritem.Items.Add(new ResourceItemSub()
                            {
                                RowIndex = RowIndex,
                                VectorValue = Resource
                            });
                            Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                            Data.Type = ActionType.Insert;
                        }
                    }
                    // Stops after the first matching language, whether or not the en-us check
                    // allowed the write.
                    break;
                }
            }
            return Data;
        }
        #endregion
        #endregion
        #region Cell 수정 
        /// <summary>
        /// Deletes every selected cell through DataDelete, including cells that are already empty,
        /// and records all of them as one Delete action. A single Undo brings back the whole
        /// selection.
        /// </summary>
        private void Func_Delete() //Key.Delete
        {
            List<CopyDataClass> Datas = new List<CopyDataClass>();
            foreach (DataGridCellInfo d in dg.SelectedCells)
            {
                int Index = (d.Item as Datainfo).Index;
                DataGridTextColumnExtend cd = d.Column as DataGridTextColumnExtend;
                string Lang = (cd.TAG as LanguageInfo).Lang;
                string BindingName = cd.BindingName;
                Datas.Add(DataDelete(Lang, BindingName, Index));
            }
            UnReDoItemsUpdate(ActionType.Delete, Datas);
        }
        //Copy 
        //Key.C 코피
        private void CopyCellValues()
        {
            // An empty selection returns before the buffer is cleared, so the previous copy stays
            // available for pasting.
            if (dg.SelectedCells.Count == 0)
                return;
            // Snapshot of Rdata by language and row. Each copied column's language must be present
            // in Rdata, or the lookup below throws KeyNotFoundException.
            SortedList<string, SortedList<int, string>> ResourceList = new SortedList<string, SortedList<int, string>>();
            foreach (ResourceItem Ritem in Rdata.Items)
            {
                SortedList<int, string> Info = new SortedList<int, string>();
                foreach (ResourceItemSub Item in Ritem.Items) Info.Add(Item.RowIndex, Item.VectorValue);
                ResourceList.Add(Ritem.Lang, Info);
            }

            CopyValueList.Clear();
            // The copy covers the bounding rectangle of the selection, not only the selected
            // cells. Selecting rows 5 and 7 also copies row 6.
            int Row_Min = dg.SelectedCells.Min((data) => (data.Item as Datainfo).Index);
            int Row_Max = dg.SelectedCells.Max((data) => (data.Item as Datainfo).Index);
            int Col_Min = dg.SelectedCells.Min((data) => data.Column.DisplayIndex);
            int Col_Max = dg.SelectedCells.Max((data) => data.Column.DisplayIndex);
            // Example: rows 5 to 7 in columns 1 to 2 give outer keys 0 and 1 with inner keys 0 to
            // 2, and CopyValueList[1][0] holds row 5 of column 2. A missing entry is stored as "".
            for (int i = 0; i < Col_Max - Col_Min + 1; i++)
            {
                CopyValueList[i] = new SortedList<int, string>(); 
                // Col_1 is the absolute row being read. It advances in both branches, so relative
                // key j stays aligned with row Row_Min + j.
                int Col_1 = Row_Min;
                DataGridTextColumnExtend Extend = dg.Columns[Col_Min + i] as DataGridTextColumnExtend;
                string Lang = (Extend.TAG as LanguageInfo).Lang;
                for (int j = 0; j < Row_Max - Row_Min + 1; j++)
                {
                    if (ResourceList[Lang].ContainsKey(Col_1))
                        CopyValueList[i][j] = ResourceList[Lang][Col_1++];
                    else
                    {
                        CopyValueList[i][j] = "";
                        Col_1++;
                    }
                }
            }
        }
        private void Func_Copy()
        {
            CopyCellValues();
        }
        #region 붙여놓기 
        //Paste 
        //Key.V
        private void Func_Paste()
        {
            // Pastes the buffer with its top-left value at the top-left selected cell. Values run
            // right and down, clipped at the last column and at the row bound below.
            if (CopyValueList.Count != 0 && dg.SelectedCells.Count != 0) //복사된 값이 있다.
            {
                List<CopyDataClass> Datas = new List<CopyDataClass>();
                // The paste starts at the top-left selected cell; nothing is pasted when nothing
                // is selected.
                int MinRow = dg.SelectedCells.Min((data) => (data.Item as Datainfo).Index);
                int MinCol = dg.SelectedCells.Min((data) => data.Column.DisplayIndex);
                // Column count comes from the buffer keys. Every inner list has the same row
                // count, so reading it from column 0 holds for all columns.
                int ColumCount = CopyValueList.Keys.Count;
                int MousePointRowCount = CopyValueList[0].Count;
                //복사된 값이 선색된곳보다 많기 때문에 
                //지나간 만큼 
                //복사된 값을 선택된 부분에 넣어준다. 
                int copyCol = 0;
                // Columns past the last are dropped. For example, a 3-column copy pasted at column
                // 28 of 30 fills only columns 28 and 29.
                for (int i = MinCol; i < MinCol + ColumCount; i++)
                {
                    if (i > dg.Columns.Count - 1)
                    {
                        break;
                    }
                    DataGridTextColumnExtend Extend = dg.Columns[i] as DataGridTextColumnExtend;
                    string Lang = (Extend.TAG as LanguageInfo).Lang;
                    string BindingName = Extend.BindingName;
                    int copyRow = 0;
                    for (int j = MinRow; j < MinRow + MousePointRowCount; j++)
                    {
                        // Rows stop at 2000 or at the last row, whichever comes first. With the
                        // default limit of 1000, the last row, 1000, is the bound.
                        if (j > 2000 || j > Datainfos.Count - 1)
                        {
                            break;
                        }
                        // An empty copied value leaves the target cell unchanged instead of
                        // clearing it. copyRow advances in both branches, and the post-increment
                        // inside the call runs after the value is read, so the rows stay aligned.
                        if (!string.IsNullOrEmpty(CopyValueList[copyCol][copyRow]))
                        {
                            CopyDataClass added = DateAdd(Lang, BindingName, j, CopyValueList[copyCol][copyRow++]);
                            // Rejected en-us writes, which come back with Type None, are left out
                            // of the undo record.
                            if (added.Type != ActionType.None) Datas.Add(added);
                        }
                        else
                            copyRow++;//빈 값은 넘어간다. 
                    }
                    copyCol++;
                }
                // The whole paste is one undo step. The items carry their own Update or Insert
                // type, and the undo handler reverses each item by that type.
                UnReDoItemsUpdate(ActionType.Insert, Datas);
            }
        }
        #endregion
        #region 잘라내기
        //Cut
        //Key.X
        private void Func_Cut()
        {
            // The bounding rectangle is copied first. Only selected cells that are non-empty are
            // then deleted, so the copy can hold more than what is removed.
            CopyCellValues();
            List<CopyDataClass> Datas = new List<CopyDataClass>();
            // Reads the grid value, not Rdata, to decide whether a cell is empty.
            foreach (DataGridCellInfo d in dg.SelectedCells)
            {
                int Index = (d.Item as Datainfo).Index;
                DataGridTextColumnExtend cd = d.Column as DataGridTextColumnExtend;
                string ss = ((d.Item as Datainfo).GetPropertyValue(cd.BindingName)).ToString();
                if (!ss.IsNullOrEmpty())
                {
                    //Lang,BindingName,index
                    Datas.Add(DataDelete((cd.TAG as LanguageInfo).Lang, cd.BindingName, Index));
                }
            }
            // One Delete action covers the cut. It is pushed even when nothing was removed, and
            // then an undo step restores nothing.
            UnReDoItemsUpdate(ActionType.Delete, Datas);
        }
        #endregion
        #endregion
        #region Undo/Redo
        /// <summary>
        /// Pushes one action onto the undo stack, which also clears the redo stack, then refreshes
        /// the main window. Every caller in this control passes a list.
        /// </summary>
        private void UnReDoItemsUpdate(ActionType Type, List<CopyDataClass> items = null)
        {
            UnDoRedoManager.InsertObjectforUndoRedo(new RedoUndoInfo()
            {
                Type = Type,
                Items = items
            });
            RefreshScreen();
        }
        /// <summary>
        /// Replays a stored action against Rdata and the grid. Redo reapplies it: Delete deletes
        /// again, Update writes Resource, and Insert writes Resource through DateAdd. Undo reverses
        /// it: Delete adds Resource back, Update restores BeforeResource, and Insert is reversed
        /// item by item using each item's own Type.
        /// </summary>
        private void UnDoRedoManager_UnDoRedoChanege(object sender, UnDoReDoEventInfo e)
        {
            this.Cursor = Cursors.AppStarting;
            // The undo/redo stacks call this before moving the action to the other stack.
            if (e.isRedo)
            {
                switch (e.Data.Type)
                {
                    case ActionType.Delete:
                        //삭제하나 보니까 삭제이기 때문에 
                        foreach (CopyDataClass d in e.Data.Items)
                            DataDelete(d.Lang, d.BindingName, d.index);
                        break;
                    case ActionType.Update:
                        //클래스는 참조형식이라서 수정을 바로할수 있습니다. 
                        foreach (CopyDataClass Patse in e.Data.Items)
                        {
                            // Null items come from FindAllReplace, which adds UpdateDatainfos
                            // results even when that method finds no changed entry and returns
                            // null.
                            if (Patse == null) continue;
                            foreach (ResourceItem Ritem in Rdata.Items)
                            {
                                if (Ritem.Lang == Patse.Lang)
                                {
                                    if (Ritem.Items.Exists((data) => data.RowIndex == Patse.index))
                                    {
                                        ResourceItemSub Item = Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == Patse.index)];
                                        Item.VectorValue = Patse.Resource;
                                        Datainfos[Patse.index].SetPropertyValue(Patse.BindingName, Patse.Resource);
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // DateAdd adds or overwrites, so a redone paste item lands the same way
                    // whether or not the row has gained an entry since.
                    case ActionType.Insert:
                        //추가 
                        foreach (CopyDataClass d in e.Data.Items)
                        {
                            DateAdd(d.Lang, d.BindingName, d.index, d.Resource);
                        }
                        break;
                }
            }
            else
            {
                // Undo branch: each case performs the inverse of the recorded action.
                switch (e.Data.Type)
                {
                    case ActionType.Delete:
                        //추가 
                        foreach (CopyDataClass d in e.Data.Items)
                            DateAdd(d.Lang, d.BindingName, d.index, d.Resource);
                        break;
                    case ActionType.Update:
                        //클래스는 참조형식이라서 수정을 바로할수 있습니다. 
                        foreach (CopyDataClass Patse in e.Data.Items)
                        {
                            // Skips the null records that FindAllReplace adds. Rows with no Rdata
                            // entry are not restored.
                            if (Patse != null) //베이스가 강제로 넣은게 잇기 때문에 
                            {
                                foreach (ResourceItem Ritem in Rdata.Items)
                                {
                                    if (Ritem.Lang == Patse.Lang)
                                    {
                                        if (Ritem.Items.Exists((data) => data.RowIndex == Patse.index))
                                        {
                                            ResourceItemSub Item = Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == Patse.index)];
                                            Item.VectorValue = Patse.BeforeResource;
                                            Datainfos[Patse.index].SetPropertyValue(Patse.BindingName, Patse.BeforeResource);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Redraws the grid after the bulk restore of old values.
                        dg.Items.Refresh();
                        break;
                    case ActionType.Insert:
                        //삭제 
                        foreach (CopyDataClass Patse in e.Data.Items)
                        {
                            // Items recorded by CellEditEnding's insert have Type None and are
                            // removed. Paste items carry Update or Insert from DateAdd and go
                            // through the switch below.
                            if (Patse.Type == ActionType.None)
                                DataDelete(Patse.Lang, Patse.BindingName, Patse.index);
                            else
                            {
                                switch (Patse.Type)
                                {
                                    case ActionType.Delete:
                                        //추가 
                                        DateAdd(Patse.Lang, Patse.BindingName, Patse.index, Patse.Resource);
                                        break;
                                    case ActionType.Update:
                                        //클래스는 참조형식이라서 수정을 바로할수 있습니다. 
                                        if (Patse != null) //베이스가 강제로 넣은게 잇기 때문에 
                                        {
                                            foreach (ResourceItem Ritem in Rdata.Items)
                                            {
                                                if (Ritem.Lang == Patse.Lang)
                                                {
                                                    if (Ritem.Items.Exists((data) => data.RowIndex == Patse.index))
                                                    {
                                                        ResourceItemSub Item = Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == Patse.index)];
                                                        Item.VectorValue = Patse.BeforeResource;
                                                        Datainfos[Patse.index].SetPropertyValue(Patse.BindingName, Patse.BeforeResource);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case ActionType.Insert:
                                        //삭제 
                                        DataDelete(Patse.Lang, Patse.BindingName, Patse.index);
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
            RefreshScreen();
            this.Cursor = Cursors.Arrow;
        }
        #endregion
        #region Menu
        /// <summary>
        /// Builds the cell style that gives each cell a context menu for copy, cut, paste, delete,
        /// find, replace, move, language selection, column select and column hide. Load calls it
        /// once per column, so each column has its own menu.
        /// </summary>
        private Style CreateContext()
        {
            Style datagridcellstyle = new Style(typeof(DataGridCell));
            ContextMenu menu1 = new ContextMenu();
            menu1.Placement = PlacementMode.MousePoint;
            menu1.HorizontalOffset = 10;
            menu1.VerticalOffset = 10;
            menu1.HasDropShadow = true;
            menu1.Opened += MainMenu_Opened;
            MenuItem m_Copy = new MenuItem();
            m_Copy.Header = sydetro.iasm.Module.GetAppResource("__SYS_1326", "복사");

            // InputGestureText only shows the shortcut text; the keys are handled in
            // OnPreviewKeyDown.
            m_Copy.InputGestureText = "Ctrl+C";
            m_Copy.IsEnabled = true;
            // Copy goes through the DataGrid's own ApplicationCommands.Copy handling aimed at dg,
            // not through Func_Copy, so it does not fill CopyValueList.
            m_Copy.Command = ApplicationCommands.Copy;
            m_Copy.CommandTarget = dg;
            menu1.Items.Add(m_Copy);

            MenuItem m_Cut = new MenuItem();
            m_Cut.Header = sydetro.iasm.Module.GetAppResource("__SYS_1324", "잘라내기");
            m_Cut.InputGestureText = "Ctrl+X";
            m_Cut.IsEnabled = true;
            // Cut, paste and delete call this control's methods, which record undo actions.
            m_Cut.Click += menu_Cut_Click;
            menu1.Items.Add(m_Cut);

            MenuItem m_Paste = new MenuItem();
            m_Paste.Header = sydetro.iasm.Module.GetAppResource("__SYS_1762", "붙여놓기");
            m_Paste.InputGestureText = "Ctrl+V";
            m_Paste.IsEnabled = true;
            m_Paste.Click += menu_Paste_Click;
            menu1.Items.Add(m_Paste);

            MenuItem m_Delete = new MenuItem();
            m_Delete.Header = sydetro.iasm.Module.GetAppResource("__SYS_0102", "삭제");
            m_Delete.IsEnabled = true;
            m_Delete.Click += menu_Delete_Click;
            menu1.Items.Add(m_Delete);

            menu1.Items.Add(new Separator());

            MenuItem m_Find = new MenuItem();
            m_Find.Header = sydetro.iasm.Module.GetAppResource("__SYS_1763", "찾기");
            m_Find.InputGestureText = "Ctrl+F";
            m_Find.IsEnabled = true;
            m_Find.Click += menu_Find_Click;
            menu1.Items.Add(m_Find);

            MenuItem m_Replace = new MenuItem();
            m_Replace.Header = sydetro.iasm.Module.GetAppResource("__SYS_1764", "바꾸기");
            m_Replace.InputGestureText = "Ctrl+R";
            m_Replace.IsEnabled = true;
            m_Replace.Click += menu_Replace_Click;
            menu1.Items.Add(m_Replace);

            MenuItem m_Move = new MenuItem();
            m_Move.Header = sydetro.iasm.Module.GetAppResource("__SYS_0101", "이동");
            m_Move.InputGestureText = "Ctrl+M";
            m_Move.Click += menu_Move_Click;
            m_Move.IsEnabled = true;
            menu1.Items.Add(m_Move);

            menu1.Items.Add(new Separator());

            MenuItem m_Setting = new MenuItem();
            m_Setting.Header = sydetro.iasm.Module.GetAppResource("__SYS_1765", "편집 언어 선택");
            m_Setting.Click += menu_Setting_Click;
            m_Setting.IsEnabled = true;
            menu1.Items.Add(m_Setting);

            menu1.Items.Add(new Separator());

            MenuItem m_Columnselect = new MenuItem();
            m_Columnselect.Header = sydetro.iasm.Module.GetAppResource("__SYS_1766", "열선택");
            m_Columnselect.Click += menu_ColumSelected_Click;
            m_Columnselect.IsEnabled = true;
            menu1.Items.Add(m_Columnselect);

            MenuItem m_ColumnHide = new MenuItem();
            m_ColumnHide.Name = "ColumHide";
            m_ColumnHide.Header = sydetro.iasm.Module.GetAppResource("__SYS_1767", "열숨기기");
            m_ColumnHide.Click += menu_ColumHide_Click;
            m_ColumnHide.IsEnabled = true;
            menu1.Items.Add(m_ColumnHide);

            datagridcellstyle.Setters.Add(new Setter(ContextMenuProperty, menu1));
            return datagridcellstyle;
        }
        /// <summary>
        /// Opens the project common-setting dialog in ErrorShow mode with error table 6 selected.
        /// Only when the dialog returns true does the main window rebuild its title and model info
        /// from Pdata.
        /// </summary>
        private void menu_LangSetting_Click(object sender, RoutedEventArgs e)
        {
            //주기언어 설정 
            FrmProjectCommSetting Dite = new FrmProjectCommSetting();
            Dite.Load(Pdata, FrmProjectCommSetting.Modes.ErrorShow);
            // The table number is passed as given.
            Dite.ErrorTableSelected(6);
            bool? b = Dite.ShowDialog();
            if (b == true)
            {
                main.ProjectWindowsTitle(Pdata);
                main.ProjectModelNameInfo(Pdata);
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// Selects the current cell's whole column; a current cell must exist.
        /// </summary>
        private void menu_ColumSelected_Click(object sender, RoutedEventArgs e)
        {
            ColumnSelected();
        }

        private void MainMenu_Opened(object sender, RoutedEventArgs e)
        {
            ContextMenu cm = sender as ContextMenu;
        }

        private void menu_Delete_Click(object sender, RoutedEventArgs e)
        {
            Func_Delete();
        }
        private void menu_Paste_Click(object sender, RoutedEventArgs e)
        {
            Func_Paste();
        }
        private void menu_Cut_Click(object sender, RoutedEventArgs e)
        {
            Func_Cut();
        }
        private void menu_Copy_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// The four panels grFind, grReplace, grmove and grSetting are exclusive: each menu handler
        /// shows one and hides the other three.
        /// </summary>
        private void menu_Replace_Click(object sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Visible;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void menu_Find_Click(object sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Visible;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void menu_Setting_Click(object sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Visible;
        }

        private void menu_Move_Click(object sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Visible;
            grSetting.Visibility = Visibility.Hidden;
        }
        #endregion

        #region Find
        /// <summary>
        /// Looks for FindText in one cell and opens the match for editing. Within the same cell,
        /// each call starts one character after the previous match, so repeated searches step
        /// through every occurrence. For example, "abab" with "ab" gives 0, then 2, then -1; on -1
        /// it returns false, and Find moves to the next row, where the index resets.
        /// </summary>
        private bool FindInternalText(string comparedata, string txtexFindText, int Row, int Col, string ColBindingName)
        {
            EditTextLength = txtexFindText.Length;
            // A previous match index belongs to the cell of that match; any other cell is
            // searched from its beginning.
            if (Row != RowEditIndex || Col != ColEditIndex)
                EditTextIndex = -1;
            // Guards the start position: searching from EditTextIndex + 1 is valid only while the
            // stored index is within the text length.
            if (comparedata.Length >= EditTextIndex)
            {
                // Only continues inside the same cell; a new cell was reset to -1 above and is
                // searched from the start.
                if (EditTextIndex != -1)
                    EditTextIndex = comparedata.IndexOf(txtexFindText, EditTextIndex + 1);
                else
                    EditTextIndex = comparedata.IndexOf(txtexFindText);

                if (EditTextIndex == -1) return false;
                SelectedCell(Row, Col);
                return true;
            }
            // Reached when the stored index lies past the end of the text. Find stops as if a
            // match was found, but no cell is selected.
            return true;
        }
        /// <summary>
        /// Search order through rows: UP goes toward row 0, Down toward the last row.
        /// </summary>
        private enum SearchDirects
        {
            UP,
            Down
        }
        /// <summary>
        /// Reads the find panel: direction value "1" means up, and txtexType's text converted to a
        /// bool means case-sensitive.
        /// </summary>
        private void btnfind_Click(object sender, MouseButtonEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexdirect.Text == "1")
                SearchDirect = SearchDirects.UP;

            bool isbigletter = txtexType.Text.ToBool();
            string FindText = txtexFindText.Text;
            Find(FindText, isbigletter, SearchDirect);
        }

        /// <summary>
        /// Searches one column only: the leftmost selected column, starting at the topmost selected
        /// row. Down runs to the last row and UP runs to row 0, which includes the hidden row. With
        /// nothing selected it does nothing and shows no message. When no row matches, a not-found
        /// message appears.
        /// </summary>
        private void Find(string FindText, bool isbigletter = false, SearchDirects SearchDirect = SearchDirects.Down)
        {
            if (FindText.IsNullOrEmpty())
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1769", "단어를 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Cancelling discards any uncommitted edit text, so SelectedCell can open the found
            // cell.
            if (isCellEditMode)
                dg.CancelEdit();
            // The start comes from the minimum row and minimum column over all selected cells,
            // which may not be one of the selected cells.
            if (dg.SelectedCells.Count != 0)
            {
                int Row = dg.SelectedCells.Min((data) => (data.Item as Datainfo).Index);
                int Col = dg.SelectedCells.Min((data) => data.Column.DisplayIndex);
                string ColBindingName = (dg.Columns[Col] as DataGridTextColumnExtend).BindingName;
                string comparedata = "";
                // In case-insensitive mode both the cell text and FindText are lowercased, so
                // match positions are taken in the lowercased text.
                if (SearchDirect == SearchDirects.Down)
                {
                    for (int i = Row; i < Datainfos.Count; i++)
                    {
                        Datainfo data = Datainfos[i];
                        if (isbigletter)
                            comparedata = (data.GetPropertyValue(ColBindingName)).ToString();
                        else
                        {
                            comparedata = (data.GetPropertyValue(ColBindingName)).ToString().ToLower();
                            FindText = FindText.ToLower();
                        }
                        // The Contains test skips rows without a match; FindInternalText then
                        // finds the exact position.
                        if (comparedata.Contains(FindText))
                        {
                            if (FindInternalText(comparedata, FindText, (data).Index, Col, ColBindingName))
                                return; //포함하는 값이 있다면 for문을 벗어납니다. 
                        }
                    }
                }
                else
                {
                    // Upward search from the start row down to 0. The start row itself is searched
                    // in both directions.
                    for (int i = Row; i >= 0; i--)
                    {
                        Datainfo data = Datainfos[i];
                        if (isbigletter)
                            comparedata = (data.GetPropertyValue(ColBindingName)).ToString();
                        else
                        {
                            comparedata = (data.GetPropertyValue(ColBindingName)).ToString().ToLower();
                            FindText = FindText.ToLower();
                        }

                        if (comparedata.Contains(FindText))
                        {
                            if (FindInternalText(comparedata, FindText, (data).Index, Col, ColBindingName))
                                return; //포함하는 값이 있다면 for문을 벗어납니다. 
                        }
                    }
                }
                // Reached only when every row in the direction was searched without a match.
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1770", "찾는 단어가 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion
        #region Replcae
        /// <summary>
        /// With isOnlySelected, it only locates the first match and selects it. Otherwise it
        /// replaces the first match, writes the result to the grid row and to Rdata, records an
        /// Update, and selects the next remaining match in the new text. Example: "cat cat", "cat"
        /// to "dog" gives "dog cat" and highlights "cat" at index 4. indexOfEx is the variant used
        /// when the search is not case-sensitive.
        /// </summary>
        private bool FindInternalTextReplace(string comparedata, string txtexFindText, string ReplaceText, int Row, int Col, string ColBindingName, bool isbigletter = false, bool isOnlySelected = false)
        {
            EditTextLength = txtexFindText.Length;
            if (isbigletter)
                EditTextIndex = comparedata.IndexOf(txtexFindText);
            else
                EditTextIndex = comparedata.indexOfEx(txtexFindText);

            // Both modes return false when the cell has no match, so the caller keeps scanning.
            if (isOnlySelected)
            {
                if (EditTextIndex == -1) return false;
            }
            else
            {
                if (EditTextIndex == -1) return false;
                string HCD = ReplaceText;
                // Remove then Insert at the same index swaps exactly one occurrence, with no
                // change elsewhere in the cell.
                comparedata = comparedata.Remove(EditTextIndex, txtexFindText.Length);
                string CC = comparedata.Insert(EditTextIndex, HCD);
                Datainfos[Row].SetPropertyValue(ColBindingName, CC);
                // Searched again in the new text, so the highlight is the next occurrence, or
                // nothing when none remains.
                if (isbigletter)
                    EditTextIndex = CC.IndexOf(txtexFindText);
                else
                    EditTextIndex = CC.indexOfEx(txtexFindText);

                // Rdata and the undo record change only when the row already has an entry for the
                // column's language and the text differs; otherwise only the grid row holds the
                // new text.
                foreach (ResourceItem Ritem in Rdata.Items)
                {
                    if (Ritem.Lang == ((dg.Columns[Col] as DataGridTextColumnExtend).TAG as LanguageInfo).Lang)
                    {
                        if (Ritem.Items.Exists((data) => data.RowIndex == Row))
                        {
                            ResourceItemSub Sub = Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == Row)];
                            if (Sub.VectorValue != CC)
                            {
                                UnReDoItemsUpdate(ActionType.Update, new List<CopyDataClass>()
                                    {
                                        new CopyDataClass() { BindingName=ColBindingName
                                        , ColumnIndex=Col,index=Row
                                        , Lang=Ritem.Lang,  Resource = CC, BeforeResource=Sub.VectorValue }
                                    });
                                Sub.VectorValue = CC;
                                break;
                            }
                        }
                    }
                }
            }
            // Both modes end with the cell open for editing, using EditTextIndex and
            // EditTextLength for the highlight.
            SelectedCell(Row, Col);
            return true;
        }
        /// <summary>
        /// One click replaces the first match from the start row, then revisits that same row in
        /// locate-only mode, so the next remaining match is selected and left for the following
        /// click. Example: row 3 holds "a a", with "a" to "b": the first pass writes "b a", and the
        /// revisit selects the remaining "a" and returns.
        /// </summary>
        private void FindReplace(string FindText, string ReplaceText, bool isbigletter = false, SearchDirects SearchDirect = SearchDirects.Down)
        {
            if (FindText.IsNullOrEmpty())
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1769", "단어를 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            if (isCellEditMode)
                dg.CancelEdit();
            if (dg.SelectedCells.Count != 0)
            {
                int Row = dg.SelectedCells.Min((data) => (data.Item as Datainfo).Index);
                int Col = dg.SelectedCells.Min((data) => data.Column.DisplayIndex);
                string ColBindingName = (dg.Columns[Col] as DataGridTextColumnExtend).BindingName;
                string comparedata = "";
                string Regcomparedata = "";
                // False until the first replacement; after it, every hit is only located and
                // selected.
                bool isReplaceMode = false;
                if (SearchDirect == SearchDirects.Down)
                {
                    for (int i = Row; i < Datainfos.Count; i++)
                    {
                        Datainfo data = Datainfos[i];
                        comparedata = (data.GetPropertyValue(ColBindingName)).ToString();
                        // Lowercased copy used only for the case-insensitive Contains test;
                        // FindInternalTextReplace gets the original text.
                        Regcomparedata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                // The first hit is replaced; a later hit only selects.
                                if (!isReplaceMode)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter))
                                    {
                                        isReplaceMode = true;
                                        // Steps back so the for loop's increment lands on the same
                                        // row again, which is now checked in locate-only mode
                                        // against its updated text.
                                        i--;
                                        if (isCellEditMode)
                                            dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    // The search ends at the first located match after the
                                    // replacement.
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter, true))
                                        return; //포함하는 값이 있다면 for문을 벗어납니다. 
                                }
                            }
                        }
                        else
                        {
                            if (Regcomparedata.Contains(FindText.ToLower()))
                            {
                                if (!isReplaceMode)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter))
                                    {
                                        isReplaceMode = true;
                                        i--;
                                        if (isCellEditMode)
                                            dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter, true))
                                        return; //포함하는 값이 있다면 for문을 벗어납니다. 
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Upward search mirrors the downward one, with i++ undoing the loop's
                    // decrement.
                    for (int i = Row; i >= 0; i--)
                    {
                        Datainfo data = Datainfos[i];
                        comparedata = (data.GetPropertyValue(ColBindingName)).ToString();
                        Regcomparedata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                if (!isReplaceMode)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter))
                                    {
                                        // After replacing, the same row is visited again, now in
                                        // locate-only mode.
                                        isReplaceMode = true;
                                        i++;//한번 했기 때문에 제자리 찾으려고 
                                        if (isCellEditMode)
                                            dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter, true))
                                        return; //포함하는 값이 있다면 for문을 벗어납니다. 
                                }
                            }
                        }
                        else
                        {
                            if (Regcomparedata.Contains(FindText.ToLower()))
                            {
                                if (!isReplaceMode)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter))
                                    {
                                        isReplaceMode = true;
                                        i++;//한번 했기 때문에 제자리 찾으려고 
                                        if (isCellEditMode)
                                            dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, (data).Index, Col, ColBindingName, isbigletter, true))
                                        return; //포함하는 값이 있다면 for문을 벗어납니다. 
                                }
                            }
                        }
                    }
                }
                // Also shown after a replacement when no further match remains in the column.
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1770", "찾는 단어가 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        /// <summary>
        /// Writes ChangeData into Rdata for row Row of column Col's language and returns the undo
        /// record with the old value. It returns null when the row has no entry or the text is
        /// already equal.
        /// </summary>
        private CopyDataClass UpdateDatainfos(string ColumnBindingName, int Col, int Row, string ChangeData)
        {
            CopyDataClass ret = null;
            foreach (ResourceItem Ritem in Rdata.Items)
            {
                if (Ritem.Lang == ((dg.Columns[Col] as DataGridTextColumnExtend).TAG as LanguageInfo).Lang)
                {
                    if (Ritem.Items.Exists((data) => data.RowIndex == Row))
                    {
                        ResourceItemSub Sub = Ritem.Items[Ritem.Items.FindIndex((data) => data.RowIndex == Row)];
                        if (Sub.VectorValue != ChangeData)
                        {
                            ret = new CopyDataClass()
                            {
                                BindingName = ColumnBindingName,
                                ColumnIndex = Col,
                                index = Row,
                                Lang = Ritem.Lang,
                                Resource = ChangeData,
                                BeforeResource = Sub.VectorValue
                            };
                            Sub.VectorValue = ChangeData;
                            break;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Replaces every occurrence in every matching row of the start column, from the start row
        /// to the end in the chosen direction. Each changed row is written to the grid and then to
        /// Rdata through UpdateDatainfos. All changes form one Update action; no message appears
        /// when nothing matches.
        /// </summary>
        private void FindAllReplace(string FindText, string ReplaceText, bool isbigletter = false, SearchDirects SearchDirect = SearchDirects.Down)
        {
            if (FindText.IsNullOrEmpty())
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1769", "단어를 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            if (isCellEditMode)
                dg.CancelEdit();
            if (dg.SelectedCells.Count != 0)
            {
                int Row = dg.SelectedCells.Min((data) => (data.Item as Datainfo).Index);
                int Col = dg.SelectedCells.Min((data) => data.Column.DisplayIndex);
                string ColBindingName = (dg.Columns[Col] as DataGridTextColumnExtend).BindingName;
                string comparedata = "";
                string Regcomparedata = "";
                // Can contain nulls from UpdateDatainfos; the undo/redo handler skips them.
                List<CopyDataClass> Datas = new List<CopyDataClass>();
                if (SearchDirect == SearchDirects.Down)
                {
                    for (int i = Row; i < Datainfos.Count; i++)
                    {
                        Datainfo data = Datainfos[i];
                        comparedata = (data.GetPropertyValue(ColBindingName)).ToString();
                        Regcomparedata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                // Case-sensitive mode uses string.Replace on the original text, so
                                // every exact occurrence is replaced in one step.
                                string HCD = comparedata.Replace(FindText, ReplaceText);
                                Datainfos[i].SetPropertyValue(ColBindingName, HCD);
                                Datas.Add(UpdateDatainfos(ColBindingName, Col, i, HCD));
                            }
                        }
                        else
                        {
                            if (Regcomparedata.Contains(FindText.ToLower()))
                            {
                                // ReplaceEx is the variant used when the search is not
                                // case-sensitive; the Contains test uses the lowercased copy.
                                string HCD = comparedata.ReplaceEx(FindText, ReplaceText);
                                Datainfos[i].SetPropertyValue(ColBindingName, HCD);
                                Datas.Add(UpdateDatainfos(ColBindingName, Col, i, HCD));
                            }
                        }
                    }
                }
                else
                {
                    for (int i = Row; i >= 0; i--)
                    {
                        Datainfo data = Datainfos[i];
                        comparedata = (data.GetPropertyValue(ColBindingName)).ToString();
                        Regcomparedata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                string HCD = comparedata.Replace(FindText, ReplaceText);
                                Datainfos[i].SetPropertyValue(ColBindingName, HCD);
                                Datas.Add(UpdateDatainfos(ColBindingName, Col, i, HCD));
                            }
                        }
                        else
                        {
                            if (Regcomparedata.Contains(FindText.ToLower()))
                            {
                                string HCD = comparedata.ReplaceEx(FindText, ReplaceText);
                                Datainfos[i].SetPropertyValue(ColBindingName, HCD);
                                Datas.Add(UpdateDatainfos(ColBindingName, Col, i, HCD));
                            }
                        }
                    }
                }
                // Pushed even when Datas is empty, so an undo step may restore nothing.
                UnReDoItemsUpdate(ActionType.Update, Datas);
            }
        }

        /// <summary>
        /// The replace panel's find button runs the same Find routine, using the replace panel's
        /// direction and case settings.
        /// </summary>
        private void txtexReplace_btnFind_Click(object sender, MouseButtonEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexReplace_Direct.Text == "1")
                SearchDirect = SearchDirects.UP;
            bool isbigletter = txtexReplace_Type.Text.ToBool();
            string FindText = txtexReplace_FindText.Text;
            Find(FindText, isbigletter, SearchDirect);
        }

        /// <summary>
        /// Replaces one match and selects the next, using the replace panel's settings.
        /// </summary>
        private void txtexReplace_btnReplace_Click(object sender, MouseButtonEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexReplace_Direct.Text == "1")
                SearchDirect = SearchDirects.UP;
            bool isbigletter = txtexReplace_Type.Text.ToBool();
            string FindText = txtexReplace_FindText.Text;
            string ReplaceText = txtexReplace_ChangeText.Text;
            FindReplace(FindText, ReplaceText, isbigletter, SearchDirect);
        }

        /// <summary>
        /// Replaces every match in the start column in one undo step.
        /// </summary>
        private void txtexReplace_btnAllReplace_Click(object sender, MouseButtonEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexReplace_Direct.Text == "1")
                SearchDirect = SearchDirects.UP;
            bool isbigletter = txtexReplace_Type.Text.ToBool();
            string FindText = txtexReplace_FindText.Text;
            string ReplaceText = txtexReplace_ChangeText.Text;
            FindAllReplace(FindText, ReplaceText, isbigletter, SearchDirect);
        }
        #endregion
        #region Move호출 
        /// <summary>
        /// Each close button hides all four panels.
        /// </summary>
        private void btnfindhide_Click(object sender, MouseButtonEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void txtexReplace_btnReplaceHide_Click(object sender, MouseButtonEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void txtexMove_MoveHide_Click(object sender, MouseButtonEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void txtexSetting_btnHide_Click_1(object sender, MouseButtonEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Opens the typed row in the column of the first checked language, in langsitems order.
        /// Value is that column's position, and the row number is a position in dg.Items.
        /// </summary>
        private void txtexMove_Move_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (NameValue nv in langsitems)
            {
                if (nv.isChecked == true)
                {
                    // SelectedCell also starts an edit on that cell. A row outside the grid
                    // throws.
                    SelectedCell(txtexMove_LineNumber.Text.ToInteger(), nv.Value.ToInteger());
                    break;
                }
            }
        }
        #endregion
        #region Vector Font Table Settinng

        /// <summary>
        /// Unchecks the language of ColumnIndex when given. When no language stays checked, it
        /// opens the settings panel and disables its hide button, so the panel cannot be closed
        /// until a language is checked again.
        /// </summary>
        private void ColumnALLHideChecked(int ColumnIndex = -1)
        {
            if (ColumnIndex != -1)
            {
                foreach (NameValue nv in langsitems)
                {
                    if (nv.Value.ToInteger() == ColumnIndex)
                    {
                        nv.isChecked = false;
                        break;
                    }
                }
            }
            // Only the isChecked flags are tested here, not the actual column visibility.
            if (langsitems.Exists((data) => data.isChecked == true))
            {
                //하나 이상의 Data에 체크되어있다. 
                txtexSetting_btnHide.IsEnabled = true;
            }
            else
            {
                //하나도 없는 경우 
                //강제로 주기언어를 선택해야한다. 
                menu_Setting_Click(null, null);
                txtexSetting_btnHide.IsEnabled = false;
            }
        }
        /// <summary>
        /// Hides the current cell's column. Its DisplayIndex equals its position, so the same
        /// number is passed on to uncheck its language; a current cell is needed.
        /// </summary>
        private void menu_ColumHide_Click(object sender, RoutedEventArgs e)
        {
            dg.Columns[dg.CurrentCell.Column.DisplayIndex].Visibility = Visibility.Hidden;
            ColumnALLHideChecked(dg.CurrentCell.Column.DisplayIndex);
        }

        /// <summary>
        /// The checkbox Tag holds the language's NameValue, and its Value is the column to show or
        /// hide.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            NameValue nv = (sender as CheckBox).Tag as NameValue;
            dg.Columns[nv.Value.ToInteger()].Visibility = Visibility.Visible;
            ColumnALLHideChecked();
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            NameValue nv = (sender as CheckBox).Tag as NameValue;
            dg.Columns[nv.Value.ToInteger()].Visibility = Visibility.Hidden;
            ColumnALLHideChecked();
        }

        /// <summary>
        /// These three buttons change isChecked on every language. Column visibility itself is
        /// changed only by the two CheckBox handlers above.
        /// </summary>
        private void txtexSetting_btnall_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (NameValue nv in langsitems)
                nv.isChecked = true;
        }

        private void txtexSetting_btnzero_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (NameValue nv in langsitems)
                nv.isChecked = false;
        }

        private void txtexSetting_btnreverse_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (NameValue nv in langsitems)
                nv.isChecked = !nv.isChecked;
        }
        #endregion
        #endregion

        #region Key Event
        /// <summary>
        /// Routes keyboard shortcuts for the whole control, and only while no cell is being edited,
        /// so the cell TextBox keeps its own editing keys. e.Handled is never set here, so the grid
        /// still receives the key.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // During a cell edit, Delete, Ctrl+C and the other shortcuts act on the cell text
            // only.
            if (!isCellEditMode)
            {
                // Delete acts only when keyboard focus is inside the grid.
                if (e.Key == Key.Delete && dg.IsKeyboardFocusWithin)
                {
                    Func_Delete();
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Ctrl+C works wherever focus is in the control and then moves focus to the
                    // grid. It is a separate if, so the chain below is still checked.
                    if (e.Key == Key.C)
                    {
                        Func_Copy();
                        dg.Focus();
                    }

                    if (e.Key == Key.V && dg.IsKeyboardFocusWithin)
                    {
                        Func_Paste();
                        dg.Focus();
                    }
                    else if (e.Key == Key.X && dg.IsKeyboardFocusWithin)
                    {
                        Func_Cut();
                        dg.Focus();
                    }
                    else if (e.Key == Key.Z && dg.IsKeyboardFocusWithin)
                    {
                        // Ctrl+Z and Ctrl+Y move one action per key press.
                        UnDoRedoManager.Undo(1);
                        dg.Focus();
                    }
                    else if (e.Key == Key.Y && dg.IsKeyboardFocusWithin)
                    {
                        UnDoRedoManager.Redo(1);
                        dg.Focus();
                    }
                    else if (e.Key == Key.F)
                    {
                        menu_Find_Click(null, null);
                    }
                    else if (e.Key == Key.R)
                    {
                        menu_Replace_Click(null, null);
                    }
                    else if (e.Key == Key.M)
                    {
                        menu_Move_Click(null, null);
                    }
                }
            }
        }
        #endregion
        #region UnDoRedo 
        /// <summary>
        /// Column type that carries its LanguageInfo in TAG and its Datainfo property name in
        /// BindingName; every column-to-language lookup reads these two fields.
        /// </summary>
        private class DataGridTextColumnExtend : DataGridTextColumn
        {
            public object TAG;
            public string BindingName = "";
        }
        /// <summary>
        /// None marks records with no set type: CellEditEnding inserts, DataDelete results, and
        /// DateAdd writes rejected by the en-us check.
        /// </summary>
        public enum ActionType
        {
            Delete = 0,
            Update = 1,
            Insert = 2,
            None = 3
        }
        /// <summary>
        /// One cell change for undo/redo. index is the row, Resource is the new or deleted text,
        /// and BeforeResource is the old text for updates. Replay finds the cell by Lang and
        /// BindingName; ColumnIndex is only recorded.
        /// </summary>
        public class CopyDataClass
        {
            public int index = -1;
            public string Resource = "";
            public string BeforeResource = "";
            public int ColumnIndex = -1;
            public string BindingName = "";
            public string Lang = "";
            public ActionType Type = ActionType.None;
        }
        /// <summary>
        /// One user action: its overall type and the cell records it changed.
        /// </summary>
        public class RedoUndoInfo
        {
            public List<CopyDataClass> Items;
            public ActionType Type;
        }

        /// <summary>
        /// Event data for one replay: the action and whether it is a redo (true) or an undo
        /// (false).
        /// </summary>
        public class UnDoReDoEventInfo : EventArgs
        {
            public RedoUndoInfo Data;
            public bool isRedo = false;
        }
        /// <summary>
        /// Contract of the undo/redo store: step back or forward by a number of levels, or record a
        /// new action.
        /// </summary>
        public interface IUndoRedo
        {
            void Undo(int level);
            void Redo(int level);
            void InsertObjectforUndoRedo(RedoUndoInfo dataobject);
        }
        /// <summary>
        /// Two stacks of actions. Undo pops from the undo stack, raises the change event with
        /// isRedo false, and pushes the action onto the redo stack; Redo does the reverse.
        /// Recording a new action clears the redo stack.
        /// </summary>
        public class UnDoRedo : IUndoRedo
        {
            private Stack<RedoUndoInfo> _UndoActionsCollection
                = new Stack<RedoUndoInfo>();
            private Stack<RedoUndoInfo> _RedoActionsCollection
                = new Stack<RedoUndoInfo>();
            public event EventHandler<UnDoReDoEventInfo> UnDoRedoChanege;
            /// <summary>
            /// Raises UnDoRedoChanege with a null sender; with no subscriber the action still moves
            /// between stacks.
            /// </summary>
            public void FireUnDoRedoChanege(RedoUndoInfo Data, bool isRedo)
            {
                if (UnDoRedoChanege != null)
                {
                    UnDoRedoChanege(null, new UnDoReDoEventInfo() { Data = Data, isRedo = isRedo });
                }
            }
            /// <summary>
            /// Steps back up to level actions and stops early when the undo stack runs empty.
            /// </summary>
            public void Undo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_UndoActionsCollection.Count == 0)
                        return;
                    // The event fires before the push, so the handler replays the action while it
                    // sits on neither stack.
                    RedoUndoInfo DataObject = _UndoActionsCollection.Pop();
                    FireUnDoRedoChanege(DataObject, false);
                    _RedoActionsCollection.Push(DataObject);
                }
            }

            public void Redo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_RedoActionsCollection.Count == 0)
                        return;
                    RedoUndoInfo DataObject = _RedoActionsCollection.Pop();
                    FireUnDoRedoChanege(DataObject, true);
                    _UndoActionsCollection.Push(DataObject);
                }
            }
            /// <summary>
            /// Any new action discards the redo history.
            /// </summary>
            public void InsertObjectforUndoRedo(RedoUndoInfo dataobject)
            {
                _UndoActionsCollection.Push(dataobject);
                _RedoActionsCollection.Clear();
            }

            /// <summary>
            /// True while at least one action can be undone; IsRedoPossible is the same check on
            /// the redo stack.
            /// </summary>
            public bool IsUndoPossible
            {
                get
                {
                    if (_UndoActionsCollection.Count != 0)
                        return true;
                    else
                        return false;
                }
            }
            public bool IsRedoPossible
            {
                get
                {
                    if (_RedoActionsCollection.Count != 0)
                        return true;
                    else
                        return false;
                }
            }
        }
        #endregion
        #region User Control Default 
        /// <summary>
        /// Vector or Bitmap: chooses the language list and row-limit setting Load reads.
        /// </summary>
        public enum LangTypes { Vector, Bitmap }
        /// <summary>
        /// One grid row. Index is the row number, and T1 to T30 hold the text of columns 0 to 29.
        /// The T setters raise PropertyChanged, so the bound cells update when code writes a value.
        /// </summary>
        public class Datainfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Index raises no notification; ItemSourceUpdate sets it once when the row is created.
            /// </summary>
            public int Index { get { return _Index; } set { _Index = value; } }

            /// <summary>
            /// Property names must match BindingNames, since each column binds by that name.
            /// </summary>
            public string T1 { get { return _T1; } set { _T1 = value; OnPropertyChanged("T1"); } }
            public string T2 { get { return _T2; } set { _T2 = value; OnPropertyChanged("T2"); } }
            public string T3 { get { return _T3; } set { _T3 = value; OnPropertyChanged("T3"); } }
            public string T4 { get { return _T4; } set { _T4 = value; OnPropertyChanged("T4"); } }
            public string T5 { get { return _T5; } set { _T5 = value; OnPropertyChanged("T5"); } }
            public string T6 { get { return _T6; } set { _T6 = value; OnPropertyChanged("T6"); } }
            public string T7 { get { return _T7; } set { _T7 = value; OnPropertyChanged("T7"); } }
            public string T8 { get { return _T8; } set { _T8 = value; OnPropertyChanged("T8"); } }
            public string T9 { get { return _T9; } set { _T9 = value; OnPropertyChanged("T9"); } }
            public string T10 { get { return _T10; } set { _T10 = value; OnPropertyChanged("T10"); } }
            public string T11 { get { return _T11; } set { _T11 = value; OnPropertyChanged("T11"); } }
            public string T12 { get { return _T12; } set { _T12 = value; OnPropertyChanged("T12"); } }
            public string T13 { get { return _T13; } set { _T13 = value; OnPropertyChanged("T13"); } }
            public string T14 { get { return _T14; } set { _T14 = value; OnPropertyChanged("T14"); } }
            public string T15 { get { return _T15; } set { _T15 = value; OnPropertyChanged("T15"); } }
            public string T16 { get { return _T16; } set { _T16 = value; OnPropertyChanged("T16"); } }
            public string T17 { get { return _T17; } set { _T17 = value; OnPropertyChanged("T17"); } }
            public string T18 { get { return _T18; } set { _T18 = value; OnPropertyChanged("T18"); } }
            public string T19 { get { return _T19; } set { _T19 = value; OnPropertyChanged("T19"); } }
            public string T20 { get { return _T20; } set { _T20 = value; OnPropertyChanged("T20"); } }
            public string T21 { get { return _T21; } set { _T21 = value; OnPropertyChanged("T21"); } }
            public string T22 { get { return _T22; } set { _T22 = value; OnPropertyChanged("T22"); } }
            public string T23 { get { return _T23; } set { _T23 = value; OnPropertyChanged("T23"); } }
            public string T24 { get { return _T24; } set { _T24 = value; OnPropertyChanged("T24"); } }
            public string T25 { get { return _T25; } set { _T25 = value; OnPropertyChanged("T25"); } }
            public string T26 { get { return _T26; } set { _T26 = value; OnPropertyChanged("T26"); } }
            public string T27 { get { return _T27; } set { _T27 = value; OnPropertyChanged("T27"); } }
            public string T28 { get { return _T28; } set { _T28 = value; OnPropertyChanged("T28"); } }
            public string T29 { get { return _T29; } set { _T29 = value; OnPropertyChanged("T29"); } }
            public string T30 { get { return _T30; } set { _T30 = value; OnPropertyChanged("T30"); } }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
            /// <summary>
            /// Index starts at -1 until set. The "" defaults make an empty cell read as an empty
            /// string rather than null.
            /// </summary>
            private int _Index = -1;
            private string _T1 = "";
            private string _T2 = "";
            private string _T3 = "";
            private string _T4 = "";
            private string _T5 = "";
            private string _T6 = "";
            private string _T7 = "";
            private string _T8 = "";
            private string _T9 = "";
            private string _T10 = "";
            private string _T11 = "";
            private string _T12 = "";
            private string _T13 = "";
            private string _T14 = "";
            private string _T15 = "";
            private string _T16 = "";
            private string _T17 = "";
            private string _T18 = "";
            private string _T19 = "";
            private string _T20 = "";
            private string _T21 = "";
            private string _T22 = "";
            private string _T23 = "";
            private string _T24 = "";
            private string _T25 = "";
            private string _T26 = "";
            private string _T27 = "";
            private string _T28 = "";
            private string _T29 = "";
            private string _T30 = "";
        }
        /// <summary>
        /// Adorner attached to a DataGrid. Its constructor finds the grid's ScrollViewer through
        /// FindTypeVisual and stores both.
        /// </summary>
        private class AutoFillAdorner : Adorner
        {
            private DataGrid CustomDataGrid;
            private ScrollViewer DataGridScrollViewer;
            public AutoFillAdorner(DataGrid m_CustomDataGrid) : base(m_CustomDataGrid)
            {
                this.CustomDataGrid = m_CustomDataGrid;
                this.DataGridScrollViewer = sydetro.ixsaFen.Visual.FindTypeVisual(CustomDataGrid, typeof(ScrollViewer)) as ScrollViewer;
            }
        }

        #region Tag Mangement
        /// <summary>
        /// Key-value tags kept on the control. XmlIgnore excludes them from XML serialization. The
        /// list is null until SetTag or GetTag creates it.
        /// </summary>
        [XmlIgnore]
        public SortedList<string, object> TagLists = null;
        /// <summary>
        /// Reading this before any SetTag or GetTag call throws NullReferenceException, because
        /// TagLists is still null.
        /// </summary>
        public string[] TagKeys
        {
            get { return TagLists.Keys.ToArray(); }
        }
        /// <summary>
        /// Stores Data under Key, creating the list if needed. An existing key is replaced, and a
        /// null Data removes it. A new key with null Data is stored with a null value.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null) return;
            // Remove then Add replaces the value, since SortedList.Add throws on a key that
            // already exists.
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
        /// Returns the value for Key, or null when Key is blank after ToTrim or not present. Like
        /// SetTag, it creates the list if it is missing.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object ret = null;

            if (TagLists == null)
                TagLists = new SortedList<string, object>();
            if (TagLists == null) return ret;

            if (TagLists.ContainsKey(Key))
                ret = TagLists[Key];
            return ret;
        }
        /// <summary>
        /// Returns whether Key was removed. TagLists must already exist, because this method does
        /// not create it.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            return TagLists.Remove(Key);
        }
        /// <summary>
        /// Gives "" for a blank key, a missing key or a stored null, and otherwise the value's
        /// ToString.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object ret = GetTag(Key);
            if (ret == null) return "";
            return ret.ToString();
        }
        #endregion
        #endregion
    }
}
