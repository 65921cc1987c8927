/*
 * Edits a resource table's list of languages and its default language. A data grid shows one row
 * per language entry, and the entries are added or renamed through a modal dialog or removed after
 * a confirmation. The grid rows in VectorInfos are kept parallel to Data.VectorFontTableLangInfos:
 * row i wraps entry i. Every add, edit or delete updates both lists, then rebuilds the
 * default-language combo, whose choices are list positions. DefaultLanguageIndex is therefore a
 * position, and the code shifts it when entries before it are removed.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// use_BD_ResourceTableSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_ResourceTableSetting : System.Windows.Controls.UserControl
    {
        System.Windows.Window OwnerParent;
        DrawEditor drawEditor;
        BD_ResourceTableSetting Data;
        /// <summary>
        /// The window passed in becomes the owner of the language dialogs opened by add and
        /// double-click.
        /// </summary>
        public User_BD_ResourceTableSetting(System.Windows.Window m_OwnerParent)
        {
            OwnerParent = m_OwnerParent;
            InitializeComponent();
        }
        /// <summary>
        /// Builds the grid columns and rebuilds the row collection from the data. It disables
        /// delete when there is exactly one entry, then sets up the default-language combo. The
        /// column setup in LangTableInit also adds columns and event handlers, so it is meant to
        /// run once per control.
        /// </summary>
        public void Load(BD_ResourceTableSetting m_Data, DrawEditor m_drawEditor)
        {
            Data = m_Data;
            drawEditor = m_drawEditor;

            btnadd.Text = Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_use_BD_ResourceTableSetting.add", "추가");
            btndelete.Text = Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_use_BD_ResourceTableSetting.delete", "삭제");

            LangTableInit();
            if (VectorInfos.Count != 0)
                VectorInfos.Clear();
            for (int i = 0; i < Data.VectorFontTableLangInfos.Count; i++)
                VectorInfos.Add(TransDatainfo(i, Data.VectorFontTableLangInfos[i]));
            btndelete.IsEnabled = Data.VectorFontTableLangInfos.Count != 1;

            DrawEditorStyle.TextBoxExStyle(DefaultLanguage, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_use_BD_ResourceTableSetting.DefaultLanguage", "다국어 테이블 기본 언어"), 150, InputMode.표준UnsafeTextBox, double.NaN);
            DefaultLanguage.ListData = LangDisplayListNameValue();
            DefaultLanguage.Height = 30;
            DefaultLanguage.Margin = new Thickness(0, 5, 0, 0);
            // Changes are ignored until the control is loaded, and one change is skipped after add
            // or edit sets isForceDefaultRefresh. Only a real user pick writes
            // DefaultLanguageIndex.
            DefaultLanguage.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                if (isForceDefaultRefresh)
                {
                    isForceDefaultRefresh = false;
                    return;
                }
                Data.DefaultLanguageIndex = e.Text.ToInteger();
            };
            DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
            dglangtableselect.BorderBrush = new System.Windows.Media.SolidColorBrush(DrawEditorStyle.Style_GroupBoxBorder);
        }
        /// <summary>
        /// Set just before add or edit rebuild the combo and rewrite its text with the unchanged
        /// index. The next change event clears the flag and returns, so that refresh does not store
        /// anything.
        /// </summary>
        bool isForceDefaultRefresh = false;
        /// <summary>
        /// A grid row. Tag points at the actual BD_LanguageInfo inside Data's list, which is how
        /// edit changes the entry in place and delete finds its position.
        /// </summary>
        public class Datainfo : ExtendBindingClass
        {
            public string LanguageDisplayName
            {
                get { return _LanguageDisplayName; }
                set
                {
                    _LanguageDisplayName = value;
                    // Raising the notification makes the bound cell redraw after RefreshDatainfo
                    // renames a row, without rebuilding the collection.
                    OnPropertyChanged("LanguageDisplayName");
                }
            }
            private string _LanguageDisplayName = "";
            public BD_LanguageInfo Tag = null;
        }
        /// <summary>
        /// Observable, so Add and Remove on it insert and drop grid rows without resetting
        /// ItemsSource.
        /// </summary>
        ObservableCollection<Datainfo> VectorInfos = new ObservableCollection<Datainfo>();
        /// <summary>
        /// Adds two template columns, the visible language name and a collapsed second column. It
        /// then wires row numbering, the row source and the edit and delete gestures.
        /// </summary>
        private void LangTableInit()
        {

            System.Windows.Controls.DataGridTemplateColumn t0 = new System.Windows.Controls.DataGridTemplateColumn();
            t0.HeaderTemplate = CreateHeader(Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_use_BD_ResourceTableSetting.language", "언어"), 430, 15);
            t0.CellTemplate = CreateTextBlock("LanguageDisplayName");
            dglangtableselect.Columns.Add(t0);

            System.Windows.Controls.DataGridTemplateColumn t1 = new System.Windows.Controls.DataGridTemplateColumn();
            t1.Visibility = System.Windows.Visibility.Collapsed;
            t1.HeaderTemplate = CreateHeader(Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_use_BD_ResourceTableSetting.fontName", "폰트명"), 160, 15);
            t1.CellTemplate = CreateTextBlock("FontType");
            dglangtableselect.Columns.Add(t1);

            dglangtableselect.RowHeaderWidth = 25;
            dglangtableselect.LoadingRow += dglangtableselect_LoadingRow;
            dglangtableselect.ItemsSource = VectorInfos;

            dglangtableselect.MouseDoubleClick += dglangtableselect_MouseDoubleClick;
            dglangtableselect.PreviewKeyUp += dglangtableselect_PreviewKeyUp;
        }
        /// <summary>
        /// The header text is set as a fixed value, not bound, so it ignores the data context.
        /// Width and height come from the caller.
        /// </summary>
        public System.Windows.DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
        {
            System.Windows.DataTemplate d = new DataTemplate();
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            text.SetValue(System.Windows.Controls.TextBlock.TextProperty, Name);
            text.SetValue(System.Windows.Controls.TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            text.SetValue(System.Windows.Controls.TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            text.SetValue(System.Windows.Controls.TextBlock.HeightProperty, HeaderHeight);
            text.SetValue(System.Windows.Controls.TextBlock.WidthProperty, HeaderWidth);
            text.SetValue(System.Windows.Controls.TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
            text.SetValue(System.Windows.Controls.TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            d.VisualTree = text;

            return d;
        }
        private void dglangtableselect_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row is labelled "1".
            int row_id = e.Row.GetIndex() + 1;
            e.Row.Header = row_id.ToString();
        }
        /// <summary>
        /// Walks up the visual tree from the clicked element. It returns true when a DataGridCell
        /// is found, meaning the click landed inside a cell rather than on a header or empty space.
        /// </summary>
        public bool isMouseClickCheck(object OriginalSource)
        {
            System.Windows.DependencyObject source = (System.Windows.DependencyObject)OriginalSource;
            while (source != null && !(source is System.Windows.Controls.DataGridCell))
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);

            if (source == null)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Updates an existing row in place: the display name is looked up from the language name,
        /// and the tag is reset.
        /// </summary>
        private void RefreshDatainfo(Datainfo ret, BD_LanguageInfo languageInfo)
        {
            ret.LanguageDisplayName = System_Drawing.FindLanguageVectorDisplayName(languageInfo.Lang);
            ret.Tag = languageInfo;
        }
        private void btnadd_Click(object sender, RoutedEventArgs e)
        {
            FrmLanguageSetting g = new FrmLanguageSetting();
            g.Owner = OwnerParent;
            // Passes the current entries and null, where the double-click path passes the selected
            // row's entry.
            g.Load(Data.VectorFontTableLangInfos, null);
            bool? ugwys = g.ShowDialog();
            if (ugwys == true)
            {
                BD_LanguageInfo info = new BD_LanguageInfo();

                info.Lang = g.GetDatainfo.LanguageName;
                info.LangCode = System_Drawing.FindLanguageInfomation(g.GetDatainfo.LanguageName).LanguageCode;

                if (info != null)
                {
                    // The new entry is appended to the end of both lists, so its row index equals
                    // its list index. It also leaves every existing position, and so
                    // DefaultLanguageIndex, unchanged.
                    Data.VectorFontTableLangInfos.Add(info);
                    int fontcount = Data.VectorFontTableLangInfos.Count - 1;
                    VectorInfos.Add(TransDatainfo(fontcount, Data.VectorFontTableLangInfos[fontcount]));

                    // The list is rebuilt to include the new language, and the unchanged index is
                    // written back. The flag stops that write from being stored again.
                    isForceDefaultRefresh = true;
                    DefaultLanguage.ListData = LangDisplayListNameValue();
                    DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
                }
                // With only one language left the delete button is turned off, so the table always
                // keeps at least one. This is checked on Load and after every add or delete.
                if (Data.VectorFontTableLangInfos.Count == 1)
                    btndelete.IsEnabled = false;
                else
                    btndelete.IsEnabled = true;
            }
        }
        /// <summary>
        /// Wraps one language entry in a new grid row.
        /// </summary>
        private Datainfo TransDatainfo(int p, BD_LanguageInfo languageInfo)
        {
            Datainfo ret = new Datainfo();

            ret.LanguageDisplayName = System_Drawing.FindLanguageVectorDisplayName(languageInfo.Lang);
            ret.Tag = languageInfo;

            return ret;
        }
        /// <summary>
        /// Double-clicking a row changes that entry's language through the same dialog as add.
        /// </summary>
        private void dglangtableselect_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Acts on the selected row, not on the element under the pointer, and does nothing
            // when there is no selection.
            Datainfo p = dglangtableselect.SelectedItem as Datainfo;
            if (p == null) return;

            FrmLanguageSetting g = new FrmLanguageSetting();
            g.Owner = OwnerParent;
            g.Load(Data.VectorFontTableLangInfos, p.Tag);
            if (g.ShowDialog() == true)
            {
                // Changes the shared BD_LanguageInfo directly, so Data's list sees the new
                // language without the entry being replaced.
                p.Tag.Lang = g.GetDatainfo.LanguageName;
                p.Tag.LangCode = System_Drawing.FindLanguageInfomation(g.GetDatainfo.LanguageName).LanguageCode;
                RefreshDatainfo(p, p.Tag);

                // The combo is rebuilt because the edited entry's display name changed, even
                // though no position moved.
                isForceDefaultRefresh = true;
                DefaultLanguage.ListData = LangDisplayListNameValue();
                DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
            }
        }
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            if (dglangtableselect.SelectedItem != null)
                DatainfoDelete();
        }
        private void dglangtableselect_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Depends on the button's enabled state, so the keyboard follows the same
            // at-least-one-entry rule as the button.
            if (e.Key == Key.Delete && btndelete.IsEnabled)
                DatainfoDelete();
        }
        private void DatainfoDelete()
        {
            if (dglangtableselect.SelectedItem == null) return;

            if (MessageBoxEx.Show(Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Project_use_BD_ResourceTableSetting.deleteQ", "삭제 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Datainfo p = dglangtableselect.SelectedItem as Datainfo;

                // The position and the default check are taken before removal, because IndexOf
                // finds nothing once the entry is gone.
                int Index = Data.VectorFontTableLangInfos.IndexOf(p.Tag);

                bool isReset = Data.DefaultLanguageIndex == Index ? true : false;//기본 언어로 설정된 것인지 체크

                Data.VectorFontTableLangInfos.Remove(p.Tag);
                VectorInfos.Remove(p);

                // Rebuilt first so the index written next refers to the shortened list. For
                // example, with [A, B, C] and the default at 2, deleting A (index 0) sets the
                // default to 1, which is still C.
                DefaultLanguage.ListData = LangDisplayListNameValue();
                // If the removed entry was the default, the default moves to index 0. Deleting an
                // entry placed before the default shifts the later indexes down by one, and
                // DefaultLanguageIndex moves down with them.
                if (isReset)
                    DefaultLanguage.Text = "0";
                else if (Index < Data.DefaultLanguageIndex)
                {
                    Data.DefaultLanguageIndex--;
                    DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
                }

                if (Data.VectorFontTableLangInfos.Count == 1)
                    btndelete.IsEnabled = false;
                else
                    btndelete.IsEnabled = true;
            }
        }
        /// <summary>
        /// Each choice pairs a language's display name with its list position. For example, the
        /// third entry gets value 2, which is what DefaultLanguageIndex stores.
        /// </summary>
        private List<NameValue> LangDisplayListNameValue()
        {
            List<NameValue> ret = new List<NameValue>();
            var SourceList = this.Data.VectorFontTableLangInfos;
            for (int i = 0; i < SourceList.Count; i++)
            {
                BD_LanguageInfo v = SourceList[i];
                string v1;
                v1 = v1 = System_Drawing.FindLanguageVectorDisplayName(v.Lang);
                ret.Add(new NameValue(v1, i));
            }
            return ret;
        }
        private System.Windows.DataTemplate CreateTextBlock(string BindingName)
        {
            System.Windows.DataTemplate datatemplate = new DataTemplate();
            FrameworkElementFactory text = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            // Binds by property name against each row's Datainfo, so the cell follows that row's
            // change notifications.
            text.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding(BindingName));
            text.SetValue(System.Windows.Controls.TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Left);
            text.SetValue(System.Windows.Controls.TextBlock.PaddingProperty, new Thickness(5, 5, 5, 5));
            text.SetValue(System.Windows.Controls.TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            text.SetValue(System.Windows.Controls.TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            datatemplate.VisualTree = text;

            return datatemplate;
        }

        /// <summary>
        /// A binding base that raises PropertyChanged by name and also carries a key-sorted tag
        /// store. The store is created on first SetTag or GetTag.
        /// </summary>
        public class ExtendBindingClass : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
            public string[] TagKeys => this.TagLists.Keys.ToArray();
            /// <summary>
            /// Setting an existing key replaces its value, while passing null for an existing key
            /// removes it. A new key is added even when Data is null.
            /// </summary>
            public void SetTag(string Key, object Data)
            {
                if (this.TagLists == null)
                    this.TagLists = new SortedList<string, object>();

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
            /// Returns null for keys that trim to empty and for keys not present. Calling it also
            /// creates an empty store when none exists yet.
            /// </summary>
            public object GetTag(string Key)
            {
                if (Key.ToTrim() == "") return null;
                object ret = null;
                if (this.TagLists == null)
                    this.TagLists = new SortedList<string, object>();
                if (this.TagLists == null) return ret;
                if (this.TagLists.ContainsKey(Key))
                    ret = this.TagLists[Key];
                return ret;
            }
            /// <summary>
            /// Works on the store directly, so it expects SetTag or GetTag to have created the
            /// store first. It returns false when the key is absent.
            /// </summary>
            public bool RemoveTag(string Key)
            {
                return this.TagLists.Remove(Key);
            }


            /// <summary>
            /// Returns "" for a blank key or a missing or null value, otherwise the value's
            /// ToString().
            /// </summary>
            public string GetTagString(string Key)
            {
                if (Key.ToTrim() == "") return "";
                object q = this.GetTag(Key);
                if (q == null) return "";
                return q.ToString();
            }

            public SortedList<string, object> TagLists = null;
        }
        
    }
}
