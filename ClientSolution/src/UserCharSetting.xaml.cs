/*
 * Edits a list of CharSetting entries, one entry at a time, in a WPF user control. SETCharList (or
 * SETClockCharList for the clock case) takes the caller's list by reference and fills the
 * txtchanumber selector. When there are two or more entries, it also builds a grid whose rows are
 * MultiLanguageTableinfo objects that write most edits straight into the CharSetting they wrap.
 * Choosing an entry in the selector or a row in the grid raises EventIndexChange and calls Load,
 * which makes that entry CharData and reloads the nested userchar editor; edits inside userchar
 * and the copy-to-all actions raise EventPropertyChanged. In the grid, a string number of 0 means
 * the entry shows its own static text, while a non-zero number pulls the text from the selected
 * font table through LanguageFunc. SETCharList must run before any method that reads Data.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Xceed.Wpf.Toolkit;
using static ClientSolution.UserCharSetting;
using Binding = System.Windows.Data.Binding;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using DataFormats = System.Windows.DataFormats;
using IDataObject = System.Windows.IDataObject;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace ClientSolution
{    
    public partial class UserCharSetting : UserControl
    {
        #region CharSetting

        /// <summary>
        /// Filled by the constructor with three entries whose Index runs 0 to 2. Because
        /// DataContext is the control itself, XAML bindings can reach this collection by name.
        /// </summary>
        public ObservableCollection<Datainfo> datainfos { get; set; } = new ObservableCollection<Datainfo>();

        /// <summary>
        /// 프로퍼티 데이터 변경시 발생하는 이벤트
        /// </summary>
        public Action<int> EventPropertyChanged = null;

        /// <summary>
        /// index 번호가 변경될 때 발생하는 이벤트
        /// </summary>
        public Action<int> EventIndexChange = null;

        /// <summary>
        /// Invokes the subscriber, if there is one, with a fixed argument of 0; with no subscriber
        /// the call does nothing.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(0);
        }

        /// <summary>
        /// Passes on the position in Data of the entry that is about to be shown, so a host can
        /// follow the selection.
        /// </summary>
        private void FireEventindexChange(int index)
        {
            if (EventIndexChange != null) EventIndexChange(index);
        }

        /// <summary>
        /// 프로젝트의 마스트정보
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// 문자설정 리스트 데이터(설정되 변경되고 나서 application 으로 보낼때까지 유지됨)
        /// </summary>
        private List<CharSetting> Data;

        /// <summary>
        /// 선택된 문자 설정
        /// </summary>
        private CharSetting CharData;

        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// 문자 데이터 타입 Origin,Static ,TextItem
        /// </summary>
        private List<CharDataType> CharDataTypes = null;

        /// <summary>
        /// The header check box of the use column, captured when it loads. It stays null until
        /// then, and UpdateSelectAllCheckBoxState does nothing while it is null.
        /// </summary>
        private CheckBox selectAllCheckBox;

        /// <summary>
        /// Runs DropDownMenuItem with the command parameter. It is created once in the constructor
        /// and never reassigned, so bindings see one fixed instance.
        /// </summary>
        public DelegateCommand<int> DropDownMenuItemCommand { get; }

        #endregion

        #region 
        /// <summary>
        /// Holds one NameValue per Data entry, with its display name and its position. LoadRefresh
        /// reads it by the same position to label grid rows, so it must be at least as long as
        /// Data.
        /// </summary>
        private List<NameValue> PointNameValueList = new List<NameValue>();
        /// <summary>
        /// Codes of ContinueTypes shown in the mode combo; filled by UseContinuousTableCheck.
        /// </summary>
        private List<NameValue> StringAssignmentListData = new List<NameValue>();
        /// <summary>
        /// Position of the entry last loaded from the selector or a grid row, or -1 before any
        /// load. The grid selection handlers compare against it, and RestorePreviousRow uses it to
        /// reselect.
        /// </summary>
        private int previousRowIndex = -1;
        /// <summary>
        /// Grid position last loaded from a combo change, kept apart from previousRowIndex. It
        /// starts null, so the first combo change on a visible row compares unequal and loads that
        /// row.
        /// </summary>
        private int? previousRowGridIndex = null;
        /// <summary>
        /// True while a scroll is being processed; ComboBox_SelectionChanged ignores every event
        /// while it is set.
        /// </summary>
        private bool isScrolling = false;
        /// <summary>
        /// Item source of the grid. LoadRefresh clears and refills this same instance, so the
        /// binding made once in SETCharList keeps working.
        /// </summary>
        private ObservableCollection<MultiLanguageTableinfo> MultiLanguageTableinfos = new ObservableCollection<MultiLanguageTableinfo>();
        #endregion

        public UserCharSetting()
        {
            InitializeComponent();

            // Three fixed entries, named "1" to "3" with Index 0 to 2.
            datainfos.Add(new UserCharSetting.Datainfo() { Name = "1", Index = 0 });
            datainfos.Add(new UserCharSetting.Datainfo() { Name = "2", Index = 1 });
            datainfos.Add(new UserCharSetting.Datainfo() { Name = "3", Index = 2 });

            DropDownMenuItemCommand = new DelegateCommand<int>(DropDownMenuItem);

            // Set last, after the collection and the command exist, so bindings to datainfos and
            // DropDownMenuItemCommand resolve against this instance.
            this.DataContext = this;
        }

        /// <summary>
        /// copy to others
        /// </summary>
        public void DropDownMenuItem(int index)
        {
            // The source position comes from the selector text, which SETCharList fills with entry
            // values such as "0".
            var sttindex = txtchanumber.Text.ToInteger();

            // Every position but the source one is replaced with the result of CopyHwCommStruct on
            // CharData. Example: with three entries and "1" selected, positions 0 and 2 are
            // replaced and position 1 keeps its object.
            for (int i = 0; i < Data.Count; i++)
            {
                if (i != sttindex)
                {
                    Data[i] = sydetro.iasm.Convert.CopyHwCommStruct(CharData);
                }
            }
            // Raised once, after all the replacements, not once per entry.
            FireEventPropertyChanged();
        }

        #region 문자 설정 

        /// <summary>
        /// CharSetting 세팅
        /// </summary>
        /// <param name="m_CharData">설정할 리스트</param>
        public void SETCharList(ProjectData m_Pdata, List<CharSetting> m_CharData, List<CharDataType> additemText = null, params string[] DIsplayData)
        {
            // The list is held by reference, so replacing items at a position, here or in the copy
            // actions, changes the caller's list directly.
            Data = m_CharData;
            PData = m_Pdata;
            // Kept for every later Load call, which hands it to userchar as AddItemText whenever
            // the loaded entry changes.
            CharDataTypes = additemText;
            // Cleared first, so a repeated call does not append a second set of names.
            PointNameValueList.Clear();

            for (int i = 0; i < Data.Count; i++)
            {
                // Without display names, the entries are labelled "Char1", "Char2" and so on, each
                // with its position as value. With names, DIsplayData must hold at least
                // Data.Count strings, or indexing it throws.
                if(DIsplayData.Length==0)
                    PointNameValueList.Add(new NameValue("Char" + (i + 1).ToString(), i));
                else
                    PointNameValueList.Add(new NameValue(DIsplayData[i], i));
            }
            txtchanumber.ListData = PointNameValueList;

            // Assigned with =, so this replaces any handler left by an earlier SETCharList or
            // SETClockCharList call.
            txtchanumber.EventTextChanged = (e) => {

                int index = e.Text.ToInteger();
                // A value of -1, or exactly Data.Count, is dropped before Data is indexed.
                // Example: with three entries, "3" is dropped and "2" loads the last entry.
                if (index == -1 || index == Data.Count) return;
                FireEventindexChange(index);
                // Kept in step, so the grid handlers know which entry is loaded.
                previousRowIndex = index;
                // The selector loads with CharDisplayType.ALL, while the grid paths load with
                // OnlyProperty.
                Load(Data[index], CharDataTypes, UserCharDisplaySetting.CharDisplayType.ALL);


            };

            if (PointNameValueList.Count != 0)
            {
                // Picks the first entry by its value "0"; the handler above is already attached at
                // this point.
                txtchanumber.Text = "0";
            }

            // With one entry or none, the top group box is hidden and the method stops here. No
            // grid columns, item source or mode combo are set up in that case.
            if (Data.Count <= 1)
            {
                gbchartop.Visibility = Visibility.Collapsed;
                return;
            }

            txtexContinuousTableList.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            txtexContinuousTableList.CanUserResizeColumns = true;

            // Shared by the columns below to remove cell borders; the text column gets its own
            // style further down.
            var cellStyle = new Style(typeof(DataGridCell));
            cellStyle.Setters.Add(new Setter(DataGridCell.BorderThicknessProperty, new Thickness(0)));

            DataGridTemplateColumn col0 = new DataGridTemplateColumn();
            // First column: a header with a select-all check box, over per-row check boxes bound
            // to UseChar.
            col0.HeaderTemplate = CreateHeaderWithSelectAllCheckbox(sydetro.iasm.Module.GetAppResource("__SYS_2173", "사용 여부", "", "", ""));
            col0.CellTemplate = CreateCheckBoxTemplate("UseChar");
            col0.Width = new DataGridLength(90, DataGridLengthUnitType.Pixel);
            col0.CellStyle = cellStyle;

            DataGridTemplateColumn col1 = new DataGridTemplateColumn();
            col1.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0849", "종류", "", "", ""));
            col1.CellTemplate = CreateDefault("StatusName");
            col1.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);
            col1.CellStyle = cellStyle;


            DataGridTemplateColumn col3 = new DataGridTemplateColumn();
            col3.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_2142", "폰트종류", "", "", ""));
                // Font type column. The tag "FontType" is later parsed by name into
                // MultiLanguageAssignmentTag, so it must match an enum member exactly; the same
                // holds for the other combo tags.
                col3.CellTemplate = CreateComboBoxTemplate("MultiLanguageFontTypeListData", "SelectedFontType", "FontType");
            col3.Width = new DataGridLength(110, DataGridLengthUnitType.Pixel);
            col3.CellStyle = cellStyle;

            DataGridTemplateColumn col4 = new DataGridTemplateColumn();
            col4.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0354", "다국어 테이블", "", "", ""));
            // Table column, listing the tables available for the row's font type.
            col4.CellTemplate = CreateComboBoxTemplate("MultiLanguageTableListData", "SelectedMultiLanguageTable", "MultiLanguageTable");
            col4.Width = new DataGridLength(130, DataGridLengthUnitType.Pixel);
            col4.CellStyle = cellStyle;

            DataGridTemplateColumn col6 = new DataGridTemplateColumn();
            col6.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_2140", "문자열할당", "", "", ""));
            // Order column, listing ContinueTypes; its tag routes picks to
            // HandleContinueTypeChange.
            col6.CellTemplate = CreateComboBoxTemplate("MultiLanguageTableOrderListData", "SelectedMultiLanguageTableOrder", "TableOrder");
            col6.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);
            col6.CellStyle = cellStyle;

            DataGridTemplateColumn col7 = new DataGridTemplateColumn();
            col7.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0858", "문자열 번호", "", "", ""));
            col7.CellTemplate = CreateDefault("MultiLanguageTableIndex");
            // Shows the string number and edits it in a digits-only text box. The tag
            // "MultiLanguageTableNumber" lets TextBox_LostFocus renumber the following rows.
            col7.CellEditingTemplate = CreateNumericEditingTemplate("MultiLanguageTableIndex", "MultiLanguageTableNumber");
            col7.Width = new DataGridLength(80, DataGridLengthUnitType.Pixel);
            col7.CellStyle = cellStyle;
            col7.IsReadOnly = false;

            DataGridTemplateColumn col8 = new DataGridTemplateColumn();
            col8.HeaderTemplate = CreateHeader(sydetro.iasm.Module.GetAppResource("__SYS_0304", "문자열", "", "", ""));
            col8.CellTemplate = CreateDefault("MultiLanguageStaticText");
            // Shows the text and edits it through the text-only template, which writes every
            // change into the row itself.
            col8.CellEditingTemplate = CreateTextOnlyEditingTemplate("MultiLanguageStaticText");
            col8.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
            col8.CellStyle = cellStyle;

            // This style replaces cellStyle for the text column and binds IsEnabled to the inverse
            // of IsStaticTextReadOnly. The row sets that flag when its string number is not 0, so
            // the cell is disabled while a table string is in use.
            var inverseCellStyle = new Style(typeof(DataGridCell));
            inverseCellStyle.Setters.Add(new Setter(IsEnabledProperty, new Binding("IsStaticTextReadOnly") { Converter = new InverseBooleanConverter() }));
            col8.CellStyle = inverseCellStyle;


            // The order of these adds sets the left-to-right column order on screen.
            txtexContinuousTableList.Columns.Add(col0);
            txtexContinuousTableList.Columns.Add(col1);
            txtexContinuousTableList.Columns.Add(col3);
            txtexContinuousTableList.Columns.Add(col4);
            txtexContinuousTableList.Columns.Add(col6);
            txtexContinuousTableList.Columns.Add(col7);
            txtexContinuousTableList.Columns.Add(col8);

            // Bound once here; LoadRefresh only changes the collection's content.
            txtexContinuousTableList.ItemsSource = MultiLanguageTableinfos;

            txtexContinuousTableList.Loaded += txtexContinuousTableList_Loaded;
            txtexContinuousTableList.SelectedCellsChanged += txtexContinuousTableList_SelectedCellsChanged;

            // Run last, because choosing the continuous mode calls LoadRefresh, which needs the
            // grid set up above.
            UseContinuousTableCheck();
        }
        public void LoadRefresh()
        {
            // Does nothing until SETCharList or SETClockCharList has set Data.
            if (Data != null)
            {
                // 데이터 소스를 초기화
                if (MultiLanguageTableinfos.Count != 0)
                {
                    
                    MultiLanguageTableinfos.Clear();
                }
                    

                // 데이터 소스 다시 생성
                foreach (var data in Data)
                {
                    // IndexOf gives the first position holding this object. If the same
                    // CharSetting object sits at two positions, both rows get the first position's
                    // name.
                    var index = Data.IndexOf(data);

                    // The row constructor reads font type, table, order, string number and text
                    // from data before these initialisers run. UseChar is then set through its
                    // setter, which writes the same value back to data.
                    MultiLanguageTableinfo multiLanguageTableInfo = new MultiLanguageTableinfo(data, PData)
                    {
                        StatusName = PointNameValueList[index].Name,
                        UseChar = data.UseChar
                    };

                    MultiLanguageTableinfos.Add(multiLanguageTableInfo);
                }

                // Selecting the first row can raise SelectedCellsChanged, which loads that row
                // into userchar.
                if (txtexContinuousTableList.Items.Count > 0)
                {
                    txtexContinuousTableList.SelectedIndex = 0;
                    var item = txtexContinuousTableList.Items[0];
                    txtexContinuousTableList.ScrollIntoView(item);
                }
                
            }
        }
        /// <summary>
        /// Builds a header template holding a fixed, centred text. Templates are made with
        /// FrameworkElementFactory because the columns are created in code.
        /// </summary>
        private DataTemplate CreateHeader(string Name)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));
            factory.SetValue(TextBlock.TextProperty, Name);
            factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            factory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            factory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            template.VisualTree = factory;
            return template;
        }
        /// <summary>
        /// Read-only cell template: a centred TextBlock that shows the named row property through a
        /// one-way binding.
        /// </summary>
        private DataTemplate CreateDefault(string BindingName)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));

            // 바인딩 설정
            Binding binding = new Binding(BindingName);
            factory.SetBinding(TextBlock.TextProperty, binding);

            // 텍스트의 수직 방향 가운데 정렬
            factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            factory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            factory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            factory.SetValue(TextBlock.MarginProperty, new Thickness(2));

            template.VisualTree = factory;
            return template;
        }
        /// <summary>
        /// Editing template for the text column: a TextBox bound two way that updates the row on
        /// every change. Typing, Delete, Back and Enter are handled by the handlers added below.
        /// </summary>
        private DataTemplate CreateTextOnlyEditingTemplate(string bindingPath)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBox));

            // 바인딩 설정
            var binding = new Binding(bindingPath)
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                ValidatesOnDataErrors = true
            };

            factory.SetBinding(TextBox.TextProperty, binding);

            // 읽기 전용 상태를 바인딩
            var isReadOnlyBinding = new Binding("IsStaticTextReadOnly")
            {
                Mode = BindingMode.OneWay,
                Converter = new InverseBooleanConverter() // 이 컨버터를 사용하여 bool 값을 반전
            };

            factory.SetBinding(TextBoxBase.IsReadOnlyProperty, isReadOnlyBinding);

            // 문자 입력 시 이벤트 핸들러 추가
            factory.AddHandler(TextBox.PreviewTextInputEvent, new TextCompositionEventHandler(TextOnlyTextBox_PreviewTextInput));

            // On load, the box takes focus and selects its text. The same is queued again at Input
            // priority, so it also takes effect after work already pending on the dispatcher.
            factory.AddHandler(TextBox.LoadedEvent, new RoutedEventHandler((sender, e) =>
            {
                if (sender is TextBox textBox)
                {
                    textBox.Focus();
                    textBox.SelectAll();

                    // SelectAll이 제대로 작동하지 않는 경우 재시도
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        textBox.Focus();
                        textBox.SelectAll();
                    }), DispatcherPriority.Input);
                }
            }));

            // KeyDown 이벤트 핸들러 추가 - 백스페이스, 딜리트 키 처리
            factory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler((sender, e) =>
            {
                if (sender is TextBox textBox)
                {
                    // Read before Text is replaced, because replacing Text moves the caret.
                    int caretIndex = textBox.CaretIndex;

                    if (e.Key == Key.Delete)
                    {
                        // 선택된 텍스트가 있는 경우 선택된 텍스트 삭제
                        if (textBox.SelectionLength > 0)
                        {
                            textBox.SelectedText = string.Empty;
                        }
                        else
                        {
                            // 선택된 텍스트가 없는 경우 캐럿 위치에서 오른쪽 한 글자 삭제
                            if (caretIndex < textBox.Text.Length)
                            {
                                // Example: text "abc" with the caret at 1 and no selection gives
                                // "ac", and the caret is then put back at 1.
                                textBox.Text = textBox.Text.Remove(caretIndex, 1);
                            }
                        }
                        textBox.CaretIndex = caretIndex;
                        e.Handled = true; // 이벤트 처리 완료
                    }
                    else if (e.Key == Key.Back)
                    {
                        // 선택된 텍스트가 있는 경우 선택된 텍스트 삭제
                        if (textBox.SelectionLength > 0)
                        {
                            textBox.SelectedText = string.Empty;
                        }
                        else
                        {
                            // 선택된 텍스트가 없는 경우 캐럿 위치에서 왼쪽 한 글자 삭제
                            if (caretIndex > 0)
                            {
                                // Example: text "abc" with the caret at 2 gives "ac" with the
                                // caret at 1. At caret 0 nothing is removed, but the key is still
                                // marked handled.
                                textBox.Text = textBox.Text.Remove(caretIndex - 1, 1);
                                textBox.CaretIndex = caretIndex - 1;
                            }
                        }
                        e.Handled = true; // 이벤트 처리 완료
                    }
                    else if (e.Key == Key.Return)
                    {
                        //Return 시 처리없음
                        e.Handled = true; // 이벤트 처리 완료
                    }
                }
            }));

            // TextChanged 이벤트 처리
            factory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler((sender, e) =>
            {
                // Runs for every change of Text, including the replacements made by the Delete and
                // Back handling above.
                if (sender is TextBox textBox && textBox.DataContext is MultiLanguageTableinfo dataContext)
                {
                    string input = textBox.Text;

                    // The row's font type is the position of the selected name in the font type
                    // list, plus one; the same position-to-enum rule is used throughout. Example:
                    // the second list item maps to FontTypes value 2.
                    var selectedFontTypeIndex = dataContext.MultiLanguageFontTypeListData.FindIndex(item => item.Name == dataContext.SelectedFontType?.Name);
                    if (selectedFontTypeIndex != -1)
                    {
                        FontTypes fontType = (FontTypes)(selectedFontTypeIndex + 1);

                        if (fontType == FontTypes.VectorFontData)
                        {
                            var vectorFontData = dataContext.CharSetting.Data.Vector;
                            vectorFontData.DataType = CharDataType.Static;
                            // Unlike the typing handler, this path leaves the saved static text
                            // untouched; the setter copies the text into the font data's
                            // StaticText.
                            dataContext.MultiLanguageStaticText = input;
                        }
                        else if (fontType == FontTypes.BitmapFontData)
                        {
                            var bitmapFontData = dataContext.CharSetting.Data.Bitmap;
                            bitmapFontData.DataType = CharDataType.Static;
                            dataContext.MultiLanguageStaticText = input;
                        }
                    }

                    // 캐럿 위치를 입력된 텍스트의 끝으로 이동
                    textBox.CaretIndex = input.Length;

                    // This runs inside the Text assignment made by the Delete and Back handling.
                    // The caret those handlers set afterwards therefore replaces the end-of-text
                    // caret set just before.
                    e.Handled = true;
                }
            }));

            template.VisualTree = factory;
            return template;
        }
        /// <summary>
        /// Editing template for the string number: a TextBox bound two way to the row. Typed input
        /// is filtered to digits, and losing focus renumbers the following rows.
        /// </summary>
        private DataTemplate CreateNumericEditingTemplate(string bindingPath, string tag)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBox));

            // 바인딩 설정
            var binding = new Binding(bindingPath)
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                ValidatesOnDataErrors = true
            };

            factory.SetBinding(TextBox.TextProperty, binding);

            factory.AddHandler(TextBox.PreviewTextInputEvent, new TextCompositionEventHandler(NumericTextBox_PreviewTextInput));
            factory.AddHandler(TextBox.LostFocusEvent, new RoutedEventHandler(TextBox_LostFocus));

            /* 숫자로만 입력(PreviewTextInput 이벤트를 통해 숫자만 입력하도록 제한)*/
            factory.SetValue(TextBox.InputScopeProperty, new InputScope { Names = { new InputScopeName(InputScopeNameValue.Number) } });
            // The tag names this box's role; TextBox_LostFocus parses it into
            // MultiLanguageAssignmentTag.
            factory.SetValue(TextBox.TagProperty, tag);

            template.VisualTree = factory;
            return template;
        }
        /// <summary>
        /// Header template with a select-all check box before the header text; Checked and
        /// Unchecked share one handler, which sets every row.
        /// </summary>
        private DataTemplate CreateHeaderWithSelectAllCheckbox(string headerText)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory stackPanelFactory = new FrameworkElementFactory(typeof(StackPanel));
            stackPanelFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);

            FrameworkElementFactory checkboxFactory = new FrameworkElementFactory(typeof(CheckBox));
            checkboxFactory.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            checkboxFactory.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
            checkboxFactory.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(SelectAll_CheckedUnchecked));
            checkboxFactory.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(SelectAll_CheckedUnchecked));
            checkboxFactory.AddHandler(CheckBox.LoadedEvent, new RoutedEventHandler((s, e) =>
            {
                // Each time a header check box loads, the field is pointed at it, so the field
                // refers to the most recently loaded one.
                selectAllCheckBox = s as CheckBox;
                UpdateSelectAllCheckBoxState();
            }));

            FrameworkElementFactory textBlockFactory = new FrameworkElementFactory(typeof(TextBlock));
            textBlockFactory.SetValue(TextBlock.TextProperty, headerText);
            textBlockFactory.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 0, 0)); // 체크박스와 텍스트 사이의 간격을 설정

            stackPanelFactory.AppendChild(checkboxFactory);
            stackPanelFactory.AppendChild(textBlockFactory);

            template.VisualTree = stackPanelFactory;
            return template;
        }
        /// <summary>
        /// Row check box bound to the named property. The extra handlers write the value explicitly
        /// and keep the separate use toggle in step with the loaded entry.
        /// </summary>
        private DataTemplate CreateCheckBoxTemplate(string bindingPath)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory factoryCheckBox = new FrameworkElementFactory(typeof(CheckBox));

            Binding binding = new Binding(bindingPath);
            factoryCheckBox.SetBinding(CheckBox.IsCheckedProperty, binding);
            factoryCheckBox.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            factoryCheckBox.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);

            factoryCheckBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(CheckBox_CheckedUnchecked));
            factoryCheckBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(CheckBox_CheckedUnchecked));

            template.VisualTree = factoryCheckBox;
            return template;
        }
        /// <summary>
        /// Combo box template. No SelectedValuePath is set, so SelectedValue is the selected
        /// NameValue itself, which is what ComboBox_SelectionChanged casts it to; DisplayMemberPath
        /// shows its Name.
        /// </summary>
        private DataTemplate CreateComboBoxTemplate(string itemsSourcePath, string selectedValuePath, string tag)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory factoryComboBox = new FrameworkElementFactory(typeof(ComboBox));

            Binding itemsSourceBinding = new Binding(itemsSourcePath);
            factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, itemsSourceBinding);

            Binding selectedValueBinding = new Binding(selectedValuePath);
            factoryComboBox.SetBinding(ComboBox.SelectedValueProperty, selectedValueBinding);
            factoryComboBox.SetValue(ComboBox.DisplayMemberPathProperty, "Name");

            factoryComboBox.SetValue(TagProperty, tag);

            // ComboBox의 SelectionChanged 이벤트 핸들러 추가
            factoryComboBox.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(ComboBox_SelectionChanged));

            template.VisualTree = factoryComboBox;
            return template;
        }

        private void TextOnlyTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (sender is TextBox textBox && textBox.DataContext is MultiLanguageTableinfo dataContext)
            {
                string currentText = textBox.Text;
                // With a selection, the typed text replaces only the selected part. Otherwise it is
                // inserted at the caret.
                int selectionStart = textBox.SelectionStart;
                // Example: "hello" with "ell" selected (start 1, length 3) and "a" typed gives
                // "hao".
                string input = textBox.Text.Remove(selectionStart, textBox.SelectionLength).Insert(selectionStart, e.Text);

                var selectedFontTypeIndex = dataContext.MultiLanguageFontTypeListData.FindIndex(item => item.Name == dataContext.SelectedFontType?.Name);
                // If the font type is not found, nothing is written, but the input is still marked
                // handled below, so the keystroke has no effect.
                if (selectedFontTypeIndex != -1)
                {
                    FontTypes fontType = (FontTypes)(selectedFontTypeIndex + 1);

                    if (fontType == FontTypes.VectorFontData)
                    {
                        var vectorFontData = dataContext.CharSetting.Data.Vector;
                        vectorFontData.DataType = CharDataType.Static;
                        // The typed text is also stored as the saved text, which UpdateVectorData
                        // restores when the string number goes back to 0.
                        dataContext.VectorDataSavedStaticText = dataContext.MultiLanguageStaticText = input;
                    }
                    else if (fontType == FontTypes.BitmapFontData)
                    {
                        var bitmapFontData = dataContext.CharSetting.Data.Bitmap;
                        bitmapFontData.DataType = CharDataType.Static;
                        dataContext.BitmapDataSavedStaticText = dataContext.MultiLanguageStaticText = input;
                    }
                }

                // The caret is placed right after the inserted text, since the text now arrives
                // through the binding rather than from the default insertion.
                textBox.CaretIndex = selectionStart + e.Text.Length;
                e.Handled = true;
            }
        }
        /// <summary>
        /// Handles typing in the string-number column. Only typed digits pass, the candidate number
        /// is applied to the row at once, and the row's text is looked up again.
        /// </summary>
        private void NumericTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // 입력된 텍스트가 숫자인지 확인
            if (int.TryParse(e.Text, out int result))
            {
                if (sender is TextBox textBox && textBox.DataContext is MultiLanguageTableinfo dataContext)
                {
                    string currentText = textBox.Text;
                    // The candidate number is built the same way as in the text handler: a
                    // selection is replaced by the new digit, otherwise the digit is inserted at
                    // the caret. Example: "1" + "2" with the caret at the end gives 12.
                    string input = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);

                    // Rejects a candidate that does not fit in an int. Example: "2147483647" with
                    // "9" added at the end overflows, and the key is dropped.
                    if (int.TryParse(input, out int newValue))
                    {

                        dataContext.MultiLanguageTableIndex = newValue;
                        // Writing back the parsed value drops leading zeros: "0" with "5" typed
                        // after it gives 5, shown as "5".
                        textBox.Text = newValue.ToString();
                        textBox.CaretIndex = textBox.Text.Length;
                        // Marked handled before the lookups, so the default insertion does not add
                        // the digit a second time.
                        e.Handled = true;

                        var selectedFontTypeIndex = dataContext.MultiLanguageFontTypeListData.FindIndex(item => item.Name == dataContext.SelectedFontType?.Name);
                        if (selectedFontTypeIndex != -1)
                        {
                            FontTypes fontType = (FontTypes)(selectedFontTypeIndex + 1);

                            bool success = false; // 새로운 변수 추가
                            if (fontType == FontTypes.VectorFontData)
                            {
                                success = UpdateVectorData(dataContext, newValue);
                            }
                            else if (fontType == FontTypes.BitmapFontData)
                            {
                                success = UpdateBitmapData(dataContext, newValue);
                            }

                            // success가 false이면 이전 값으로 되돌리기
                            if (!success)
                            {
                                // Both update methods return false only when the row's selected
                                // table is not in its table list, after showing an error; success
                                // also stays false for a font type of neither kind. The box then
                                // shows the text it had before the key.
                                textBox.Text = currentText;
                                textBox.CaretIndex = textBox.Text.Length;
                            }
                        }
                    }
                    else
                    {
                        // 숫자 변환 실패, 입력 방지
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // 숫자가 아닌 입력, 입력 방지
                e.Handled = true;
            }
        }
        /// <summary>
        /// Renumbers the following rows when the string-number box loses focus. The row used is the
        /// grid's selected item, not the box's own DataContext.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox textBox && Enum.TryParse<MultiLanguageAssignmentTag>(textBox.Tag?.ToString(), out var tag) && tag == MultiLanguageAssignmentTag.MultiLanguageTableNumber)
            {
                if (int.TryParse(textBox.Text, out int newValue))
                {
                    if (txtexContinuousTableList.SelectedItem is MultiLanguageTableinfo currentItem)
                    {
                        UpdateMultiLanguageTableIndexes(newValue, currentItem);
                    }
                }
            }
        }
        /// <summary>
        /// In continuous mode, numbers the rows after currentItem one by one from newIndex + 1,
        /// touching only rows that are also continuous and share its font type and table. Example:
        /// with rows A, B, C and D all matching and A set to 5, B gets 6, C 7 and D 8; if C uses
        /// another table, B gets 6 and D gets 7.
        /// </summary>
        private void UpdateMultiLanguageTableIndexes(int newIndex, MultiLanguageTableinfo currentItem)
        {
            // 존재하지 않는 다국어 인덱스 확인
            if (newIndex < 1) return;

            // 연속 사용이 체크된 경우에만 처리
            if (currentItem.MultiLanguageTableOrderListData.FindIndex(item => item.Name == currentItem.SelectedMultiLanguageTableOrder.Name) + 1 != (int)ContinueTypes.UseContinue) return;

            // 현재 항목의 테이블 번호 확인
            var currentTableKey = currentItem.MultiLanguageTableListData.FindIndex(item => item.Name == currentItem.SelectedMultiLanguageTable.Name);
            // The table position is compared with each following row's, so a missing table stops
            // the whole pass.
            if (currentTableKey == -1) return;

            var fontType = (FontTypes)(currentItem.MultiLanguageFontTypeListData.FindIndex(item => item.Name == currentItem.SelectedFontType.Name) + 1);

            // 현재 항목 이후의 항목을 순회하면서 다국어 인덱스와 테이블 번호 업데이트
            bool isCurrentItemFound = false;
            var currentIndex = newIndex + 1;
            // Rows are visited in grid order; everything up to and including currentItem is
            // skipped through the flag.
            foreach (var tableInfo in MultiLanguageTableinfos)
            {
                if (tableInfo == currentItem)
                {
                    isCurrentItemFound = true;
                    continue;
                }

                if (!isCurrentItemFound) continue;

                // 연속 사용이 체크되지 않은 경우 건너뛰기
                var orderType = (ContinueTypes)(tableInfo.MultiLanguageTableOrderListData.FindIndex(item => item.Name == tableInfo.SelectedMultiLanguageTableOrder.Name) + 1);
                if (orderType != ContinueTypes.UseContinue) continue;

                var tableType = (FontTypes)(tableInfo.MultiLanguageFontTypeListData.FindIndex(item => item.Name == tableInfo.SelectedFontType.Name) + 1);

                // 폰트 타입이 다르면 건너뛰기
                if (fontType != tableType) continue;

                var nextTableKey = tableInfo.MultiLanguageTableListData.FindIndex(item => item.Name == tableInfo.SelectedMultiLanguageTable.Name);
                if (currentTableKey != nextTableKey) continue;

                var success = false;
                // 다음 항목의 다국어 인덱스와 테이블 번호 업데이트
                tableInfo.MultiLanguageTableIndex = currentIndex;
                if (tableType == FontTypes.VectorFontData)
                {
                    success = UpdateVectorData(tableInfo, currentIndex);
                }
                else
                {
                    // Any font type other than vector is handled as bitmap here.
                    success = UpdateBitmapData(tableInfo, currentIndex);
                }

                // If the lookup fails, the row keeps its number but the counter is not advanced,
                // so the next matching row gets the same number.
                if (success)
                {
                    currentIndex++;
                }
            }
        }
        /// <summary>
        /// Sets a row's vector data to static or table mode from a string number, and refreshes the
        /// shown text. The lookup reads dataContext.MultiLanguageTableIndex rather than newValue,
        /// so callers set the row's number first, as each caller in this control does.
        /// </summary>
        private bool UpdateVectorData(MultiLanguageTableinfo dataContext, int newValue)
        {
            var vectorFontData = dataContext.CharSetting.Data.Vector;

            if (newValue == (int)0)
            {
                vectorFontData.DataType = CharDataType.Static;
                // Restores the text saved while the row was static; the setter copies it into the
                // vector StaticText.
                dataContext.MultiLanguageStaticText = dataContext.VectorDataSavedStaticText;

                return true;
            }
            else
            {
                int key = GetTableKey(dataContext);
                // GetTableKey returns 0 when the selected table's name is not in the row's list.
                if (key == 0)
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                    return false;
                }

                vectorFontData.DataType = CharDataType.LTAsset;
                // The table string is also written into StaticText by the setter; the text to
                // restore for number 0 is kept in the saved-text property.
                dataContext.MultiLanguageStaticText = LanguageFunc.FindResourceData(PData, key, dataContext.MultiLanguageTableIndex);
                return true;
            }
        }
        /// <summary>
        /// Bitmap counterpart of UpdateVectorData, with the same return rule and the same need for
        /// the row's number to be set first.
        /// </summary>
        private bool UpdateBitmapData(MultiLanguageTableinfo dataContext, int newValue)
        {
            BitmapFontData bitmapFontData = dataContext.CharSetting.Data.Bitmap;

            if (newValue == (int)0)
            {
                bitmapFontData.DataType = CharDataType.Static;
                // Restores the text saved while the row was static; the setter copies it into the
                // bitmap StaticText.
                dataContext.MultiLanguageStaticText = dataContext.BitmapDataSavedStaticText;

                return true;
            }
            else
            {
                int key = GetTableKey(dataContext);
                if (key == 0)
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                    return false;
                }

                // As in the vector branch, the bitmap DataType is switched to the table string.
                bitmapFontData.DataType = CharDataType.LTAsset;
                dataContext.MultiLanguageStaticText = LanguageFunc.FindBitmapResourceData(PData, key, dataContext.MultiLanguageTableIndex);
                return true;
            }
        }
        /// <summary>
        /// Returns the 1-based position of the selected table in the row's table list, or 0 when it
        /// is not there. It is a position, not the Key stored in the NameValue. Example: the third
        /// table gives 3.
        /// </summary>
        private int GetTableKey(MultiLanguageTableinfo dataContext)
        {
            return dataContext.MultiLanguageTableListData.FindIndex(item => item.Name == dataContext.SelectedMultiLanguageTable.Name) + 1;
        }
        /// <summary>
        /// Writes the row's check state through UseChar into its CharSetting. When that row is the
        /// loaded entry, the separate use toggle cbUsechar is set to match.
        /// </summary>
        private void CheckBox_CheckedUnchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox checkBox && checkBox.DataContext is MultiLanguageTableinfo dataContext)
            {
                dataContext.UseChar = checkBox.IsChecked == true;
                if (dataContext.CharSetting == CharData) cbUsechar.Text = dataContext.UseChar.ToString();
            }
        }
        /// <summary>
        /// Sets UseChar on every row; the row check boxes follow through their bindings.
        /// </summary>
        private void SelectAll_CheckedUnchecked(object sender, RoutedEventArgs e)
        {
            bool isChecked = (sender as CheckBox)?.IsChecked == true;

            foreach (var item in txtexContinuousTableList.Items)
            {
                if (item is MultiLanguageTableinfo dataContext)
                {
                    dataContext.UseChar = isChecked;
                }
            }

            // Afterwards every row holds the same value, so the header settles on that value.
            UpdateSelectAllCheckBoxState();
        }
        /// <summary>
        /// Three-state header: checked when every row is used, unchecked when none is, and
        /// indeterminate when they are mixed. With no rows both tests are true, so the header shows
        /// checked.
        /// </summary>
        private void UpdateSelectAllCheckBoxState()
        {
            if (selectAllCheckBox == null) return;

            bool allChecked = txtexContinuousTableList.Items.OfType<MultiLanguageTableinfo>().All(item => item.UseChar);
            bool allUnchecked = txtexContinuousTableList.Items.OfType<MultiLanguageTableinfo>().All(item => !item.UseChar);

            selectAllCheckBox.IsChecked = allChecked ? true : (allUnchecked ? false : (bool?)null);
        }
        /// <summary>
        /// Syncs the header once the grid has loaded, in case rows were filled before.
        /// </summary>
        private void txtexContinuousTableList_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateSelectAllCheckBoxState();
        }
        /// <summary>
        /// While the grid scrolls, the combo box handlers are detached and isScrolling is set. This
        /// keeps recycled rows, which get a new DataContext, from treating the rebinding as a user
        /// change. They are attached again once the scroll has been processed.
        /// </summary>
        private void txtexContinuousTableList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e.VerticalChange != 0 || e.HorizontalChange != 0)
            {
                // The handlers are removed at once. The deferred step removes them again before
                // adding, so a combo that still has the handler does not get it twice.
                UnregisterComboBoxSelectionChanged();
                isScrolling = true;
                // Background priority lets the grid finish re-binding recycled rows before the
                // handlers come back.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    UnregisterComboBoxSelectionChanged();
                    RegisterComboBoxSelectionChanged();
                    isScrolling = false;
                }), DispatcherPriority.Background);
            }
            else
            {
                // A scroll event with no offset change, such as a size change, only re-attaches
                // the handlers.
                RegisterComboBoxSelectionChanged();
                isScrolling = false;
            }
        }
        /// <summary>
        /// Reacts to a font type, table or order pick in a grid row.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isScrolling) return;

            if (!(sender is ComboBox comboBox)) return;

            var selectedValue = comboBox.SelectedValue as NameValue;
            var dataContext = comboBox.DataContext as MultiLanguageTableinfo;
            // A null selection, or a sender that is not inside a row, is ignored.
            if (selectedValue == null || dataContext == null) return;

            // 비동기 작업을 백그라운드 스레드에서 처리
            Task.Run(() =>
            {
                // 메인 스레드에서 UI 작업을 수행
                Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    // 보이는 행 확인
                    var row = txtexContinuousTableList.ItemContainerGenerator.ContainerFromItem(dataContext) as DataGridRow;

                    // Rows that are not realized or not visible are not loaded, but the tag
                    // handling below still runs.
                    if (row != null && row.IsVisible)
                    {
                        var curIndex = txtexContinuousTableList.ItemContainerGenerator.IndexFromContainer(row);

                        // Loads only when the row differs from the last one loaded this way, so
                        // several picks in one row load it only once.
                        if (previousRowGridIndex != curIndex)
                        {
                            FireEventindexChange(curIndex);
                            previousRowGridIndex = curIndex;
                            Load(dataContext.CharSetting, CharDataTypes, UserCharDisplaySetting.CharDisplayType.OnlyProperty);
                        }

                    }

                    // 태그에 따른 작업 처리
                    HandleComboBoxTagSelection(comboBox, selectedValue, dataContext);
                    },DispatcherPriority.Background);
                    });
        }
        /// <summary>
        /// Routes a combo pick by the combo's Tag. FontType rebuilds the table list and moves the
        /// order to the new font's display data, MultiLanguageTable reloads the row's text, and
        /// TableOrder stores the order. A tag that does not parse does nothing.
        /// </summary>
        private void HandleComboBoxTagSelection(ComboBox comboBox, NameValue selectedValue, MultiLanguageTableinfo dataContext)
        {
            if (Enum.TryParse<MultiLanguageAssignmentTag>(comboBox.Tag?.ToString(), out var tag))
            {
                switch (tag)
                {
                    case MultiLanguageAssignmentTag.FontType:
                        dataContext.SelectedFontType = selectedValue;
                        HandleFontTypeChange(dataContext, selectedValue);
                        // Runs after the font type is set, so the current order is written to the
                        // display data of the newly chosen font.
                        HandleContinueTypeChange(dataContext, selectedValue);
                        break;
                    case MultiLanguageAssignmentTag.MultiLanguageTable:
                        UpdateMultiLanguageTable(dataContext, selectedValue);
                        break;
                    case MultiLanguageAssignmentTag.TableOrder:
                        dataContext.SelectedMultiLanguageTableOrder = selectedValue;
                        HandleContinueTypeChange(dataContext, selectedValue);
                        break;
                }
            }
        }
        /// <summary>
        /// Rebuilds a row for a newly picked font type. The table list comes from the project's
        /// tables of that kind, and the table is picked from the stored 1-based key, or the first
        /// table when the key is -1. The number and text are then reloaded from the stored data.
        /// </summary>
        private void HandleFontTypeChange(MultiLanguageTableinfo dataContext, NameValue selectedValue)
        {
            var fontType = (FontTypes)(dataContext.MultiLanguageFontTypeListData.FindIndex(item => item.Name == selectedValue.Name) + 1);
            List<NameValue> tableNameValueList = new List<NameValue>();
            List<ResouceTable> tables = new List<ResouceTable>();
            int displayIndex = -1;

            if (fontType == FontTypes.VectorFontData)
            {
                // Refreshes userchar for the vector kind before the row is rebuilt.
                userchar.RefreshVector();
                tables = PData.AllResource.VectorFontTables;
                foreach (var item in tables) tableNameValueList.Add(new NameValue(item.DisplayName, item.Key));
                dataContext.MultiLanguageTableListData = tableNameValueList;

                var VectorData = dataContext.CharSetting.Data.Vector;
                displayIndex = VectorData.VectorTableKey;
                // The stored key is a 1-based position, so key 2 selects the second table; a key
                // other than -1 must lie within the list. Setting the table writes the key back
                // through the row's setter.
                dataContext.SelectedMultiLanguageTable = displayIndex != -1 ? dataContext.MultiLanguageTableListData[displayIndex - 1] : dataContext.MultiLanguageTableListData.FirstOrDefault();
                
                if(VectorData.DataType == CharDataType.Static)
                {
                    // A number of 0 makes the setter store -1 as the table index key and clears
                    // IsStaticTextReadOnly.
                    dataContext.MultiLanguageTableIndex = 0;
                    dataContext.VectorDataSavedStaticText = VectorData.StaticText;
                    dataContext.MultiLanguageStaticText = VectorData.StaticText;
                }
                else
                {
                    // A non-static entry takes its stored number and reloads its text from the
                    // table.
                    dataContext.MultiLanguageTableIndex = VectorData.VetorTableIndexKey;
                    UpdateVectorData(dataContext, dataContext.MultiLanguageTableIndex);
                }
            }
            else if (fontType == FontTypes.BitmapFontData)
            {
                // Refreshes userchar for the bitmap kind before the row is rebuilt.
                userchar.RefreshBitmap();
                tables = PData.AllResource.BitmapFontTables;
                foreach (var item in tables) tableNameValueList.Add(new NameValue(item.DisplayName, item.Key));
                dataContext.MultiLanguageTableListData = tableNameValueList;

                var BitmapData = dataContext.CharSetting.Data.Bitmap;
                displayIndex = BitmapData.BitmapTableKey;
                dataContext.SelectedMultiLanguageTable = displayIndex != -1 ? dataContext.MultiLanguageTableListData[displayIndex - 1] : dataContext.MultiLanguageTableListData.FirstOrDefault();

                if (BitmapData.DataType == CharDataType.Static)
                {
                    dataContext.MultiLanguageTableIndex = 0;
                    dataContext.BitmapDataSavedStaticText = BitmapData.StaticText;
                    dataContext.MultiLanguageStaticText = BitmapData.StaticText;
                }
                else
                {
                    dataContext.MultiLanguageTableIndex = BitmapData.BitmapTableIndexKey;
                    UpdateBitmapData(dataContext, dataContext.MultiLanguageTableIndex);
                }
            }
        }
        /// <summary>
        /// Applies a table pick and reloads the row's number and text for its font type; a name not
        /// found in the list is ignored.
        /// </summary>
        private void UpdateMultiLanguageTable(MultiLanguageTableinfo dataContext, NameValue selectedValue)
        {
            var tableKey = dataContext.MultiLanguageTableListData.FindIndex(item => item.Name == selectedValue.Name);
            if (tableKey == -1) return;

            // The setter writes the new table's 1-based position into the stored data, so the
            // lookup below uses the new table.
            dataContext.SelectedMultiLanguageTable = dataContext.MultiLanguageTableListData[tableKey];

            var fontType = (FontTypes)(dataContext.MultiLanguageFontTypeListData.FindIndex(item => item.Name == dataContext.SelectedFontType.Name) + 1);

            if (fontType == FontTypes.VectorFontData)
            {
                var VectorData = dataContext.CharSetting.Data.Vector;
                if (VectorData.DataType == CharDataType.Static)
                {
                    dataContext.MultiLanguageTableIndex = 0;
                    dataContext.VectorDataSavedStaticText = VectorData.StaticText;
                    dataContext.MultiLanguageStaticText = VectorData.StaticText;
                }
                else
                {
                    dataContext.MultiLanguageTableIndex = VectorData.VetorTableIndexKey;
                    UpdateVectorData(dataContext, dataContext.MultiLanguageTableIndex);
                }
                
            }
            else
            {
                // Any font type other than vector is treated as bitmap.
                var BitmapData = dataContext.CharSetting.Data.Bitmap;
                if(BitmapData.DataType == CharDataType.Static)
                {
                    dataContext.MultiLanguageTableIndex = 0;
                    dataContext.BitmapDataSavedStaticText = BitmapData.StaticText;
                    dataContext.MultiLanguageStaticText = BitmapData.StaticText;
                }
                else
                {
                    dataContext.MultiLanguageTableIndex = BitmapData.BitmapTableIndexKey;
                    UpdateBitmapData(dataContext, dataContext.MultiLanguageTableIndex);
                }
                
            }
        }
        /// <summary>
        /// Copies the row's order choice into the display data of its font type. The order is its
        /// list position plus one, so with no order picked the position is -1 and 0 is stored.
        /// </summary>
        private void HandleContinueTypeChange(MultiLanguageTableinfo dataContext, NameValue selectedValue)
        {
            var fontType = (FontTypes)(dataContext.MultiLanguageFontTypeListData.FindIndex(item => item.Name == dataContext.SelectedFontType.Name) + 1);
            var continueType = (ContinueTypes)(dataContext.MultiLanguageTableOrderListData.FindIndex(item => item.Name == dataContext.SelectedMultiLanguageTableOrder?.Name) + 1);

            if (fontType == FontTypes.VectorFontData)
            {
                dataContext.CharSetting.Display.VectorFont.ContinueType = continueType;
            }
            else
            {
                dataContext.CharSetting.Display.BitmapFont.ContinueType = continueType;
            }
        }
        /// <summary>
        /// Only combos that exist in the grid's visual tree at this moment are found; rows that
        /// have not been created are not touched.
        /// </summary>
        private void UnregisterComboBoxSelectionChanged()
        {
            // 스크롤 시작 시 콤보박스의 이벤트 핸들러를 해제하여 깜빡거림 방지
            foreach (var comboBox in FindVisualChildren<ComboBox>(txtexContinuousTableList))
            {
                comboBox.SelectionChanged -= ComboBox_SelectionChanged;
            }
        }
        private void RegisterComboBoxSelectionChanged()
        {
            // 스크롤 종료 시 콤보박스의 이벤트 핸들러를 다시 등록
            foreach (var comboBox in FindVisualChildren<ComboBox>(txtexContinuousTableList))
            {
                comboBox.SelectionChanged += ComboBox_SelectionChanged;
            }
        }
        /// <summary>
        /// Walks the visual tree depth first, yielding a match before its own descendants and still
        /// searching inside matches; a null root yields nothing. Evaluation is lazy, so the tree is
        /// read as the caller iterates.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        /// <summary>
        /// Loads the row whose cell became selected.
        /// </summary>
        private void txtexContinuousTableList_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            if (e == null)
            {
                // A null argument only comes from a direct call; it reselects the last loaded row.
                RestorePreviousRow();
            }
            else if (e.AddedCells.Count > 0)
            {
                var dataContext = e.AddedCells[0].Item as MultiLanguageTableinfo;
                var currentRowIndex = txtexContinuousTableList.Items.IndexOf(dataContext);

                if (dataContext != null)
                {
                    // 선택된 행이 변경되었을 때 처리
                    if (previousRowIndex != currentRowIndex)
                    {
                        // Both branches reload the row, so selecting the same row again still
                        // refreshes userchar.
                        UpdateRowData(dataContext, currentRowIndex);
                    }
                    else
                    {
                        UpdateRowData(dataContext, previousRowIndex);
                    }
                }
            }
        }
        /// <summary>
        /// Reselects and reloads the row at previousRowIndex, which must be below the grid's row
        /// count, since Items is indexed directly.
        /// </summary>
        private void RestorePreviousRow()
        {
            // 선택되지 않았을 때 이전에 선택된 행 다시 선택
            if (previousRowIndex >= 0)
            {
                txtexContinuousTableList.SelectedIndex = previousRowIndex;
                txtexContinuousTableList.ScrollIntoView(txtexContinuousTableList.Items[previousRowIndex]);

                var previousRowData = txtexContinuousTableList.Items[previousRowIndex] as MultiLanguageTableinfo;
                
                if(previousRowData != null)
                {
                    FireEventindexChange(previousRowIndex);

                    // On the UI thread, Invoke runs the load at once, before this method returns.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Load(previousRowData.CharSetting, CharDataTypes, UserCharDisplaySetting.CharDisplayType.OnlyProperty);
                    });
                }
            }
        }
        /// <summary>
        /// Raises the index event before loading and records the position afterwards, so
        /// subscribers see the new index before userchar changes.
        /// </summary>
        private void UpdateRowData(MultiLanguageTableinfo rowData, int rowIndex)
        {
            FireEventindexChange(rowIndex);

            Application.Current.Dispatcher.Invoke(() =>
            {
                Load(rowData.CharSetting, CharDataTypes, UserCharDisplaySetting.CharDisplayType.OnlyProperty);
            });

            previousRowIndex = rowIndex;
        }
        /// <summary>
        /// Sets up the mode combo, which switches between the individual view and the continuous
        /// grid. The combo values are ContinueTypes numbers; a value that matches neither case
        /// changes nothing.
        /// </summary>
        private void UseContinuousTableCheck()
        {
            StringAssignmentListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));

            cbUseContinuousTable.ListData = StringAssignmentListData;
            cbUseContinuousTable.EventTextChanged = (e) =>
            {
                
                switch ((ContinueTypes)e.Text.ToInteger())
                {
                    case ContinueTypes.UnuseContinue:
                        btncharContinuousCopyWhole.Visibility = Visibility.Collapsed;
                        gbcharIndividual.Visibility = Visibility.Visible;
                        gbcharContinuous.Visibility = Visibility.Collapsed;
                        // Going back to the individual view selects the first entry again.
                        txtchanumber.Text = "0";
                        break;
                    case ContinueTypes.UseContinue:
                        btncharContinuousCopyWhole.Visibility = Visibility.Visible;
                        gbcharIndividual.Visibility = Visibility.Collapsed;
                        gbcharContinuous.Visibility = Visibility.Visible;
                        // The continuous view rebuilds all rows from Data, which also resets the
                        // grid selection to the first row.
                        LoadRefresh();
                        break;
                }

            };

            // The initial mode is UnuseContinue, written as its number text, which the handler
            // casts back to ContinueTypes.
            cbUseContinuousTable.Text = ((int)ContinueTypes.UnuseContinue).ToInteger().ToString();
        }
        #endregion

        #region Function

        /// <summary>
        /// 문자를 선택하면 컨트롤에 정보를 로드
        /// </summary>
        /// <param name="m_CharData">선택된 문자</param>
        /// <param name="additemText">문자타입중 정적할당, 데이터소스할당, 문자열할당 중 필요한것만 제공</param>
        private void Load(CharSetting m_CharData,List<CharDataType> additemText, UserCharDisplaySetting.CharDisplayType m_Ctype)
        {
            // The editor type list is only handed to userchar when the loaded entry changes.
            if (CharData != m_CharData)
            {
                CharData = m_CharData;
                userchar.AddItemText = additemText;
            }

            // The handler is reassigned only when the displayed state differs. A kept handler
            // reads the CharData field when it runs, so it acts on whichever entry is loaded at
            // that time.
            if (cbUsechar.Text != CharData.UseChar.ToString())
            {
                cbUsechar.EventTextChanged = (e) =>
                {

                    // Toggling use sets the entry's flag, enables userchar to match, and creates
                    // empty Data and Display parts if they are missing.
                    userchar.IsEnabled = CharData.UseChar = e.Text.ToBool();
                    if (CharData.Data == null) CharData.Data = new CharData();
                    if (CharData.Display == null) CharData.Display = new CharDisplay();

                };

                cbUsechar.Text = CharData.UseChar.ToString();
            }

            userchar.Load(PData, CharData.Display, CharData.Data, m_Ctype, true);
            // Assigned with =, so only one forwarding handler exists, for whichever entry was
            // loaded last.
            userchar.EventPropertyChanged = (int ex) => FireEventPropertyChanged();
        }
        /// <summary>
        /// 시계 관련 초기화
        /// </summary>
        /// <param name="m_Pdata"></param>
        /// <param name="m_CharData"></param>
        public void SETClockCharList(ProjectData m_Pdata, List<CharSetting> m_CharData)
        {
            // Clock variant of SETCharList: entries are named "Char1", "Char2" and so on, the
            // selector loads them through LoadClock, and no grid is built.
            Data = m_CharData;
            PData = m_Pdata;
            List<NameValue> Items = new List<NameValue>();

            for (int i = 0; i < Data.Count; i++)
                Items.Add(new NameValue("Char" + (i + 1).ToString(), i));

            txtchanumber.EventTextChanged = (e) =>
            {
                var index = e.Text.ToInteger();
                if (index == -1 || index == Data.Count) return;

                FireEventindexChange(index);
                LoadClock(Data[index]);

            };
            // Unlike SETCharList, the name list here is local, so PointNameValueList keeps
            // whatever it held before.
            txtchanumber.ListData = Items;
            if (Items.Count != 0) txtchanumber.Text = "0";
            // With one entry or none, only the selector itself is hidden, not the group box.
            if (Data.Count <= 1) txtchanumber.Visibility = Visibility.Collapsed;


        }
        private void LoadClock(CharSetting m_CharData)
        {
            // Replaces CharData and the use handler on every call, then loads userchar with every
            // display section and isTextItem off.
            CharData = m_CharData;
            userchar.isTextItem = false;

            cbUsechar.EventTextChanged = (e) =>
            {

                userchar.IsEnabled = CharData.UseChar = e.Text.ToBool();
                if (CharData.Data == null) CharData.Data = new CharData();
                if (CharData.Display == null) CharData.Display = new CharDisplay();

            };

            cbUsechar.Text = CharData.UseChar.ToString();

            userchar.Load(PData, CharData.Display, CharData.Data, UserCharDisplaySetting.CharDisplayType.ALL, true);
            userchar.EventPropertyChanged = (int ex) => {
                
                FireEventPropertyChanged();
            };
        }

        /// <summary>
        /// 문자 설정 화면에 있는 그룹 박스 보이기 유뮤 (true 보이기 false 안보이게)
        /// </summary>
        [Description("문자 그룹 박스 보이기 유무"), Category("기타"), Browsable(true)]
        public bool isCharGroupVisble
        {
            // Only Visible counts as shown; Hidden and Collapsed both read as false.
            get { if (gbchartop.Visibility == Visibility.Visible) return true; else return false; }
            set { if (value) gbchartop.Visibility = Visibility.Visible; else gbchartop.Visibility = Visibility.Collapsed; }
        }

        /// <summary>
        /// [ [문자사용] - 문자를 사용한다.]에 대한 보이기 유무
        /// </summary>
        [Description("문자사용 보이기 유무"), Category("기타"), Browsable(true)]
        public bool isCharCheckBoxVisble { get { return (bool)GetValue(isCharCheckBoxVisbleProperty); } 
            set { SetValue(isCharCheckBoxVisbleProperty, value); }
        }

        /// <summary>
        /// Registered with only a change callback, so the default is false, and setting false on a
        /// fresh control raises no callback; cbUsechar then keeps its current visibility.
        /// </summary>
        public static readonly DependencyProperty isCharCheckBoxVisbleProperty = DependencyProperty.Register("isCharCheckBoxVisble", typeof(bool), typeof(UserCharSetting), new PropertyMetadata(SettingFunc));
        private static void SettingFunc(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;

            var campSetting = d as UserCharSetting;
            var boolean = e.NewValue.ToBool();

            // The callback serves only this property; the check keeps it from acting on any other.
            if (e.Property == isCharCheckBoxVisbleProperty)
            {
                if (boolean)
                    campSetting.cbUsechar.Visibility = Visibility.Visible;
                else
                    campSetting.cbUsechar.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 참조 파일 오픈 데이터를 적용
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_USEED(ReferenceStruct data)
        {
            // A null argument does nothing. Any exception raised while applying the reference data
            // is caught and dropped, leaving cbUsechar in whatever state it had reached.
            try { if (data == null) return; ReferenceFileFunc.LayoutControl(cbUsechar, data); }
            catch { }

        }
        /// <summary>
        /// 에스키 키보드 Type 에 따라 키보드 변경
        /// </summary>
        /// <param name="Types"></param>
        public void ExtendFunc_SETASCiiMODE(TextInputType Types)
        {
            // Passes the keyboard mode straight to userchar.
            userchar.SETASCiiMODE(Types);
        }
        #endregion

        private void btnCopyWhole_Click(object sender, MouseButtonEventArgs e)
        {
            // Same copy as DropDownMenuItem, followed by a confirmation message.
            var sttindex = txtchanumber.Text.ToInteger();

            // 리스트박스의 모든 조건식에값 설정 
            for (int i = 0; i < Data.Count; i++)
            {
                if (i != sttindex)
                {
                    Data[i] = sydetro.iasm.Convert.CopyHwCommStruct(CharData);
                }
            }
            FireEventPropertyChanged();
            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3115", "선택된 상태의 설정을 모든 조건 상태에 복사 완료하였습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Information, -1, "", "", "", "", "", "", "");
        }

        /// <summary>
        /// F2 starts editing the current cell and focuses its text box. Enter commits the edit and
        /// clears focus, and is marked handled so the grid does not go on to its own Enter
        /// handling, such as moving to the next row.
        /// </summary>
        private void txtexContinuousTableList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var dataGrid = sender as DataGrid;

            if (e.Key == Key.F2)
            {
                if (dataGrid != null && dataGrid.CurrentCell.Column != null)
                {
                    dataGrid.BeginEdit();
                    TextBox textBox;
                    if (FindTextBoxInDataGridCell(dataGrid, out textBox))
                    {
                        textBox.Focus();
                        textBox.SelectAll();
                    }
                }
            }
            else if (e.Key == Key.Return)
            {
                if (dataGrid != null)
                {
                    // The edit is committed before focus is cleared, so the typed value reaches
                    // the row first.
                    dataGrid.CommitEdit();
                    // 포커스 제거
                    Keyboard.ClearFocus();
                    e.Handled = true;
                }
            }
        }
        private bool FindTextBoxInDataGridCell(DataGrid dataGrid, out TextBox textBox)
        {
            textBox = null;
            // GetCellContent returns null when the current row has no generated container, and the
            // search then fails quietly.
            var content = dataGrid.CurrentCell.Column.GetCellContent(dataGrid.CurrentItem);
            if (content == null)
                return false;

            textBox = FindVisualChild<TextBox>(content);
            return textBox != null;
        }
        /// <summary>
        /// Depth-first search that returns the first descendant of type T, or null when there is
        /// none.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                {
                    return child as T;
                }
                else
                {
                    var childResult = FindVisualChild<T>(child);
                    if (childResult != null)
                    {
                        return childResult;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The editing text box is only created after this event, so focusing it is queued at
        /// Render priority.
        /// </summary>
        private void DataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid != null)
            {
                // 텍스트 박스가 준비될 때까지 대기
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    TextBox textBox;
                    if (FindTextBoxInDataGridCell(dataGrid, out textBox))
                    {
                        textBox.Focus();
                        textBox.SelectAll();
                    }
                }), DispatcherPriority.Render);
            }
        }
        /// <summary>
        /// Copies the selected grid row's setting into every other position of Data, then rebuilds
        /// the grid.
        /// </summary>
        private void btncharContinuousCopyWhole_Click(object sender, MouseButtonEventArgs e)
        {
            var sourceItem = txtexContinuousTableList.SelectedItem as MultiLanguageTableinfo;
            if (sourceItem == null) return;

            // 선택된 항목 데이터를 복사
            var copiedItem = CloneMultiLanguageTableinfo(sourceItem);

            // The grid rows are built in Data order, so the row's grid position is also its Data
            // position.
            int index = txtexContinuousTableList.Items.IndexOf(sourceItem);

            // 리스트박스의 모든 조건식에값 설정 
            for(int i = 0; i < Data.Count; i++)
            {
                if(i != index)
                {
                    // The clone is built on the same CharSetting object as the selected row, so
                    // this copies that row's own setting.
                    Data[i] = sydetro.iasm.Convert.CopyHwCommStruct(copiedItem.CharSetting);
                }
            }
            
            FireEventPropertyChanged();
            // Rebuilds the rows so they wrap the new objects; this also moves the selection back
            // to the first row.
            LoadRefresh();
            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3115", "선택된 상태의 설정을 모든 조건 상태에 복사 완료하였습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Information, -1, "", "", "", "", "", "", "");
        }
        /// <summary>
        /// Makes a new row over the same CharSetting, with new lists holding the same NameValue
        /// items. Setting the properties runs their setters, which can write into that CharSetting.
        /// </summary>
        private MultiLanguageTableinfo CloneMultiLanguageTableinfo(MultiLanguageTableinfo source)
        {
            return new MultiLanguageTableinfo(source.CharSetting, source.PData)
            {
                MultiLanguageFontTypeListData = new List<NameValue>(source.MultiLanguageFontTypeListData),
                MultiLanguageTableListData = new List<NameValue>(source.MultiLanguageTableListData),
                MultiLanguageTableOrderListData = new List<NameValue>(source.MultiLanguageTableOrderListData),
                UseChar = source.UseChar,
                SelectedFontType = source.SelectedFontType,
                SelectedMultiLanguageTable = source.SelectedMultiLanguageTable,
                SelectedMultiLanguageTableOrder = source.SelectedMultiLanguageTableOrder,
                MultiLanguageTableIndex = source.MultiLanguageTableIndex,
                MultiLanguageStaticText = source.MultiLanguageStaticText,
                VectorDataSavedStaticText = source.VectorDataSavedStaticText,
                BitmapDataSavedStaticText = source.BitmapDataSavedStaticText
            };
        }
        /// <summary>
        /// Clicking an already selected row does not change the selection, so SelectedCellsChanged
        /// does not fire; this handler reloads that row instead.
        /// </summary>
        private void txtexContinuousTableList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            var point = e.GetPosition(dataGrid);
            // Clicks whose hit element is not a FrameworkElement, or is not inside a cell, are
            // ignored.
            var element = dataGrid.InputHitTest(point) as FrameworkElement;

            if (element != null)
            {
                var cell = FindParent<DataGridCell>(element);
                if (cell != null)
                {
                    var dataContext = cell.DataContext as MultiLanguageTableinfo;
                    var rowIndex = dataGrid.Items.IndexOf(dataContext);

                    // 이미 선택된 행을 다시 클릭했을 때 처리
                    if (previousRowIndex == rowIndex)
                    {
                        UpdateRowData(dataContext, rowIndex);
                    }
                }
            }
        }
        /// <summary>
        /// Returns child itself if it is a T, otherwise its nearest visual ancestor that is, or
        /// null.
        /// </summary>
        private T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            while (child != null)
            {
                var parent = child as T;
                if (parent != null)
                {
                    return parent;
                }
                child = VisualTreeHelper.GetParent(child);
            }
            return null;
        }

        /// <summary>
        /// Name and Index pair used for the fixed entries in datainfos.
        /// </summary>
        public class Datainfo
        {
            public int Index { get; set; }
            public string Name { get; set; }

        }
        /// <summary>
        /// Grid row over one CharSetting. The setters for UseChar, string number, text, font type
        /// and table write straight into that CharSetting, into its vector or bitmap part depending
        /// on the selected font type. List positions map to enum values as position plus one.
        /// </summary>
        public class MultiLanguageTableinfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Held for the table lists built in SyncSelectedFontType and passed on when a row is
            /// cloned.
            /// </summary>
            private ProjectData _pData;
            public ProjectData PData
            {
                get => _pData;
                set
                {
                    if (_pData != value)
                    {
                        _pData = value;
                        OnPropertyChanged(nameof(PData));
                    }
                }
            }
            private CharSetting _charSetting;
            public CharSetting CharSetting
            {
                get => _charSetting;
                set
                {
                    if (_charSetting != value)
                    {
                        _charSetting = value;
                        OnPropertyChanged(nameof(CharSetting));
                    }
                }
            }
            /// <summary>
            /// Derived from the string number: true whenever the number is not 0.
            /// </summary>
            private bool _isStaticTextReadOnly;
            public bool IsStaticTextReadOnly
            {
                get => _isStaticTextReadOnly;
                set
                {
                    if (_isStaticTextReadOnly != value)
                    {
                        _isStaticTextReadOnly = value;
                        OnPropertyChanged(nameof(IsStaticTextReadOnly));
                    }
                }
            }
            private bool _useChar;
            public bool UseChar
            {
                get => _useChar;
                set
                {
                    if (_useChar != value)
                    {
                        _useChar = value;
                        // Needs CharSetting to be set first, as the constructor does.
                        _charSetting.UseChar = value;
                        OnPropertyChanged(nameof(UseChar));
                    }
                }
            }
            /// <summary>
            /// Label taken from the control's name list; it is not written into CharSetting.
            /// </summary>
            private string _statusName = string.Empty;
            public string StatusName
            {
                get => _statusName;
                set
                {
                    if (_statusName != value)
                    {
                        _statusName = value;
                        OnPropertyChanged(nameof(StatusName));
                    }
                }
            }

            /// <summary>
            /// These list setters raise a change on every assignment, even when the same list is
            /// assigned again.
            /// </summary>
            private List<NameValue> _multiLanguageFontTypeListData;
            public List<NameValue> MultiLanguageFontTypeListData
            {
                get => _multiLanguageFontTypeListData;
                set
                {
                    _multiLanguageFontTypeListData = value;
                    OnPropertyChanged(nameof(MultiLanguageFontTypeListData));
                }
            }
            private List<NameValue> _multiLanguageTableListData;
            public List<NameValue> MultiLanguageTableListData
            {
                get => _multiLanguageTableListData;
                set
                {
                    _multiLanguageTableListData = value;
                    OnPropertyChanged(nameof(MultiLanguageTableListData));
                }
            }
            private List<NameValue> _multiLanguageTableOrderListData;
            public List<NameValue> MultiLanguageTableOrderListData
            {
                get => _multiLanguageTableOrderListData;
                set
                {
                    _multiLanguageTableOrderListData = value;
                    OnPropertyChanged(nameof(MultiLanguageTableOrderListData));
                }
            }
            /// <summary>
            /// Example: setting 7 stores 7 as the font's table index key and makes the text
            /// read-only; setting 0 stores -1 and makes it editable.
            /// </summary>
            private int _multiLanguageTableIndex;
            public int MultiLanguageTableIndex
            {
                get => _multiLanguageTableIndex;
                set
                {
                    if (_multiLanguageTableIndex != value)
                    {
                        _multiLanguageTableIndex = value;
                        OnPropertyChanged(nameof(MultiLanguageTableIndex));
                        UpdateFontTypeTableIndex();
                    }
                }
            }

            /// <summary>
            /// Text to restore for the vector part when the number returns to 0; updated by typing
            /// and by loading static data.
            /// </summary>
            private string _vectorDataSavedStaticText = string.Empty;
            public string VectorDataSavedStaticText
            {
                get => _vectorDataSavedStaticText;
                set
                {
                    if (_vectorDataSavedStaticText != value)
                    {
                        _vectorDataSavedStaticText = value;
                        OnPropertyChanged(nameof(VectorDataSavedStaticText));
                    }
                }
            }
            private string _bitmapDataSavedStaticText = string.Empty;
            public string BitmapDataSavedStaticText
            {
                get => _bitmapDataSavedStaticText;
                set
                {
                    if (_bitmapDataSavedStaticText != value)
                    {
                        _bitmapDataSavedStaticText = value;
                        OnPropertyChanged(nameof(BitmapDataSavedStaticText));
                    }
                }
            }
            /// <summary>
            /// Every value, including a string looked up from a table, is copied into the selected
            /// font's StaticText.
            /// </summary>
            private string _multiLanguageStaticText = string.Empty;
            public string MultiLanguageStaticText
            {
                get => _multiLanguageStaticText;
                set
                {
                    if (_multiLanguageStaticText != value)
                    {
                        _multiLanguageStaticText = value;
                        OnPropertyChanged(nameof(MultiLanguageStaticText));
                        UpdateMultiLanguageStaticText();
                    }
                }
            }
            /// <summary>
            /// Compared by reference, so a different NameValue with the same Name still counts as a
            /// change and writes the font type.
            /// </summary>
            private NameValue _selectedFontType;
            public NameValue SelectedFontType
            {
                get => _selectedFontType;
                set
                {
                    if (_selectedFontType != value)
                    {
                        _selectedFontType = value;
                        OnPropertyChanged(nameof(SelectedFontType));
                        UpdateCharSettingFontType();
                    }
                }
            }

            /// <summary>
            /// Writes the 1-based table position into the stored data; SyncSelectedFontType sets
            /// the field directly and skips this step.
            /// </summary>
            private NameValue _selectedMultiLanguageTable;
            public NameValue SelectedMultiLanguageTable
            {
                get => _selectedMultiLanguageTable;
                set
                {
                    if (_selectedMultiLanguageTable != value)
                    {
                        _selectedMultiLanguageTable = value;
                        OnPropertyChanged(nameof(SelectedMultiLanguageTable));
                        UpdateCharSettingTableKey();
                    }
                }
            }

            private NameValue _selectedMultiLanguageTableOrder;
            public NameValue SelectedMultiLanguageTableOrder
            {
                get => _selectedMultiLanguageTableOrder;
                set
                {
                    if (_selectedMultiLanguageTableOrder != value)
                    {
                        _selectedMultiLanguageTableOrder = value;
                        OnPropertyChanged(nameof(SelectedMultiLanguageTableOrder));
                    }
                }
            }

            /// <summary>
            /// Order matters. CharSetting comes first because setters write into it, then the font
            /// type, which also builds the table list. The order and number need the font type, and
            /// the text comes last because it resets the number to 0 for static data.
            /// </summary>
            public MultiLanguageTableinfo(CharSetting charSetting, ProjectData pData)
            {
                CharSetting = charSetting;
                PData = pData;
                SyncSelectedFontType();
                SyncSelectedTableOrderType();
                InitializeMultiLanguageTableIndex();
                InitializeMultiLanguageStaticText();
            }
            /// <summary>
            /// Picks the font type whose list position plus one equals the stored FontType; for
            /// example, a stored value of 2 picks the second item. With no match, nothing is
            /// selected and the table list stays null.
            /// </summary>
            private void SyncSelectedFontType()
            {
                // 폰트타입 NameValue List
                _multiLanguageFontTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(FontTypes));

                // 폰트타입 선택
                var selected = _multiLanguageFontTypeListData.FirstOrDefault(item => _multiLanguageFontTypeListData.IndexOf(item) + 1 == (int)_charSetting.Display.FontType);
                if (selected != null)
                {
                    // Going through the setter writes the same font type back.
                    SelectedFontType = selected;

                    // Table NameValue List 구분
                    List<NameValue> tableNameValueList = new List<NameValue>();
                    List<ResouceTable> tables = new List<ResouceTable>();
                    int displayIndex = -1;

                    // Any stored type other than vector uses the bitmap tables.
                    if (_charSetting.Display.FontType == FontTypes.VectorFontData)
                    {
                        tables = _pData.AllResource.VectorFontTables;
                        displayIndex = _charSetting.Data.Vector.VectorTableKey;
                    }
                    else
                    {
                        tables = _pData.AllResource.BitmapFontTables;
                        displayIndex = _charSetting.Data.Bitmap.BitmapTableKey;
                    }

                    // 폰트에서 사용가능한 Table(==ResourceTable) 필터링 후 NameValue List 생성 
                    foreach (var item in tables) tableNameValueList.Add(new NameValue(item.DisplayName, item.Key));
                    _multiLanguageTableListData = tableNameValueList;

                    // 테이블 번호가 설정되지 않았으면 첫 번째 테이블 적용
                    if (displayIndex != -1)
                    {
                        // Stored keys are 1-based positions, so key 1 selects the first table.
                        _selectedMultiLanguageTable = _multiLanguageTableListData[displayIndex - 1];
                    }
                    else
                    {
                        // With no tables this is null.
                        _selectedMultiLanguageTable = _multiLanguageTableListData.FirstOrDefault();
                    }
                }
            }
            private void SyncSelectedTableOrderType()
            {
                // OrderType NameValue List
                _multiLanguageTableOrderListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ContinueTypes));

                var index = _multiLanguageFontTypeListData.FindIndex(item => item.Name == SelectedFontType?.Name);

                if (index != -1)
                {
                    var fontType = (FontTypes)(index + 1);

                    if (fontType == FontTypes.VectorFontData)
                    {
                        // Picks the order whose position plus one equals the vector display
                        // ContinueType; with no match the selection is null.
                        SelectedMultiLanguageTableOrder = _multiLanguageTableOrderListData.FirstOrDefault(item => _multiLanguageTableOrderListData.IndexOf(item) + 1 == (int)CharSetting.Display.VectorFont.ContinueType);
                    }
                    else if (fontType == FontTypes.BitmapFontData)
                    {
                        SelectedMultiLanguageTableOrder = _multiLanguageTableOrderListData.FirstOrDefault(item => _multiLanguageTableOrderListData.IndexOf(item) + 1 == (int)CharSetting.Display.BitmapFont.ContinueType);
                    }
                }
                else
                {
                    // If the font type is not found, the last order item is selected.
                    SelectedMultiLanguageTableOrder = _multiLanguageTableOrderListData.LastOrDefault();
                }
            }
            private void UpdateMultiLanguageStaticText()
            {
                var index = _multiLanguageFontTypeListData.FindIndex(item => item.Name == SelectedFontType?.Name);
                if (index != -1)
                {
                    var fontType = (FontTypes)(index + 1);
                    if (fontType == FontTypes.VectorFontData)
                    {
                        CharSetting.Data.Vector.StaticText = MultiLanguageStaticText;
                    }
                    else if (fontType == FontTypes.BitmapFontData)
                    {
                        CharSetting.Data.Bitmap.StaticText = MultiLanguageStaticText;
                    }
                }
            }
            /// <summary>
            /// Static data forces number 0 and captures the saved text; in either case, the shown
            /// text is taken from StaticText.
            /// </summary>
            private void InitializeMultiLanguageStaticText()
            {
                var index = _multiLanguageFontTypeListData.FindIndex(item => item.Name == SelectedFontType?.Name);
                if (index != -1)
                {
                    var fontType = (FontTypes)(index + 1);
                    if (fontType == FontTypes.VectorFontData)
                    {
                        var vectorFontData = CharSetting.Data.Vector;
                        if (vectorFontData.DataType == CharDataType.Static)
                        {
                            MultiLanguageTableIndex = 0;
                            VectorDataSavedStaticText = vectorFontData.StaticText;
                        }

                        MultiLanguageStaticText = vectorFontData.StaticText;
                    }
                    else if (fontType == FontTypes.BitmapFontData)
                    {
                        var bitmapFontData = CharSetting.Data.Bitmap;
                        if (bitmapFontData.DataType == CharDataType.Static)
                        {
                            MultiLanguageTableIndex = 0;
                            BitmapDataSavedStaticText = bitmapFontData.StaticText;
                        }

                        MultiLanguageStaticText = bitmapFontData.StaticText; 
                    }
                }
            }
            /// <summary>
            /// A stored key of -1 becomes 0, so the row starts static; a stored 4 gives 4.
            /// </summary>
            private void InitializeMultiLanguageTableIndex()
            {
                var index = _multiLanguageFontTypeListData.FindIndex(item => item.Name == SelectedFontType?.Name);
                if (index != -1)
                {
                    var fontType = (FontTypes)(index + 1);
                    if (fontType == FontTypes.VectorFontData)
                    {
                        MultiLanguageTableIndex = _charSetting.Data.Vector.VetorTableIndexKey == -1 ? 0 : _charSetting.Data.Vector.VetorTableIndexKey;
                    }
                    else if (fontType == FontTypes.BitmapFontData)
                    {
                        MultiLanguageTableIndex = _charSetting.Data.Bitmap.BitmapTableIndexKey == -1 ? 0 : _charSetting.Data.Bitmap.BitmapTableIndexKey;
                    }
                }
            }
            /// <summary>
            /// Example: 0 stores -1 and clears the read-only flag, while 5 stores 5 and sets it. A
            /// value of -1 stores -1, and the field is reset to 0 without raising a change.
            /// </summary>
            private void UpdateFontTypeTableIndex()
            {
                var index = _multiLanguageFontTypeListData.FindIndex(item => item.Name == SelectedFontType?.Name);
                if (index != -1)
                {
                    var fontType = (FontTypes)(index + 1);
                    if (fontType == FontTypes.VectorFontData)
                    {
                        _charSetting.Data.Vector.VetorTableIndexKey = _multiLanguageTableIndex > 0 ? _multiLanguageTableIndex : -1;
                    }
                    else if (fontType == FontTypes.BitmapFontData)
                    {
                        _charSetting.Data.Bitmap.BitmapTableIndexKey = _multiLanguageTableIndex > 0 ? _multiLanguageTableIndex : -1;
                    }

                    if(_multiLanguageTableIndex == -1)
                    {
                        _multiLanguageTableIndex = 0;
                    }

                    IsStaticTextReadOnly = _multiLanguageTableIndex != 0;
                }
            }
            /// <summary>
            /// A font name that is not in the list falls back to VectorFontData.
            /// </summary>
            private void UpdateCharSettingFontType()
            {
                if (_selectedFontType == null) return;

                var index = _multiLanguageFontTypeListData.FindIndex(item => item.Name == _selectedFontType?.Name);
                _charSetting.Display.FontType = index >= 0 ? (FontTypes)(index + 1) : FontTypes.VectorFontData;
            }
            /// <summary>
            /// Example: the third table in the list stores 3. The font type must already be
            /// selected, since its Name is read.
            /// </summary>
            private void UpdateCharSettingTableKey()
            {
                if (_selectedMultiLanguageTable == null) return;

                var key = _multiLanguageTableListData.FindIndex(item => item.Name == _selectedMultiLanguageTable.Name);

                if (key != -1)
                {
                    var fontType = (FontTypes)(_multiLanguageFontTypeListData.FindIndex(item => item.Name == _selectedFontType.Name) + 1);

                    if (fontType == FontTypes.VectorFontData)
                    {
                        _charSetting.Data.Vector.VectorTableKey = key + 1;
                    }
                    else if (fontType == FontTypes.BitmapFontData)
                    {
                        _charSetting.Data.Bitmap.BitmapTableKey = key + 1;
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Attached string property named Tag, with its get and set helpers; it defaults to null.
        /// </summary>
        public static class DataGridTemplateColumnExtensions
        {
            public static readonly DependencyProperty TagProperty =
              DependencyProperty.RegisterAttached("Tag", typeof(string), typeof(DataGridTemplateColumnExtensions), new PropertyMetadata(null));

            public static void SetTag(DependencyObject element, string value)
            {
                element.SetValue(TagProperty, value);
            }

            public static string GetTag(DependencyObject element)
            {
                return (string)element.GetValue(TagProperty);
            }
        }
    }
}
