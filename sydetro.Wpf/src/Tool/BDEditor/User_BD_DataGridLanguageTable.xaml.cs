/*
 * Shows a project's per-language vector-font resource table as an editable grid, with one column
 * per language from the project settings and 1001 rows indexed 0 to 1000, row 0 hidden. Load
 * copies each language's RowIndex/VectorValue pairs from Rdata into Datainfo rows, whose T1..T30
 * properties the columns bind to by position. Edits, delete, cut, paste and find/replace write to
 * both the row and the matching BD_ResourceItemSub, push a CopyDataClass batch onto the UnDoRedo
 * stacks and call RefreshScreen. Undo and redo only move batches between stacks, and an event
 * handler here replays them.
 */
#pragma warning disable CS8600
#pragma warning disable CS8601
#pragma warning disable CS8602
#pragma warning disable CS8603
#pragma warning disable CS8618
#pragma warning disable CS8625

using HelixToolkit.Wpf;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using static System.Collections.Specialized.BitVector32;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_DataGridLanguageTable.xaml에 대한 상호 작용 논리입니다.
    /// </summary>
    public partial class User_BD_DataGridLanguageTable : UserControl
    {
        /// <summary>
        /// Project given to Load. Its ResoruceSetting supplies the language columns, and it is
        /// passed back to the DrawEditor on every refresh. It stays null until Load runs.
        /// </summary>
        BD_Project? Pdata;
        /// <summary>
        /// Editor notified through FireResourceScreenTextChange after each change and handed to the
        /// project settings dialog. RefreshScreen dereferences it, so every editing path needs Load
        /// to have run first.
        /// </summary>
        DrawEditor? drawEditor;
        /// <summary>
        /// One grid row. Index is the resource row number and also the row's position in Datainfos,
        /// because Load adds rows in index order. T1 to T30 each hold the text of the language
        /// column whose BindingName names that property, so at most 30 language columns can be
        /// bound.
        /// </summary>
        public class Datainfo : System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// The setter raises no change notification. Load assigns it once, before the row is
            /// added to the grid, so nothing needs to observe later changes.
            /// </summary>
            public int Index
            {
                get { return this._Index; }
                set { this._Index = value; }
            }
            private int _Index = -1;


            /// <summary>
            /// Each T setter raises PropertyChanged with its own name. This lets the column's
            /// two-way binding refresh the cell when code, rather than the user, writes the value,
            /// as DataDelete, DateAdd and the replace functions do.
            /// </summary>
            public String T1
            {
                get { return _T1; }
                set { _T1 = value; OnPropertyChanged("T1"); }
            }
            private String _T1 = "";

            public String T2
            {
                get { return _T2; }
                set { _T2 = value; OnPropertyChanged("T2"); }
            }
            private String _T2 = "";

            public String T3
            {
                get { return _T3; }
                set { _T3 = value; OnPropertyChanged("T3"); }
            }
            private String _T3 = "";

            public String T4
            {
                get { return _T4; }
                set { _T4 = value; OnPropertyChanged("T4"); }
            }
            private String _T4 = "";

            public String T5
            {
                get { return _T5; }
                set { _T5 = value; OnPropertyChanged("T5"); }
            }
            private String _T5 = "";

            public String T6
            {
                get { return _T6; }
                set { _T6 = value; OnPropertyChanged("T6"); }
            }
            private String _T6 = "";

            public String T7
            {
                get { return _T7; }
                set { _T7 = value; OnPropertyChanged("T7"); }
            }
            private String _T7 = "";

            public String T8
            {
                get { return _T8; }
                set { _T8 = value; OnPropertyChanged("T8"); }
            }
            private String _T8 = "";

            public String T9
            {
                get { return _T9; }
                set { _T9 = value; OnPropertyChanged("T9"); }
            }
            private String _T9 = "";

            public String T10
            {
                get { return _T10; }
                set { _T10 = value; OnPropertyChanged("T10"); }
            }
            private String _T10 = "";

            public String T11
            {
                get { return _T11; }
                set { _T11 = value; OnPropertyChanged("T11"); }
            }
            private String _T11 = "";

            public String T12
            {
                get { return _T12; }
                set { _T12 = value; OnPropertyChanged("T12"); }
            }
            private String _T12 = "";

            public String T13
            {
                get { return _T13; }
                set { _T13 = value; OnPropertyChanged("T13"); }
            }
            private String _T13 = "";

            public String T14
            {
                get { return _T14; }
                set { _T14 = value; OnPropertyChanged("T14"); }
            }
            private String _T14 = "";

            public String T15
            {
                get { return _T15; }
                set { _T15 = value; OnPropertyChanged("T15"); }
            }
            private String _T15 = "";

            public String T16
            {
                get { return _T16; }
                set { _T16 = value; OnPropertyChanged("T16"); }
            }
            private String _T16 = "";

            public String T17
            {
                get { return _T17; }
                set { _T17 = value; OnPropertyChanged("T17"); }
            }
            private String _T17 = "";

            public String T18
            {
                get { return _T18; }
                set { _T18 = value; OnPropertyChanged("T18"); }
            }
            private String _T18 = "";

            public String T19
            {
                get { return _T19; }
                set { _T19 = value; OnPropertyChanged("T19"); }
            }
            private String _T19 = "";

            public String T20
            {
                get { return _T20; }
                set { _T20 = value; OnPropertyChanged("T20"); }
            }
            private String _T20 = "";

            public String T21
            {
                get { return _T21; }
                set { _T21 = value; OnPropertyChanged("T21"); }
            }
            private String _T21 = "";

            public String T22
            {
                get { return _T22; }
                set { _T22 = value; OnPropertyChanged("T22"); }
            }
            private String _T22 = "";

            public String T23
            {
                get { return _T23; }
                set { _T23 = value; OnPropertyChanged("T23"); }
            }
            private String _T23 = "";

            public String T24
            {
                get { return _T24; }
                set { _T24 = value; OnPropertyChanged("T24"); }
            }
            private String _T24 = "";

            public String T25
            {
                get { return _T25; }
                set { _T25 = value; OnPropertyChanged("T25"); }
            }
            private String _T25 = "";

            public String T26
            {
                get { return _T26; }
                set { _T26 = value; OnPropertyChanged("T26"); }
            }
            private String _T26 = "";

            public String T27
            {
                get { return _T27; }
                set { _T27 = value; OnPropertyChanged("T27"); }
            }
            private String _T27 = "";

            public String T28
            {
                get { return _T28; }
                set { _T28 = value; OnPropertyChanged("T28"); }
            }
            private String _T28 = "";

            public String T29
            {
                get { return _T29; }
                set { _T29 = value; OnPropertyChanged("T29"); }
            }
            private String _T29 = "";

            public String T30
            {
                get { return _T30; }
                set { _T30 = value; OnPropertyChanged("T30"); }
            }
            private String _T30 = "";
            /// <summary>
            /// Subscribed by the WPF bindings of the columns that display this row.
            /// </summary>
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


            /// <summary>
            /// Raises the event only when a listener exists, so values written in Load before the
            /// row is bound notify nobody.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// One entry per language column, in Load order. Value holds the column's position as a
        /// string, which the checkbox handlers, the move panel and ColumnALLHideChecked convert
        /// back with ToInteger. isChecked marks the language as chosen for editing. The list is
        /// cleared and rebuilt on each Load.
        /// </summary>
        List<sydetro.Type.NameValue> langsitems = new();
        /// <summary>
        /// Resource table edited in place. Each BD_ResourceItem groups one language's entries, and
        /// each BD_ResourceItemSub pairs a RowIndex with its VectorValue. The grid row with that
        /// Index mirrors the value.
        /// </summary>
        public sydetro.Type.BD_ResouceTable? Rdata;
        /// <summary>
        /// Keeps with each column the object it was built for (a BD_LanguageInfo in Load) and the
        /// Datainfo property it binds to. Handlers can then go from a cell to its language code and
        /// its row property without parsing the binding.
        /// </summary>
        class DataGridTextColumnExtend : System.Windows.Controls.DataGridTextColumn
        {
            public object? TAG; //================DataGrid의 컬럼에 Key를 저장합니다.
            public String BindingName = ""; //================DataGrid의 컬럼에 Key를 저장합니다.
        }
        /// <summary>
        /// Free-form key/value store, created on the first SetTag or GetTag. SortedList keeps keys
        /// ordered and rejects duplicate adds, which SetTag avoids by removing an existing key
        /// before adding.
        /// </summary>
        public SortedList<string, object>? TagLists = null;
        /// <summary>
        /// Position i is the property bound by language column i. Load indexes this array by
        /// language position, so the project may list at most 30 languages here.
        /// </summary>
        readonly string[] BindingNames = { "T1", "T2", "T3", "T4", "T5", "T6", "T7", "T8", "T9", "T10", "T11", "T12", "T13", "T14",
"T15", "T16", "T17", "T18", "T19", "T20", "T21", "T22", "T23", "T24", "T25", "T26", "T27", "T28", "T29", "T30" };

        /// <summary>
        /// Rebuilds the grid from scratch. It resets columns, the language list and rows, adds one
        /// column per language in ResoruceSetting.VectorFontTableLangInfos, then fills rows 0 to
        /// 1000 from Rdata. It can be called again with another table because every collection is
        /// cleared first. Event handlers are not rewired here; the constructor attaches them once.
        /// </summary>
        public void Load(DrawEditor m_drawEditor, BD_Project m_Pdata, BD_ResouceTable m_Rdata)
        {
            this.Pdata = m_Pdata;
            this.Rdata = m_Rdata;
            this.drawEditor = m_drawEditor;
            // All five borders share one brush built from DrawEditorStyle.
            dg.BorderBrush = txtexSetting_langs.BorderBrush = bdmove.BorderBrush = bdReplace.BorderBrush = bdFind.BorderBrush = new SolidColorBrush(DrawEditorStyle.Style_GroupBoxBorder);
            if (dg.Columns.Count != 0) dg.Columns.Clear();
            if (langsitems.Count != 0) langsitems.Clear();
            if (txtexSetting_langs.ItemsSource != null) txtexSetting_langs.ItemsSource = null;
            if (Datainfos.Count != 0) Datainfos.Clear();
            if (dg.ItemsSource != null) dg.ItemsSource = null;

            // The grid is bound to the ObservableCollection before it is filled, so each added row
            // appears through change notification.
            dg.ItemsSource = Datainfos;
            List<sydetro.Type.BD_LanguageInfo> Infos = this.Pdata.ResoruceSetting.VectorFontTableLangInfos;
            for (int i = 0; i < Infos.Count; i++)
            {
                sydetro.Type.BD_LanguageInfo info = Infos[i];
                String name = "";
                // The display name comes from the language code through System_Drawing. The same
                // name is used in the language list and in the column header.
                name = System_Drawing.FindLanguageVectorDisplayName(info.Lang);
                // Value carries the column position i as a string, which later handlers use to
                // index dg.Columns.
                langsitems.Add(new sydetro.Type.NameValue { Name = name, isChecked = true, Value = i.ToString() });
                // TAG is the BD_LanguageInfo itself, so its Lang later links the column to the
                // BD_ResourceItem of the same language. Column i binds BindingNames[i].
                dg.Columns.Add(CreateEditTextbox(i, "나눔고딕", info.Lang, name, BindingNames[i], 100, 15, info));
            }
            txtexSetting_langs.ItemsSource = langsitems;
            //================================Resource 자료를 읽어옵니다.
            System.Collections.Generic.SortedList<string, System.Collections.Generic.SortedList<int, String>> Resource =
    new System.Collections.Generic.SortedList<string, System.Collections.Generic.SortedList<int, String>>();
            // Builds a lookup from Lang to (RowIndex to VectorValue). SortedList.Add throws on a
            // duplicate key, so each language may appear only once in Rdata.Items and each
            // RowIndex only once per language.
            foreach (BD_ResourceItem items in Rdata.Items)
            {
                System.Collections.Generic.SortedList<int, String> List = new();
                foreach (BD_ResourceItemSub items2 in items.Items) List.Add(items2.RowIndex, items2.VectorValue);
                Resource.Add(items.Lang, List);
            }

            // Rows are created for indices 0 through maxcount inclusive, 1001 in all. Resource
            // entries whose RowIndex falls outside that range are read into the lookup but never
            // shown.
            int maxcount = 1000;
            for (int i = 0; i < maxcount + 1; i++)
            {
                Datainfo data = new Datainfo();
                data.Index = i;
                // For each language that has an entry at this row, the matching column is found by
                // comparing its TAG language with the key. For example, if column 0 binds T1 and
                // its language has the entry (3, "Open"), row 3 gets T1 = "Open". A language with
                // no column is skipped.
                foreach (String key in Resource.Keys)
                {
                    System.Collections.Generic.SortedList<int, String> IndexData = Resource[key];
                    if (IndexData.ContainsKey(data.Index))
                    {
                        for (int j = 0; j < dg.Columns.Count; j++)
                        {
                            DataGridTextColumnExtend? col = dg.Columns[j] as DataGridTextColumnExtend;
                            if ((col.TAG as BD_LanguageInfo).Lang == key)
                            {
                                // IndexData[i] is the same entry as IndexData[data.Index], since
                                // Index was set to i above.
                                data.SetPropertyValue(col.BindingName, IndexData[i]);
                                break;
                            }
                        }
                    }
                }
                Datainfos.Add(data);
            }
            // Limits the line-number box to 0 through maxcount - 1, here 0 to 999.
            txtexMove_LineNumber.NumberArea = new double[] { 0, maxcount - 1 };
        }
        /// <summary>
        /// Builds the search, replace, move and language-selection panels, labels them from app
        /// resources and configures the grid. No data is shown until Load supplies a project and a
        /// table.
        /// </summary>
        public User_BD_DataGridLanguageTable()
        {
            InitializeComponent();
            // The direction list stores "1" and "2". The click handlers treat "1" as searching up
            // and anything else as searching down.
            txtexdirect.ListData = new List<sydetro.Type.NameValue> { new sydetro.Type.NameValue(iasm.Module.GetAppResource("", "위로"), "1"),
            new sydetro.Type.NameValue(iasm.Module.GetAppResource("", "아래로"), "2") };
            // Searches default to the downward direction.
            txtexdirect.Text = "2";
            txtexFindText.Height = 25;
            txtexFindText.HeaderSize = 60;
            // Keeps the Find button disabled while the search text is empty.
            txtexFindText.EventTextChanged = e =>
            {
                if (e.Text.IsNullOrEmpty()) btnfind.IsEnabled = false;
                else btnfind.IsEnabled = true;
            };
            // The text is cleared and the button state is then set directly, so the initial state
            // does not depend on whether assigning Text raised EventTextChanged.
            txtexFindText.Text = "";
            if (txtexFindText.Text.IsNullOrEmpty()) btnfind.IsEnabled = false;
            else btnfind.IsEnabled = true;


            txtexReplace_Direct.ListData = new List<sydetro.Type.NameValue> { new sydetro.Type.NameValue(iasm.Module.GetAppResource("", "위로"), "1"),
            new sydetro.Type.NameValue(iasm.Module.GetAppResource("", "아래로"), "2") };
            this.txtexReplace_Direct.Text = "2";
            txtexReplace_Direct.Height = 25;
            txtexReplace_ChangeText.Height = txtexReplace_FindText.Height = 25;

            // Find, Replace and Replace All are enabled or disabled together, based only on the
            // replace panel's search text. An empty replacement text is allowed; it removes the
            // match.
            txtexReplace_FindText.EventTextChanged = e =>
            {
                if (e.Text.IsNullOrEmpty())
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

            txtexMove_LineNumber.Text = "0";

            txtexFindText.HeaderTitle = iasm.Module.GetAppResource("", "찾을 내용");
            txtexType.HeaderTitle = iasm.Module.GetAppResource("", "대/소문자구분");
            txtexdirect.HeaderTitle = iasm.Module.GetAppResource("", "방향");
            btnfind.Text = iasm.Module.GetAppResource("", "찾기");
            btnfindhide.Text = iasm.Module.GetAppResource("", "감추기");

            txtexReplace_FindText.HeaderTitle = iasm.Module.GetAppResource("", "찾을 내용");
            txtexReplace_ChangeText.HeaderTitle = iasm.Module.GetAppResource("", "바꿀 내용");
            txtexReplace_Type.HeaderTitle = iasm.Module.GetAppResource("", "대/소문자구분");
            txtexReplace_Direct.HeaderTitle = iasm.Module.GetAppResource("", "방향");
            txtexReplace_btnFind.Text = iasm.Module.GetAppResource("", "찾기");
            txtexReplace_btnReplace.Text = iasm.Module.GetAppResource("", "바꾸기");
            txtexReplace_btnAllReplace.Text = iasm.Module.GetAppResource("", "모두바꾸기");
            txtexMove_MoveHide_Copy.Text = iasm.Module.GetAppResource("", "감추기");

            txtexMove_LineNumber.HeaderTitle = iasm.Module.GetAppResource("", "줄번호");
            txtexMove_Move.Text = iasm.Module.GetAppResource("", "이동");
            txtexMove_MoveHide.Text = iasm.Module.GetAppResource("", "감추기");


            tbselectlang.Text = iasm.Module.GetAppResource("", "편집 할 언어 선택");
            txtexSetting_btnall.Text = iasm.Module.GetAppResource("", "전체선택");
            txtexSetting_btnzero.Text = iasm.Module.GetAppResource("", "전체해제");
            txtexSetting_btnreverse.Text = iasm.Module.GetAppResource("", "선택반전");
            txtexSetting_btnHide.Text = iasm.Module.GetAppResource("", "감추기");

            // Grid options and event handlers are attached here, once per control. Load only
            // repopulates, so repeated Loads do not duplicate handlers.
            Setting(dg);
        }


        /// <summary>
        /// Item source for the grid. Code elsewhere indexes it by resource row number, which relies
        /// on Load adding rows in order so that Datainfos[n].Index equals n.
        /// </summary>
        ObservableCollection<Datainfo> Datainfos = new();
        /// <summary>
        /// Configures the grid for cell-level extended selection with no user-added, deleted or
        /// resized rows. It enables row and column virtualization and hooks the row, edit and
        /// undo/redo events. Columns are created by hand in Load, so automatic generation is off.
        /// </summary>
        private void Setting(DataGrid m_Datagrid)
        {
            m_Datagrid.AutoGenerateColumns = false;
            m_Datagrid.SelectionUnit = DataGridSelectionUnit.Cell;
            m_Datagrid.RowHeaderWidth = 40;
            m_Datagrid.CanUserAddRows = false;
            m_Datagrid.CanUserDeleteRows = false;
            m_Datagrid.CanUserResizeRows = false;
            m_Datagrid.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.Collapsed;
            m_Datagrid.SelectionMode = DataGridSelectionMode.Extended;
            m_Datagrid.SelectionUnit = DataGridSelectionUnit.Cell;
            m_Datagrid.EnableRowVirtualization = true;
            m_Datagrid.EnableColumnVirtualization = true;
            m_Datagrid.IsSynchronizedWithCurrentItem = true;
            VirtualizingPanel.SetIsVirtualizing(m_Datagrid, true);
            // Row headers and the visibility of row 0 are set as each row container loads.
            m_Datagrid.LoadingRow += DataGe_LoadingRow;
            m_Datagrid.CellEditEnding += M_Datagrid_CellEditEnding;
            // BeginningEdit and CellEditEnding set and clear isCellEditMode, which the keyboard
            // shortcuts and search functions check.
            m_Datagrid.BeginningEdit += M_Datagrid_BeginningEdit;
            m_Datagrid.PreparingCellForEdit += M_Datagrid_PreparingCellForEdit;
            // Undo and Redo on the manager only move records between stacks. This handler is what
            // applies them to Rdata and the rows.
            UnDoRedoManager.UnDoRedoChanege += UnDoRedoManager_UnDoRedoChanege;
        }
        /// <summary>
        /// Datagrid의 Header Template을 작성합니다.
        /// </summary>
        /// <param name="Index">Datagrid Index</param>
        /// <param name="Name"></param>
        /// <param name="HeaderWidth"></param>
        /// <param name="HeaderHeight"></param>
        /// <returns></returns>
        private DataTemplate CreateHeader(int Index, String Name, double HeaderWidth, double HeaderHeight)
        {
            // The header is a centered TextBlock with a hand cursor. Its Tag holds the column
            // position, which HeaderClick reads back to select the whole column.
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBlock));
            textBlockFactory.SetValue(TextBlock.TextProperty, Name);
            textBlockFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            textBlockFactory.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            textBlockFactory.SetValue(TextBlock.CursorProperty, System.Windows.Input.Cursors.Hand);
            textBlockFactory.SetValue(TextBlock.TagProperty, Index);
            // MouseLeftButtonDownEvent is the routed event declared on UIElement, so registering
            // it through TextBox still fires for the TextBlock.
            textBlockFactory.AddHandler(TextBox.MouseLeftButtonDownEvent, new MouseButtonEventHandler(HeaderClick));
            template.VisualTree = textBlockFactory;
            return template;
        }
        /// <summary>
        /// DataGrid의 Header를 눌렀을 경우 Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeaderClick(object sender, MouseButtonEventArgs e)
        {
            // Tag was set to the column position in CreateHeader and is unboxed here.
            TextBlock textBlock = sender as TextBlock;
            ColumnSelected(((int)textBlock.Tag));
        }
        /// <summary>
        /// Datagrid의 Column을 생성합니다.
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="FontName"></param>
        /// <param name="Lang"></param>
        /// <param name="Name"></param>
        /// <param name="BindingName"></param>
        /// <param name="HeaderWidth"></param>
        /// <param name="HeaderHeight"></param>
        /// <param name="TAG"></param>
        /// <returns></returns>
        private DataGridTextColumnExtend CreateEditTextbox(int Index, String FontName, String Lang, String Name, String BindingName, double HeaderWidth, double HeaderHeight,
            object TAG)
        {
            // Builds an unsortable, fixed-order text column. Because CanUserReorder is false,
            // DisplayIndex stays equal to the column's position in dg.Columns. ColumnSelected,
            // Find and the hide menu rely on this when they index columns by DisplayIndex. Star
            // width shares spare space, while MinWidth keeps each column at least HeaderWidth
            // wide.
            DataGridTextColumnExtend column = new();
            column.CanUserSort = false;
            column.CanUserReorder = false;
            column.HeaderTemplate = CreateHeader(Index, Name, HeaderWidth, HeaderHeight);
            column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            column.MinWidth = HeaderWidth;
            column.FontFamily = new System.Windows.Media.FontFamily(FontName);
            column.HeaderStyle = new Style(typeof(DataGridColumnHeader))
            {
                Setters = { new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch),
                        new Setter(Control.VerticalContentAlignmentProperty, VerticalAlignment.Stretch)}
            };
            // Each column gets its own cell style and context menu from CreateContext.
            column.CellStyle = CreateContext();
            column.TAG = TAG; //=============Tag
            column.BindingName = BindingName;
            // Two-way binding to the Datainfo property named by BindingName. The Rdata side is
            // written separately in M_Datagrid_CellEditEnding.
            Binding binding = new Binding(BindingName)
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.Default,
                ValidatesOnExceptions = true,
                NotifyOnValidationError = true
            };
            column.Binding = binding;
            return column;
        }
        /// <summary>
        /// LoadingRow fires as row containers are created. With row virtualization this happens as
        /// rows scroll into view, so the header number and visibility are set at that point. Row 0
        /// is hidden but still exists, and code can select or write it.
        /// </summary>
        private void DataGe_LoadingRow(object? sender, DataGridRowEventArgs e)
        {
            int RowIndex = e.Row.GetIndex();
            e.Row.Header = RowIndex.ToString();
            if (RowIndex == 0) e.Row.Visibility = Visibility.Hidden;
            else e.Row.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Asks the editor to redraw text from the project's resources. This needs Load to have
        /// supplied drawEditor and Pdata.
        /// </summary>
        private void RefreshScreen()
        {
            this.drawEditor.FireResourceScreenTextChange(this.Pdata);
        }

        /// <summary>
        /// Puts the grid into edit mode on one cell. RowEditIndex and ColEditIndex record the
        /// target. isForceBeginEdit tells M_Datagrid_PreparingCellForEdit to highlight
        /// EditTextIndex and EditTextLength in the editor. Row indexes dg.Items and ColIndex
        /// indexes dg.Columns, so both must be in range.
        /// </summary>
        private void SelectedCell(int Row, int ColIndex)
        {
            if (dg.SelectedCells.Count != 0) dg.SelectedCells.Clear();
            RowEditIndex = Row;
            ColEditIndex = ColIndex;
            isForceBeginEdit = true;
            dg.Focus();
            // CurrentCell must be set before BeginEdit, because BeginEdit acts on the current
            // cell.
            dg.CurrentCell = new DataGridCellInfo(dg.Items[Row], dg.Columns[ColIndex]);
            dg.SelectedCells.Add(dg.CurrentCell);
            dg.BeginEdit();
        }
        /// <summary>
        /// Returns the cell container for a cell info. It returns null when the info is invalid or
        /// the cell has no generated content, as happens for rows virtualized off screen.
        /// </summary>
        private DataGridCell? GetDataGridCell(DataGridCellInfo cellInfo)
        {
            if (!cellInfo.IsValid)
                return null;

            var cellContent = cellInfo.Column.GetCellContent(cellInfo.Item);
            if (cellContent == null)
                return null;

            return cellContent.Parent as DataGridCell;
        }
        /// <summary>
        /// Keys in the sorted order kept by TagLists.
        /// </summary>
        public String[] TagKeys { get { return TagLists.Keys.ToArray(); } }
        /// <summary>
        /// 설정된 키 값을 기준으로 데이타를 저장합니다.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Data"></param>
        public void SetTag(String Key, Object? Data)
        {
            // A key already present is replaced, or removed when Data is null. A new key is added
            // even with a null value.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                    TagLists.Add(Key, Data);
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }
        public Object? GetTag(String? Key)
        {
            // A key that ToTrim reduces to "" returns null without touching the store.
            if (Key.ToTrim() == "") return null;
            Object? result = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return result;
            if (TagLists.ContainsKey(Key)) result = TagLists[Key];
            return result;
        }
        public Boolean RemoveTag(String Key)
        {
            // Returns false when the key is absent.
            return TagLists.Remove(Key);
        }
        /// <summary>
        /// 설정된 키 값을 기준으로 데이타를 문자열로 가져옵니다.
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public String GetTagString(String? Key)
        {
            // Yields "" for a blank key or for a missing or null value; otherwise it yields the
            // value's ToString.
            if (Key.ToTrim() == "") return "";
            Object? result = GetTag(Key);
            if (result == null) return ""; else return result.ToString();
        }
        /// <summary>
        /// Walks visual parents from the given element until it reaches the DataGridRow that holds
        /// it, then asks the generator for that row's index. Returns -1 when the element is not
        /// inside a row.
        /// </summary>
        private int GetIndex(DependencyObject item)
        {
            while (item != null && !(item is DataGridRow))
                item = VisualTreeHelper.GetParent(item);

            if (item == null) return -1;
            return dg.ItemContainerGenerator.IndexFromContainer(item as DataGridRow);
        }
        /// <summary>
        /// Selects every cell of one column. Index -1 means the column of the current cell, found
        /// by DisplayIndex, which matches the column position because reordering is disabled. The
        /// cursor shows AppStarting while the cells are added.
        /// </summary>
        private void ColumnSelected(int index = -1)
        {
            this.Cursor = Cursors.AppStarting;
            if (dg.SelectedCells.Count != 0) dg.SelectedCells.Clear();
            DataGridColumn column;
            if (index != -1)
                column = dg.Columns[index];
            else
                column = dg.Columns[dg.CurrentCell.Column.DisplayIndex];

            // Adds one DataGridCellInfo per item: 1001 with the rows from Load, including hidden
            // row 0.
            for (int i = 0; i < dg.Items.Count; i++) dg.SelectedCells.Add(new DataGridCellInfo(dg.Items[i], column));
            dg.Focus();
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// True between BeginningEdit and CellEditEnding. While it is set, OnPreviewKeyDown ignores
        /// every shortcut, and the search functions cancel the edit before searching.
        /// </summary>
        bool isCellEditMode = false;
        /// <summary>
        /// Set by SelectedCell so that the next PreparingCellForEdit selects text. It is cleared
        /// only once a selection has been applied.
        /// </summary>
        bool isForceBeginEdit = false;
        int RowEditIndex = -1;
        int ColEditIndex = -1;
        /// <summary>
        /// Start of the last match inside the current cell, or -1 for none. It carries over between
        /// FindInternalText calls, so a repeated search continues after the previous match in the
        /// same cell.
        /// </summary>
        int EditTextIndex = -1;
        /// <summary>
        /// Length of the search text, used with EditTextIndex to size the highlighted range.
        /// </summary>
        int EditTextLength = -1;
        /// <summary>
        /// When the edit was started by SelectedCell and a match position is known, selects the
        /// matched characters in the cell's editing TextBox.
        /// </summary>
        private void M_Datagrid_PreparingCellForEdit(object? sender, DataGridPreparingCellForEditEventArgs e)
        {
            TextBox textBox = e.EditingElement as TextBox;
            if (isForceBeginEdit)
            {
                if (EditTextIndex != -1)
                {
                    textBox.Select(EditTextIndex, EditTextLength);
                    isForceBeginEdit = false;
                }
            }
        }

        private void M_Datagrid_BeginningEdit(object? sender, DataGridBeginningEditEventArgs e)
        {
            isCellEditMode = true;
        }

        /// <summary>
        /// On commit, mirrors the edited text into the Rdata entry for this row and the column's
        /// language. CellEditEnding is raised before the binding writes to the Datainfo, so the row
        /// still holds the old text while this runs. A cancelled edit changes nothing here. A
        /// column whose language has no BD_ResourceItem records nothing.
        /// </summary>
        private void M_Datagrid_CellEditEnding(object? sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {
                int Index = (e.Row.Item as Datainfo).Index;
                String EditData = (e.EditingElement as TextBox).Text;
                DataGridTextColumnExtend column = e.Column as DataGridTextColumnExtend;
                foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
                {
                    if (items.Lang == (column.TAG as BD_LanguageInfo).Lang)
                    {
                        // There are three outcomes. An existing entry given new non-empty text
                        // becomes an Update record holding the old value. An existing entry that
                        // is emptied is removed through DataDelete as a Delete record. A missing
                        // entry given text is added as an Insert record. Empty text on a row with
                        // no entry records nothing.
                        if (items.Items.Exists(data => data.RowIndex == Index))
                        {
                            if (!EditData.IsNullOrEmpty())
                            {
                                var ResourceData = items.Items[items.Items.FindIndex(data => data.RowIndex == Index)];
                                if (ResourceData.VectorValue != EditData)
                                {
                                    // ColumnIndex is the column's DisplayIndex. The record is
                                    // pushed, and UnReDoItemsUpdate refreshes the editor, before
                                    // VectorValue is assigned below. Example: changing "Open" to
                                    // "Close" records Resource "Close" and BeforeResource "Open".
                                    UnReDoItemsUpdate(ActionType.Update, new List<CopyDataClass>() { new CopyDataClass() {BindingName = column.BindingName,
                                     ColumnIndex = column.DisplayIndex, index = Index, Lang = items.Lang, Resource = EditData,
                                     BeforeResource = ResourceData.VectorValue} });
                                    ResourceData.VectorValue = EditData;
                                }
                            }
                            else
                            {
                                //====================Delete Data
                                UnReDoItemsUpdate(ActionType.Delete, new List<CopyDataClass>() { DataDelete(items.Lang, column.BindingName, Index) });
                            }
                        }
                        else
                        {
                            if (!EditData.IsNullOrEmpty())
                            {
                                UnReDoItemsUpdate(ActionType.Insert, new List<CopyDataClass>() { new CopyDataClass() {BindingName = column.BindingName,
                                     ColumnIndex = column.DisplayIndex, index = Index, Lang = items.Lang, Resource = EditData} });
                                items.Items.Add(new BD_ResourceItemSub() { RowIndex = Index, VectorValue = EditData });
                            }
                        }
                        // The refresh inside UnReDoItemsUpdate ran before the value was written,
                        // so this second refresh lets the editor see the new text.
                        RefreshScreen();
                        // Stops at the first BD_ResourceItem with the column's language.
                        break;
                    }
                }
            }
            // Cleared for both commit and cancel.
            isCellEditMode = false;
        }
        /// <summary>
        /// Removes the entry for this language and row from Rdata and clears the row's bound
        /// property. It returns a record whose Resource is the text the cell held, for undo. When
        /// no entry exists nothing changes and Resource stays "". ColumnIndex and Type keep their
        /// defaults. Index must lie within Datainfos, 0 to 1000.
        /// </summary>
        private CopyDataClass DataDelete(String Lang, String BindingName, int Index)
        {
            CopyDataClass result = new ();
            result.Lang = Lang;
            result.BindingName = BindingName;
            result.index = Index;
            foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
            {
                if (items.Lang == Lang)
                {
                    if (items.Items.Exists(data => data.RowIndex == Index))
                    {
                        items.Items.RemoveAt(items.Items.FindIndex(data => data.RowIndex == Index));
                        // The removed text is taken from the grid row rather than from the entry.
                        // When this is called from CellEditEnding, the row still holds the
                        // pre-edit text.
                        result.Resource = Datainfos[Index].GetPropertyValue(BindingName).ToString();
                        Datainfos[Index].SetPropertyValue(BindingName, "");
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Writes Resource into this language's entry at RowIndex and mirrors it into the grid row.
        /// An existing entry is updated (Type Update, with BeforeResource taken from the row);
        /// otherwise one is added (Type Insert). For the language code "en-us", the write happens
        /// only when iasm.Identify.IsEnglishNumberCheck accepts the text. When nothing is written,
        /// either because of that check or because no BD_ResourceItem has the language, Type stays
        /// None.
        /// </summary>
        private CopyDataClass DateAdd(String Lang, String BindingName, int RowIndex, String Resource)
        {
            CopyDataClass result = new();
            result.Lang = Lang;
            result.BindingName = BindingName;
            result.index = RowIndex;
            result.Resource = Resource;
            foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
            {
                if (items.Lang == Lang)
                {
                    if (items.Items.Exists(data => data.RowIndex == RowIndex))
                    {
                        // The same check gates the insert branch below, so it applies to both
                        // update and insert for this one language code.
                        if (items.Lang == "en-us")
                        {
                            if (iasm.Identify.IsEnglishNumberCheck(Resource))
                            {
                                result.BeforeResource = Datainfos[RowIndex].GetPropertyValue(BindingName).ToString();
                                items.Items[items.Items.FindIndex(data => data.RowIndex == RowIndex)].VectorValue = Resource;
                                Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                                result.Type = ActionType.Update;
                            }
                        }
                        else
                        {
                            result.BeforeResource = Datainfos[RowIndex].GetPropertyValue(BindingName).ToString();
                            items.Items[items.Items.FindIndex(data => data.RowIndex == RowIndex)].VectorValue = Resource;
                            Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                            result.Type = ActionType.Update;
                        }
                        // Stops at the first BD_ResourceItem with the language, whether or not
                        // anything was written.
                        break;
                    }
                    else
                    {
                        if (items.Lang == "en-us")
                        {
                            if (iasm.Identify.IsEnglishNumberCheck(Resource))
                            {
                                items.Items.Add(
                                new BD_ResourceItemSub
                                {
                                    RowIndex = RowIndex,
                                    VectorValue = Resource
                                });
                                Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                                result.Type = ActionType.Insert;
                            }
                        }
                        else
                        {
                            items.Items.Add(
                            new BD_ResourceItemSub
                            {
                                RowIndex = RowIndex,
                                VectorValue = Resource
                            });
                            Datainfos[RowIndex].SetPropertyValue(BindingName, Resource);
                            result.Type = ActionType.Insert;
                        }
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 삭제를 실행합니다.
        /// </summary>
        private void Func_Delete()
        {
            // Makes one Delete record per selected cell, including cells with no entry, whose
            // records carry Resource "". The whole set becomes one undo step.
            List<CopyDataClass> DeleteItems = new List<CopyDataClass>();
            foreach (DataGridCellInfo info in dg.SelectedCells)
            {
                int Index = (info.Item as Datainfo).Index;
                DataGridTextColumnExtend column = info.Column as DataGridTextColumnExtend;
                String Lang = (column.TAG as BD_LanguageInfo).Lang;
                String BindingName = column.BindingName;
                DeleteItems.Add(DataDelete(Lang, BindingName, Index));
            }
            UnReDoItemsUpdate(ActionType.Delete, DeleteItems);
        }
        /// <summary>
        /// 붙여놓기을 실행합니다.
        /// </summary>
        private void Func_Paste()
        {
            // Collects the DateAdd records that changed something. Each keeps its own Type, so
            // undo can tell an added entry from an overwritten one.
            List<CopyDataClass> DeleteItems = new List<CopyDataClass>();
            if (dg.SelectedCells.Count == 0) return;
            // Paste starts at the top-left of the selection: the smallest row Index and the
            // smallest DisplayIndex among the selected cells, even when those come from different
            // cells.
            int row = (dg.SelectedCells.Min(data => (data.Item as Datainfo).Index));
            int col = (dg.SelectedCells.Min(data => (data.Column.DisplayIndex)));
            int irow = 0;
            // Both the check and the read use TextDataFormat.UnicodeText.
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
            {
                // Lines split on "\r\n" go to successive rows, and tab-separated fields within a
                // line go to successive columns. For example, with the top-left at row 5, column
                // 1, the text "a\tb\r\nc" writes a to (5,1), b to (5,2) and c to (6,1).
                String[] ClipBoardTxt = ExtensionString.Split(Clipboard.GetText(TextDataFormat.UnicodeText), "\r\n");
                foreach (String rowstr in ClipBoardTxt)
                {
                    String[] ColDatas = ExtensionString.Split(rowstr, "\t");
                    int icol = 0;
                    foreach (String items in ColDatas)
                    {
                        // A line that starts past the last row stops at once, and fields past the
                        // last column are dropped. irow still advances, so later lines fall
                        // further past the end and are dropped too.
                        int rowindex = row + irow;
                        if (rowindex < dg.Items.Count)
                        {
                            int colindex = col + icol++;
                            if (colindex < dg.Columns.Count)
                            {
                                DataGridTextColumnExtend column = dg.Columns[colindex] as DataGridTextColumnExtend;
                                String BindingName = column.BindingName;
                                String Lang = (column.TAG as BD_LanguageInfo).Lang;
                                // Empty fields write nothing but still advance the column, so
                                // "a\t\tb" leaves the middle cell untouched.
                                if (!items.IsNullOrEmpty())
                                {
                                    CopyDataClass added = DateAdd(Lang, BindingName, rowindex, items);
                                    // Records of Type None are left out of the undo step. These
                                    // arise when DateAdd's language check rejected the text or no
                                    // language matched.
                                    if (added.Type != ActionType.None) DeleteItems.Add(added);
                                }
                            }
                            else
                            {
                                break; //==============================Col Over
                            }
                        }
                        else
                        {
                            break; //=================================Row Over
                        }
                    }
                    irow++;
                }
            }
            // Pushed as one Insert step even when the clipboard held no text and the list is
            // empty. Undo then relies on each record's own Type.
            UnReDoItemsUpdate(ActionType.Insert, DeleteItems);
        }
        private void Func_Cut()
        {
            // Removes every non-empty selected cell, then puts the removed texts on the clipboard
            // as tab-separated lines, one line per row that had removed text.
            StringBuilder ClipSB = new StringBuilder();
            if (dg.SelectedCells.Count == 0) return;
            int row = (dg.SelectedCells.Min(data => (data.Item as Datainfo).Index));
            int col = (dg.SelectedCells.Min(data => (data.Column.DisplayIndex)));
            var deleteitems = new List<CopyDataClass>();
            foreach (DataGridCellInfo info in dg.SelectedCells)
            {
                int Index = (info.Item as Datainfo).Index;
                DataGridTextColumnExtend column = info.Column as DataGridTextColumnExtend;
                var ResourceData = (info.Item as Datainfo).GetPropertyValue(column.BindingName).ToString();
                // Empty cells are skipped here, so they are neither deleted nor written to the
                // clipboard. A gap in the selection does not appear as an empty field.
                if (!ResourceData.IsNullOrEmpty())
                {
                    String Lang = (column.TAG as BD_LanguageInfo).Lang;
                    String BindingName = column.BindingName;
                    deleteitems.Add(DataDelete(Lang, BindingName, Index));
                }
            }
            SortedList<int, List<CopyDataClass>> ItemRows = new SortedList<int, List<CopyDataClass>>();
            // DataDelete leaves ColumnIndex at -1, so the records end up ordered by row index.
            // Within a row they keep the order of SelectedCells, because OrderBy is stable.
            foreach (var DeleteItem in deleteitems.OrderBy(cdata => cdata.ColumnIndex).OrderBy(cdat => cdat.index))
            {
                if (!ItemRows.ContainsKey(DeleteItem.index)) ItemRows.Add(DeleteItem.index, new List<CopyDataClass> { DeleteItem });
                else ItemRows[DeleteItem.index].Add(DeleteItem);
            }
            foreach (int RowIndex in ItemRows.Keys)
            {
                // Every field, including the last, is followed by a tab, and AppendLine ends each
                // row with Environment.NewLine. Example: cutting "a" and "b" from row 2 and "c"
                // from row 4 gives "a\tb\t", a newline, "c\t", a newline, with row 2's fields in
                // selection order.
                foreach (CopyDataClass ColumnData in ItemRows[RowIndex]) ClipSB.Append(ColumnData.Resource + "\t");
                ClipSB.AppendLine("");
            }
            Clipboard.SetText(ClipSB.ToString(), TextDataFormat.UnicodeText);
            // The removals form one Delete undo step, so undo restores them through DateAdd.
            UnReDoItemsUpdate(ActionType.Delete, deleteitems);
        }
        #region     Undo & Redo Save
        /// <summary>
        /// Type of an undo step, and of the individual records returned by DateAdd. None marks a
        /// DateAdd that wrote nothing.
        /// </summary>
        public enum ActionType
        {
            Delete,
            Update,
            Insert,
            None
        }
        /// <summary>
        /// One cell's change. index is the row, Resource the new or removed text, and
        /// BeforeResource the text before an update. ColumnIndex is filled only by the edit and
        /// replace paths. Lang and BindingName let replay find both the Rdata entry and the row
        /// property without the column.
        /// </summary>
        public class CopyDataClass
        {
            public int index = -1;
            public String Resource = "";
            public String BeforeResource = "";
            public int ColumnIndex = -1;
            public String BindingName = "";
            public String Lang = "";
            public ActionType Type = ActionType.None;
        }
        /// <summary>
        /// One undo step: a batch of cell records and the action that produced them. Replay picks
        /// its branch from Type.
        /// </summary>
        public class RedoUndoInfo
        {
            /// <summary>
            /// 리스트 실행내용
            /// </summary>
            public List<CopyDataClass> Items;
            /// <summary>
            /// 실행 Action 지정
            /// </summary>
            public ActionType Type;
        }
        /// <summary>
        /// Passed to the UnDoRedoChanege handler. isRedo selects between reapplying and reverting
        /// the batch.
        /// </summary>
        public class UnDoReDoEventInfo : System.EventArgs
        {
            public RedoUndoInfo Data = null;
            public Boolean isRedo = false;
        }
        /// <summary>
        /// Undo and Redo take a step count, and InsertObjectforUndoRedo records a new step.
        /// </summary>
        public interface IUndoRedo
        {
            void Undo(int level);
            void Redo(int level);
            void InsertObjectforUndoRedo(RedoUndoInfo dataobject);
        }
        /// <summary>
        /// Holds two stacks of steps. The class moves steps between them and raises UnDoRedoChanege
        /// for each step moved. It never changes data itself, so the subscriber must apply the
        /// change. Each step is raised before it is pushed onto the other stack.
        /// </summary>
        public class UnDoRedo : IUndoRedo
        {
            public event EventHandler<UnDoReDoEventInfo> UnDoRedoChanege;
            public void FireUnDoRedoChanege(RedoUndoInfo Data, Boolean isRedo)
            {
                if (UnDoRedoChanege != null)
                {
                    // The sender is always null; handlers get everything from the event data.
                    UnDoRedoChanege(null, new UnDoReDoEventInfo { Data = Data, isRedo = isRedo });
                }
            }
            #region     Undo & Redo Save

            private Stack<RedoUndoInfo> _UndoActionsCollection = new Stack<RedoUndoInfo>();
            private Stack<RedoUndoInfo> _RedoActionsCollection = new Stack<RedoUndoInfo>();
            /// <summary>
            /// Reverts up to level steps, newest first, and stops early when the undo stack
            /// empties. A level below 1 does nothing. Each reverted step moves to the redo stack.
            /// Example: with three recorded steps, Undo(2) reverts the last two and leaves one to
            /// undo.
            /// </summary>
            public void Undo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_UndoActionsCollection.Count == 0)
                    {
                        return;
                    }
                    RedoUndoInfo undoTask = _UndoActionsCollection.Pop();
                    FireUnDoRedoChanege(undoTask, false);
                    _RedoActionsCollection.Push(undoTask);
                }
            }
            /// <summary>
            /// Mirror of Undo: reapplies up to level steps from the redo stack and moves each one
            /// back to the undo stack.
            /// </summary>
            public void Redo(int level)
            {
                for (int i = 1; i <= level; i++)
                {
                    if (_RedoActionsCollection.Count == 0)
                    {
                        return;
                    }
                    RedoUndoInfo undoTask = _RedoActionsCollection.Pop();
                    FireUnDoRedoChanege(undoTask, true);
                    _UndoActionsCollection.Push(undoTask);
                }
            }
            /// <summary>
            /// Recording a new step discards everything that could be redone, because those steps
            /// would replay onto data that has since changed in another way.
            /// </summary>
            public void InsertObjectforUndoRedo(RedoUndoInfo dataobject)
            {
                _UndoActionsCollection.Push(dataobject);
                _RedoActionsCollection.Clear();
            }
            /// <summary>
            /// True while at least one step can be undone.
            /// </summary>
            public Boolean IsUndoPossible
            {
                get
                {
                    return _UndoActionsCollection.Count != 0 ? true : false;
                }
            }
            public Boolean IsRedoPossible
            {
                get
                {
                    return _RedoActionsCollection.Count != 0 ? true : false;
                }
            }
            #endregion
        }
        /// <summary>
        /// One history per control. Load does not reset it, so steps recorded for one table remain
        /// on the stacks after another table is loaded.
        /// </summary>
        UnDoRedo UnDoRedoManager = new UnDoRedo();

        /// <summary>
        /// UnDo & Redo 정보 입력합니다.
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="items"></param>
        private void UnReDoItemsUpdate(ActionType Type, List<CopyDataClass> items = null)
        {
            // Records a step that the caller has applied or is about to apply, then refreshes the
            // editor. items may be empty, as after a paste that wrote nothing, or contain nulls,
            // as from FindAllReplace. Replay skips nulls in the Update branches.
            UnDoRedoManager.InsertObjectforUndoRedo(new RedoUndoInfo() { Type = Type, Items = items });
            RefreshScreen();
        }

        /// <summary>
        /// Applies a step raised by the manager. Redo repeats the action: Delete removes each entry
        /// again, Update writes Resource, and Insert runs DateAdd again. Undo does the opposite:
        /// Delete restores the removed text with DateAdd, Update writes BeforeResource, and Insert
        /// reverses each record according to its own Type. Update records whose row has no entry
        /// are skipped.
        /// </summary>
        private void UnDoRedoManager_UnDoRedoChanege(object? sender, UnDoReDoEventInfo e)
        {
            this.Cursor = Cursors.AppStarting;
            if (e.isRedo)
            {
                //=================Redo
                switch (e.Data.Type)
                {
                    case ActionType.Delete:
                        foreach (CopyDataClass items in e.Data.Items) DataDelete(items.Lang,items.BindingName, items.index);
                        break;
                    case ActionType.Update:
                        foreach (CopyDataClass Patse in e.Data.Items)
                        {
                            // FindAllReplace can add null records for cells whose stored text did
                            // not change or that had no entry.
                            if (Patse == null) continue;
                            foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
                            {
                                if (items.Lang == Patse.Lang)
                                {
                                    if (items.Items.Exists(data => data.RowIndex == Patse.index))
                                    {
                                        var ResourceData = items.Items[items.Items.FindIndex(data => data.RowIndex == Patse.index)];
                                        ResourceData.VectorValue = Patse.Resource;
                                        Datainfos[Patse.index].SetPropertyValue(Patse.BindingName, Patse.Resource);
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case ActionType.Insert:
                        // DateAdd rechecks its language rule, and the record it returns is
                        // discarded here.
                        foreach (CopyDataClass items in e.Data.Items) DateAdd(items.Lang, items.BindingName, items.index, items.Resource);
                        break;
                }
            }
            else
            {
                //================Undo
                switch (e.Data.Type)
                {
                    case ActionType.Delete:
                        // The Delete record's Resource is the text the cell held before removal.
                        // Records for cells that had no entry carry "".
                        foreach (CopyDataClass items in e.Data.Items) DateAdd(items.Lang, items.BindingName, items.index, items.Resource);
                        break;
                    case ActionType.Update:
                        foreach (CopyDataClass Patse in e.Data.Items)
                        {
                            if (Patse != null)
                            {
                                foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
                                {
                                    if (items.Lang == Patse.Lang)
                                    {
                                        if (items.Items.Exists(data => data.RowIndex == Patse.index))
                                        {
                                            var ResourceData = items.Items[items.Items.FindIndex(data => data.RowIndex == Patse.index)];
                                            ResourceData.VectorValue = Patse.BeforeResource;
                                            Datainfos[Patse.index].SetPropertyValue(Patse.BindingName, Patse.BeforeResource);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Re-reads every row into the grid after the old values are restored.
                        dg.Items.Refresh();
                        break;
                    case ActionType.Insert:
                        // A paste step mixes records. Insert records are removed again with
                        // DataDelete, Update records get BeforeResource back, Delete records are
                        // restored with DateAdd, and None records are removed with DataDelete.
                        // Example: pasting "x" over an empty cell records Insert, so undo removes
                        // the new entry.
                        foreach (CopyDataClass Patse in e.Data.Items)
                        {
                            if (Patse.Type == ActionType.None) DataDelete(Patse.Lang, Patse.BindingName, Patse.index);
                            else
                            {
                                switch (Patse.Type)
                                {
                                    case ActionType.Delete:
                                        DateAdd(Patse.Lang, Patse.BindingName, Patse.index, Patse.Resource);
                                        break;
                                    case ActionType.Update:
                                        if (Patse != null)
                                        {
                                            foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
                                            {
                                                if (items.Lang == Patse.Lang)
                                                {
                                                    if (items.Items.Exists(data => data.RowIndex == Patse.index))
                                                    {
                                                        var ResourceData = items.Items[items.Items.FindIndex(data => data.RowIndex == Patse.index)];
                                                        ResourceData.VectorValue = Patse.BeforeResource;
                                                        Datainfos[Patse.index].SetPropertyValue(Patse.BindingName, Patse.BeforeResource);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case ActionType.Insert:
                                        DataDelete(Patse.Lang, Patse.BindingName, Patse.index);
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
            // The editor is refreshed once per replayed step, after all of its records.
            RefreshScreen();
            this.Cursor = Cursors.Arrow;
        }
        #endregion
        /// <summary>
        /// Builds the cell style for one column: a context menu with clipboard, find, replace,
        /// move, language and column commands, plus transparent zero-width cell borders. It is
        /// called once per column from CreateEditTextbox, so each column carries its own menu
        /// instance.
        /// </summary>
        private System.Windows.Style CreateContext()
        {
            Style style = new Style(typeof(DataGridCell));
            ContextMenu contextMenu = new ContextMenu();
            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            contextMenu.HorizontalOffset = 10;
            contextMenu.VerticalOffset = 10;
            contextMenu.HasDropShadow = true;
            contextMenu.Opened += MainMenu_Opened;
            MenuItem? item;


            //=========================복사
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "복사");
            // InputGestureText only displays the shortcut. The keys themselves are handled in
            // OnPreviewKeyDown, and Ctrl+C by the grid's own copy command.
            item.InputGestureText = "Ctrl+C";
            item.IsEnabled = true;
            // Copy goes through the grid's built-in ApplicationCommands.Copy handling, which
            // copies the selected cells. It does not use Func_Cut's clipboard layout and records
            // no undo step.
            item.Command = System.Windows.Input.ApplicationCommands.Copy;
            item.CommandTarget = this.dg;
            contextMenu.Items.Add(item);
            //===============J===========잘라내기
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "잘라내기");
            item.InputGestureText = "Ctrl+X";
            item.IsEnabled = true;
            item.Click += menu_Cut_Click;
            contextMenu.Items.Add(item);
            //===============J===========붙여놓기
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "붙여놓기");
            item.InputGestureText = "Ctrl+V";
            item.IsEnabled = true;
            item.Click += menu_Paste_Click;
            contextMenu.Items.Add(item);
            //=============J=============삭제
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "삭제");
            item.IsEnabled = true;
            item.Click += menu_Delete_Click;
            contextMenu.Items.Add(item);
            //==============구분자=============================
            contextMenu.Items.Add(new Separator());
            //===============H===========찾기
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "찾기");
            item.InputGestureText = "Ctrl+F";
            item.IsEnabled = true;
            item.Click += menu_Find_Click;
            contextMenu.Items.Add(item);
            //==============H==============바꾸기
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "바꾸기");
            item.InputGestureText = "Ctrl+R";
            item.IsEnabled = true;
            item.Click += menu_Replace_Click;
            contextMenu.Items.Add(item);
            //==============H==============이동
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "이동");
            item.InputGestureText = "Ctrl+M";
            item.Click += menu_Move_Click;
            item.IsEnabled = true;
            contextMenu.Items.Add(item);
            //==============구분자=============================
            contextMenu.Items.Add(new Separator());
            //================================언어선택
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "편집 언어 선택");
            item.Click += menu_Setting_Click;
            item.IsEnabled = true;
            contextMenu.Items.Add(item);
            //==============구분자=============================
            contextMenu.Items.Add(new Separator());
            //==============손===================열선택
            item = new MenuItem();
            item.Header = iasm.Module.GetAppResource("", "열선택");
            item.Click += menu_ColumSelected_Click;
            item.IsEnabled = true;
            contextMenu.Items.Add(item);
            //================손= ==============열숨기기
            item = new MenuItem();
            item.Name = "ColumHide";
            item.Header = iasm.Module.GetAppResource("", "열숨기기");
            item.Click += menu_ColumHide_Click;
            item.IsEnabled = true;
            contextMenu.Items.Add(item);
            style.Setters.Add(new Setter(DataGridCell.ContextMenuProperty, contextMenu));
            //===================================추가된 부분================================
            style.Setters.Add(new Setter(DataGridCell.BorderBrushProperty, new SolidColorBrush(System.Windows.Media.Colors.Transparent)));//셀의 Border
            style.Setters.Add(new Setter(DataGridCell.BorderThicknessProperty, new Thickness(0))); //셀의 Border
                                                                                       // 여러개를 추가할수있습니다.
            return style;
        }
        /// <summary>
        /// Opens the project settings dialog for the current editor and project. When the dialog
        /// returns true, it refreshes the editor window title.
        /// </summary>
        private void menu_LangSetting_Click(object? sender, RoutedEventArgs e)
        {
            FrmProjectSetting frm = new FrmProjectSetting(this.drawEditor, this.Pdata);
            var result = frm.ShowDialog();
            if (result == true)
            {
                drawEditor.ProjectWindowsTitle(Pdata);
            }
        }

        private void menu_ColumSelected_Click(object? sender, RoutedEventArgs e)
        {
            ColumnSelected();
        }

        private void MainMenu_Opened(object? sender, System.Windows.RoutedEventArgs e)
        {
            ContextMenu? m = sender as ContextMenu;
        }

        private void menu_Delete_Click(object? sender, RoutedEventArgs e)
        {
            Func_Delete();
        }

        private void menu_Paste_Click(object? sender, RoutedEventArgs e)
        {
            Func_Paste();
        }

        private void menu_Cut_Click(object? sender, RoutedEventArgs e)
        {
            Func_Cut();
        }

        private void menu_Copy_Click(object? sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The four panels share one area. Each menu handler shows one panel and hides the other
        /// three.
        /// </summary>
        private void menu_Replace_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Visible;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void menu_Find_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Visible;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void menu_Setting_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Visible;
        }

        private void menu_Move_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Visible;
            grSetting.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Search direction taken from the direction list: "1" is UP, anything else is Down.
        /// </summary>
        enum SearchDirects { UP, Down }


        /// <summary>
        /// 내부에서 텍스트를 찾으면 찾은 위치로 이동후 True를 반환합니다.
        /// </summary>
        /// <param name="comparedata"></param>
        /// <param name="txtexFindText"></param>
        /// <param name="Row"></param>
        /// <param name="Col"></param>
        /// <param name="ColBindingName"></param>
        /// <returns></returns>
        private Boolean FindInternalText(String comparedata, String txtexFindText, int Row, int Col, string ColBindingName)
        {
            // Looks for the next occurrence in one cell after EditTextIndex and, when found,
            // selects and edits that cell with the match highlighted. Example: in the cell
            // "abcab", searching "ab" finds index 0, then 3 on the next call, then -1. The -1
            // returns false, so the same Find call moves on to later rows, each searched from the
            // start.
            EditTextLength = txtexFindText.Length;
            // A previous match index at or past the end of this cell's text belongs to another
            // cell, so the search starts again from the beginning.
            if (comparedata.Length <= EditTextIndex) EditTextIndex = -1;
            if (comparedata.Length >= EditTextIndex)
            {
                if (EditTextIndex != -1)
                    EditTextIndex = comparedata.IndexOf(txtexFindText, EditTextIndex + 1);
                else
                    EditTextIndex = comparedata.IndexOf(txtexFindText);
                if (EditTextIndex == -1) return false;
                SelectedCell(Row, Col);

            }
            // Reached after a match has been selected.
            return true;
        }

        /// <summary>
        /// Reads the direction and case mode from the find panel. txtexType's text read as a
        /// boolean means case-sensitive.
        /// </summary>
        private void btnfind_Click(object? sender, RoutedEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexdirect.Text == "1") SearchDirect = SearchDirects.UP;
            var isbigletter = this.txtexType.Text.ToBool();
            var FindText = this.txtexFindText.Text;
            Find(FindText, isbigletter, SearchDirect);
        }
        /// <summary>
        /// Searches only the column of the leftmost selected cell, from the topmost selected row to
        /// the last row or back to row 0. A match selects its cell, so the next call starts on that
        /// same row and FindInternalText continues after the previous match. With no selection it
        /// returns silently; with no match it shows a message.
        /// </summary>
        private void Find(String FindText, Boolean isbigletter, SearchDirects SearchDirect)
        {
            if (FindText.IsNullOrEmpty())
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "단어를 입력하세요."));
                return;
            }
            // Cancels an open edit, discarding its unsaved text, before SelectedCell begins a new
            // one.
            if (isCellEditMode) dg.CancelEdit();
            if (dg.SelectedCells.Count != 0)
            {
                int row = (dg.SelectedCells.Min(data => (data.Item as Datainfo).Index));
                int col = (dg.SelectedCells.Min(data => (data.Column.DisplayIndex)));
                String ColBindingName = (dg.Columns[col] as DataGridTextColumnExtend).BindingName;
                String comparedata = "";
                if (SearchDirect == SearchDirects.Down)
                {
                    for (int i = row; i < Datainfos.Count; i++)
                    {
                        Datainfo items = Datainfos[i];
                        if (isbigletter)

                            comparedata = items.GetPropertyValue(ColBindingName).ToString();
                        else
                        {
                            // Without case sensitivity, both the cell text and the search text are
                            // lowered, so match positions come from the lowered text.
                            comparedata = items.GetPropertyValue(ColBindingName).ToString().ToLower();
                            FindText = FindText.ToLower();
                        }
                        if (comparedata.Contains(FindText))
                        {
                            if (FindInternalText(comparedata, FindText, items.Index, col, ColBindingName))
                                return;
                        }
                    }
                }
                else
                {
                    // The upward scan includes row 0, even though it is hidden.
                    for (int i = row; i >= 0; i--)
                    {
                        Datainfo items = Datainfos[i];
                        if (isbigletter)
                            comparedata = items.GetPropertyValue(ColBindingName).ToString();
                        else
                        {
                            comparedata = items.GetPropertyValue(ColBindingName).ToString().ToLower();
                            FindText = FindText.ToLower();
                        }
                        if (comparedata.Contains(FindText))
                        {
                            if (FindInternalText(comparedata, FindText, items.Index, col, ColBindingName))
                                return;
                        }
                    }
                }
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "찾는 단어가 없습니다."));
            }
            else
            {
            }
        }
        /// <summary>
        /// With isOnlySelected, only locates the first occurrence in the cell and selects it.
        /// Otherwise it replaces that first occurrence, writes the result to the row and to the
        /// Rdata entry with an Update step, and points EditTextIndex at the next occurrence in the
        /// result, if any, for highlighting. Example: "cat cat" with "cat" replaced by "dog" gives
        /// "dog cat" and EditTextIndex 4. Returns false only when the text is absent.
        /// </summary>
        private Boolean FindInternalTextReplace(String comparedata, String txtexFindText, String ReplaceText, int Row, int Col, string ColBindingName, bool isbigletter = false
            , bool isOnlySelected = false)
        {
            EditTextLength = txtexFindText.Length;
            // The case-sensitive path uses IndexOf; the other path uses the indexOfEx extension on
            // the original, unlowered text.
            if (isbigletter) EditTextIndex = comparedata.IndexOf(txtexFindText);
            else
                EditTextIndex = comparedata.indexOfEx(txtexFindText);
            if (isOnlySelected)
            {
                if (EditTextIndex == -1) return false;
            }
            else
            {
                if (EditTextIndex == -1) return false;
                var str = ReplaceText;
                // Replaces only the first occurrence, by removing FindText's length at the match
                // and inserting the replacement there.
                comparedata = comparedata.Remove(EditTextIndex, txtexFindText.Length);
                var result = comparedata.Insert(EditTextIndex, str);



                // The row is written before Rdata, so the cell shows the new text even when no
                // Rdata entry exists for this row.
                Datainfos[Row].SetPropertyValue(ColBindingName, result);

                if (isbigletter)
                    EditTextIndex = result.IndexOf(txtexFindText);
                else
                    EditTextIndex = result.indexOfEx(txtexFindText);
                //===============Resource Update를 진행합니다.
                foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
                {
                    if (items.Lang == ((dg.Columns[Col] as DataGridTextColumnExtend).TAG as BD_LanguageInfo).Lang)
                    {
                        if (items.Items.Exists(data => data.RowIndex == Row))
                        {
                            var ResourceData = items.Items[items.Items.FindIndex(data => data.RowIndex == Row)];
                            // An unchanged value records nothing.
                            if (ResourceData.VectorValue != result)
                            {
                                UnReDoItemsUpdate(ActionType.Update, new List<CopyDataClass>() { new CopyDataClass() {BindingName = ColBindingName,
                                     ColumnIndex = Col, index = Row, Lang = items.Lang, Resource = result,
                                     BeforeResource = ResourceData.VectorValue} });
                                ResourceData.VectorValue = result;
                                break;
                            }
                        }
                    }
                }
            }

            SelectedCell(Row, Col);
            return true;
        }
        /// <summary>
        /// One click replaces one occurrence and moves to the next. The first matching cell from
        /// the start row has its first occurrence replaced. The loop then steps back one row so the
        /// same cell is searched again in select-only mode. The first occurrence found there, or in
        /// later rows, is selected and the method returns.
        /// </summary>
        private void FindReplace(String FindText, String ReplaceText, Boolean isbigletter, SearchDirects SearchDirect)
        {
            if (FindText.IsNullOrEmpty())
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "단어를 입력하세요."));
                return;
            }
            if (isCellEditMode) dg.CancelEdit();
            if (dg.SelectedCells.Count != 0)
            {
                int row = (dg.SelectedCells.Min(data => (data.Item as Datainfo).Index));
                int col = (dg.SelectedCells.Min(data => (data.Column.DisplayIndex)));
                String ColBindingName = (dg.Columns[col] as DataGridTextColumnExtend).BindingName;
                String comparedata = "";
                String compareLowerdata = "";
                Boolean isFirst = false;
                if (SearchDirect == SearchDirects.Down)
                {
                    for (int i = row; i < Datainfos.Count; i++)
                    {
                        Datainfo items = Datainfos[i];

                        comparedata = items.GetPropertyValue(ColBindingName).ToString();
                        compareLowerdata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                if (!isFirst)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter))
                                    {
                                        isFirst = true;
                                        // Cancels the loop's increment so the row just changed is
                                        // checked again for a remaining occurrence.
                                        i--;
                                        // SelectedCell left the replaced cell in edit mode; that
                                        // edit is cancelled before the next search selects a cell.
                                        if (isCellEditMode) dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter, true))
                                        return;
                                }
                            }
                        }
                        else
                        {
                            // The lowered comparison only decides whether the row qualifies.
                            // Positions come from FindInternalTextReplace working on the original
                            // text.
                            if (compareLowerdata.Contains(FindText.ToLower()))
                            {
                                if (!isFirst)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter))
                                    {
                                        isFirst = true;
                                        i--;
                                        if (isCellEditMode) dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter, true))
                                        return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = row; i >= 0; i--)
                    {
                        Datainfo items = Datainfos[i];
                        comparedata = items.GetPropertyValue(ColBindingName).ToString();
                        compareLowerdata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                if (!isFirst)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter))
                                    {
                                        isFirst = true;
                                        // The upward loop decrements, so i++ here makes it revisit
                                        // the same row.
                                        i++;
                                        if (isCellEditMode) dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter, true))
                                        return;
                                }
                            }
                        }
                        else
                        {
                            if (compareLowerdata.Contains(FindText.ToLower()))
                            {
                                if (!isFirst)
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter))
                                    {
                                        isFirst = true;
                                        i++;
                                        if (isCellEditMode) dg.CancelEdit();
                                    }
                                }
                                else
                                {
                                    if (FindInternalTextReplace(comparedata, FindText, ReplaceText, items.Index, col, ColBindingName, isbigletter, true))
                                        return;
                                }
                            }
                        }
                    }
                }
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "찾는 단어가 없습니다."));
            }
            else
            {
            }
        }
        /// <summary>
        /// Writes ChangeData to this column's language entry at Row and returns an Update record
        /// with the previous value. It returns null when the entry is missing or already equal. The
        /// grid row is left to the caller.
        /// </summary>
        private CopyDataClass? UpdateDatainfos(String ColumnBindingName, int Col, int Row, String ChangeData)
        {
            CopyDataClass? result = null;
            foreach (sydetro.Type.BD_ResourceItem items in Rdata.Items)
            {
                if (items.Lang == ((dg.Columns[Col] as DataGridTextColumnExtend).TAG as BD_LanguageInfo).Lang)
                {
                    if (items.Items.Exists(data => data.RowIndex == Row))
                    {
                        var ResourceData = items.Items[items.Items.FindIndex(data => data.RowIndex == Row)];
                        if (ResourceData.VectorValue != ChangeData)
                        {
                            result = new CopyDataClass
                            {
                                BindingName = ColumnBindingName,
                                ColumnIndex = Col,
                                index = Row,
                                Lang = items.Lang,
                                Resource = ChangeData,
                                BeforeResource = ResourceData.VectorValue
                            };
                            ResourceData.VectorValue = ChangeData; //=======변경
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Replaces every occurrence in each matching cell of the leftmost selected column, from
        /// the topmost selected row to the last row (Down) or to row 0 (UP). All changed cells are
        /// recorded as one Update step. Case-sensitive mode uses string.Replace; otherwise
        /// ReplaceEx runs on the original text. Example: rows 3 and 7 holding "a-a" and "a", with
        /// "a" replaced by "b", become "b-b" and "b".
        /// </summary>
        private void FindAllReplace(String FindText, String ReplaceText, Boolean isbigletter, SearchDirects SearchDirect)
        {
            if (FindText.IsNullOrEmpty())
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("", "단어를 입력하세요."));
                return;
            }
            if (isCellEditMode) dg.CancelEdit();
            if (dg.SelectedCells.Count != 0)
            {
                int row = (dg.SelectedCells.Min(data => (data.Item as Datainfo).Index));
                int col = (dg.SelectedCells.Min(data => (data.Column.DisplayIndex)));
                String ColBindingName = (dg.Columns[col] as DataGridTextColumnExtend).BindingName;
                String comparedata = "";
                String compareLowerdata = "";
                List<CopyDataClass> DeleteItems = new List<CopyDataClass>();
                if (SearchDirect == SearchDirects.Down)
                {
                    for (int i = row; i < Datainfos.Count; i++)
                    {
                        Datainfo items = Datainfos[i];

                        comparedata = items.GetPropertyValue(ColBindingName).ToString();
                        compareLowerdata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                var ReplaceResult = comparedata.Replace(FindText, ReplaceText);
                                items.SetPropertyValue(ColBindingName, ReplaceResult);
                                // UpdateDatainfos returns null when Rdata needed no change, so the
                                // list can hold nulls, which replay skips.
                                DeleteItems.Add(UpdateDatainfos(ColBindingName, col, i, ReplaceResult));
                            }
                        }
                        else
                        {
                            if (compareLowerdata.Contains(FindText.ToLower()))
                            {
                                var ReplaceResult = comparedata.ReplaceEx(FindText, ReplaceText);
                                items.SetPropertyValue(ColBindingName, ReplaceResult);
                                DeleteItems.Add(UpdateDatainfos(ColBindingName, col, i, ReplaceResult));

                            }
                        }
                    }
                }
                else
                {
                    for (int i = row; i >= 0; i--)
                    {
                        Datainfo items = Datainfos[i];
                        comparedata = items.GetPropertyValue(ColBindingName).ToString();
                        compareLowerdata = comparedata.ToLower();
                        if (isbigletter)
                        {
                            if (comparedata.Contains(FindText))
                            {
                                var ReplaceResult = comparedata.Replace(FindText, ReplaceText);
                                items.SetPropertyValue(ColBindingName, ReplaceResult);
                                DeleteItems.Add(UpdateDatainfos(ColBindingName, col, i, ReplaceResult));
                            }
                        }
                        else
                        {
                            if (compareLowerdata.Contains(FindText.ToLower()))
                            {
                                var ReplaceResult = comparedata.ReplaceEx(FindText, ReplaceText);
                                items.SetPropertyValue(ColBindingName, ReplaceResult);
                                DeleteItems.Add(UpdateDatainfos(ColBindingName, col, i, ReplaceResult));
                            }
                        }
                    }
                }
                // The step is recorded even if no cell matched, in which case its list is empty.
                UnReDoItemsUpdate(ActionType.Update, DeleteItems);
            }
            else
            {
            }
        }
        /// <summary>
        /// Uses the replace panel's search text, direction and case mode for a plain search; the
        /// replacement text is ignored.
        /// </summary>
        private void txtexReplace_btnFind_Click(object? sender, RoutedEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexReplace_Direct.Text == "1") SearchDirect = SearchDirects.UP;
            var isbigletter = this.txtexReplace_Type.Text.ToBool();
            var FindText = this.txtexReplace_FindText.Text;

            Find(FindText, isbigletter, SearchDirect);
        }
        /// <summary>
        /// Replaces one occurrence and moves on, as FindReplace describes.
        /// </summary>
        private void txtexReplace_btnReplace_Click(object? sender, RoutedEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexReplace_Direct.Text == "1") SearchDirect = SearchDirects.UP;
            var isbigletter = this.txtexReplace_Type.Text.ToBool();
            var FindText = this.txtexReplace_FindText.Text;
            var ReplaceText = this.txtexReplace_ChangeText.Text;
            FindReplace(FindText, ReplaceText, isbigletter, SearchDirect);

        }
        private void txtexReplace_btnAllReplace_Click(object? sender, RoutedEventArgs e)
        {
            SearchDirects SearchDirect = SearchDirects.Down;
            if (txtexReplace_Direct.Text == "1") SearchDirect = SearchDirects.UP;
            var isbigletter = this.txtexReplace_Type.Text.ToBool();
            var FindText = this.txtexReplace_FindText.Text;
            var ReplaceText = this.txtexReplace_ChangeText.Text;
            FindAllReplace(FindText, ReplaceText, isbigletter, SearchDirect);
        }

        /// <summary>
        /// Each hide button closes all four panels at once.
        /// </summary>
        private void btnfindhide_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }
        private void txtexReplace_btnReplaceHide_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void txtexMove_MoveHide_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        private void txtexSetting_btnHide_Click(object? sender, RoutedEventArgs e)
        {
            grFind.Visibility = Visibility.Hidden;
            grReplace.Visibility = Visibility.Hidden;
            grmove.Visibility = Visibility.Hidden;
            grSetting.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Jumps to the row typed in the line box, in the column of the first checked language, and
        /// opens that cell for editing. Nothing happens when no language is checked. The number
        /// must be a valid row position for SelectedCell.
        /// </summary>
        private void txtexMove_Move_Click(object? sender, RoutedEventArgs e)
        {
            foreach (sydetro.Type.NameValue items in langsitems)
            {
                if (items.isChecked == true)
                {
                    this.SelectedCell(this.txtexMove_LineNumber.Text.ToInteger(), items.Value.ToInteger());
                    break;
                }
            }


        }
        /// <summary>
        /// Keeps at least one language selected. Given a column position, it unchecks that column's
        /// language entry. Then, if no entry is checked, it opens the language panel and disables
        /// its hide button until one is checked again.
        /// </summary>
        private void ColumnALLHideChecked(int ColumnIndex = -1)
        {
            //==================private DataGrid체크 버튼치때 Column Hide이 발생합니다.
            if (ColumnIndex != -1)
            {
                foreach (var data in langsitems)
                {
                    if (data.Value.ToInteger() == ColumnIndex)
                    {
                        data.isChecked = false;
                        break;
                    }
                }
            }
            if (!langsitems.Exists(data => data.isChecked == true))
            {
                menu_Setting_Click(null, null);
                txtexSetting_btnHide.IsEnabled = false;
            }
            else
            {
                txtexSetting_btnHide.IsEnabled = true;
            }
        }
        /// <summary>
        /// Hides the current cell's column by DisplayIndex, which equals its position because
        /// reordering is off, and unchecks its language.
        /// </summary>
        private void menu_ColumHide_Click(object? sender, RoutedEventArgs e)
        {
            dg.Columns[dg.CurrentCell.Column.DisplayIndex].Visibility = Visibility.Hidden;
            ColumnALLHideChecked(dg.CurrentCell.Column.DisplayIndex);
        }

        /// <summary>
        /// The checkbox's Tag holds the language's NameValue, whose Value is the position of the
        /// column to show. The hide button state is then re-evaluated.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            sydetro.Type.NameValue Item = (sender as CheckBox).Tag as sydetro.Type.NameValue;
            dg.Columns[Item.Value.ToInteger()].Visibility = Visibility.Visible;
            ColumnALLHideChecked();
        }

        /// <summary>
        /// Hides the column whose position the tagged NameValue holds. If no language remains
        /// checked, ColumnALLHideChecked opens the language panel.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            sydetro.Type.NameValue Item = (sender as CheckBox).Tag as sydetro.Type.NameValue;
            dg.Columns[Item.Value.ToInteger()].Visibility = Visibility.Hidden;
            ColumnALLHideChecked();
        }

        /// <summary>
        /// Checks every language entry; this loop changes only the isChecked flags.
        /// </summary>
        private void txtexSetting_btnall_Click(object? sender, RoutedEventArgs e)
        {
            foreach (sydetro.Type.NameValue items in langsitems) items.isChecked = true;
        }

        private void txtexSetting_btnzero_Click(object? sender, RoutedEventArgs e)
        {
            foreach (sydetro.Type.NameValue items in langsitems) items.isChecked = false;
        }

        /// <summary>
        /// Flips the isChecked flag of every language.
        /// </summary>
        private void txtexSetting_btnreverse_Click(object? sender, RoutedEventArgs e)
        {
            foreach (sydetro.Type.NameValue items in langsitems)
                items.isChecked = !items.isChecked;
        }


        /// <summary>
        /// Handles keyboard shortcuts in the tunneling phase, before the focused cell receives the
        /// key, and ignores all of them while a cell is being edited. Delete, Ctrl+V, Ctrl+X,
        /// Ctrl+Z and Ctrl+Y act only when focus is inside the grid. Ctrl+F, Ctrl+R and Ctrl+M open
        /// their panels from anywhere in the control. e.Handled is never set, so the key continues
        /// to route.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (isCellEditMode == false)
            {
                if (e.Key == Key.Delete && dg.IsKeyboardFocusWithin)
                {
                    // Delete clears every selected cell as one undo step.
                    Func_Delete();
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.V && dg.IsKeyboardFocusWithin)
                    {
                        //=================V = 붙여놓기
                        Func_Paste();
                        dg.Focus();
                    }
                    else if (e.Key == Key.X && dg.IsKeyboardFocusWithin)
                    {
                        //=================X = 잘라내기
                        Func_Cut();
                        dg.Focus();
                    }
                    else if (e.Key == Key.Z && dg.IsKeyboardFocusWithin)
                    {
                        //=================Z = Undo
                        UnDoRedoManager.Undo(1);
                        // Each press undoes one step.
                        dg.Focus();
                    }
                    else if (e.Key == Key.Y && dg.IsKeyboardFocusWithin)
                    {
                        //================Y = Redo
                        UnDoRedoManager.Redo(1);
                        dg.Focus();
                    }
                    else if (e.Key == Key.F)
                    {
                        //================F = 찾기
                        this.menu_Find_Click(null, null);
                    }
                    else if (e.Key == Key.R)
                    {
                        //================R = 바꾸기
                        this.menu_Replace_Click(null, null);
                    }
                    else if (e.Key == Key.M)
                    {
                        //================M = 이동
                        this.menu_Move_Click(null, null);
                    }
                }
            }
        }
        #region Datagrid AetoFill
        #endregion
        /// <summary>
        /// Adorner over a DataGrid. It keeps the grid and the ScrollViewer found inside the grid's
        /// visual tree by ixsaFen.Visual.FindTypeVisual. The cast throws if the found object is not
        /// a ScrollViewer.
        /// </summary>
        private class AutoFillAdorner : Adorner
        {
            private DataGrid CustomDataGrid;
            private ScrollViewer DataGridScrollViewer;
            public AutoFillAdorner(DataGrid m_CustomDataGrid) : base((m_CustomDataGrid))
            {
                // initialize fields
                CustomDataGrid = m_CustomDataGrid;
                DataGridScrollViewer =
                    (ScrollViewer)ixsaFen.Visual.FindTypeVisual(CustomDataGrid, typeof(ScrollViewer));
            }
        }
    }

}

#pragma warning restore CS8625
#pragma warning restore CS8618
#pragma warning restore CS8602
#pragma warning restore CS8603
#pragma warning restore CS8600
#pragma warning restore CS8601
