/*
 * Shows a dialog that lists languages in a grid with a font combo column. In add mode the grid
 * offers languages not yet in a given list; in edit mode it shows one given language. The caller
 * sets reffontnames, and optionally reflangsinfos, before calling Load. Load builds both columns,
 * fills Datainfos and binds it to dglangs. The user confirms a row with OK or a double-click, and
 * that row, with any FontType edited in the combo, is exposed through GetDatainfo.
 */
using DevExpress.Xpf.Ribbon;
using sydetro;
using LibrarySolution;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// FrmLanguageSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmLanguageSetting : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Reference languages read by Load in add mode. When non-empty, only languages whose code
        /// appears here are offered, and an entry's FontName replaces the default font. Set before
        /// Load.
        /// </summary>
        public List<LanguageInfo> reflangsinfos;
        /// <summary>
        /// Font names read by Load to fill the combo column; null or empty leaves the combo with no
        /// choices. Set before Load.
        /// </summary>
        public List<string> reffontnames;
        /// <summary>
        /// Languages already present; add mode skips any language whose LanguageName equals an
        /// entry's Lang.
        /// </summary>
        private List<LanguageInfo> langsinfos;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Rows bound to dglangs, filled only by Load.
        /// </summary>
        ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();
        public FrmLanguageSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LanguageName null selects add mode; otherwise edit mode shows only that language. Each
        /// call adds both columns to dglangs.
        /// </summary>
        public void Load(List<LanguageInfo> m_langsinfos , LanguageInfo LanguageName = null)
        {
            langsinfos = m_langsinfos;
            DataGridTemplateColumn dcol1 = new DataGridTemplateColumn();
            // Language column: a fixed-size header over a read-only TextBlock bound to
            // LanguageDisplayName.
            dcol1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0580"/*언어*/), 160, 15);
            dcol1.CellTemplate = CreateTextBlock("LanguageDisplayName");
            this.dglangs.Columns.Add(dcol1);            

            DataGridComboBoxColumn dcol2 = new DataGridComboBoxColumn();
            dcol2.CanUserSort = false;
            dcol2.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource("__SYS_0877"/*타입*/) , 200 ,15);
            // The combo writes the chosen item's Value into the row's FontType on every selection
            // change, not only when the cell commits; exceptions thrown by the setter surface as
            // validation errors.
            var bindingSelectedValue = new Binding("FontType");
            bindingSelectedValue.Mode = BindingMode.TwoWay;
            bindingSelectedValue.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bindingSelectedValue.ValidatesOnExceptions = true;
            bindingSelectedValue.NotifyOnValidationError = true;
            dcol2.SelectedValueBinding = bindingSelectedValue;
            // Items show Name and store Value, which is the ToTrimLower form. Every row FontType
            // below also goes through ToTrimLower, so a row's font compares equal to an item Value
            // and shows as selected.
            dcol2.SelectedValuePath = "Value";
            dcol2.DisplayMemberPath = "Name";
            ObservableCollection<FontName> fonts = new ObservableCollection<FontName>();
            if (reffontnames != null)
            {
                if (reffontnames.Count != 0)
                {
                    foreach (var fons in reffontnames)
                        fonts.Add(new FontName(fons, fons.ToTrimLower()));
                }
            }
            dcol2.ItemsSource = fonts ;
            dglangs.Columns.Add(dcol2);            

            if (LanguageName == null)
            {   
                Title = iasm.Module.GetAppResource("__SYS_1972");
                // With reference languages, a global language is offered only if it is missing
                // from langsinfos and its LanguageCode appears in reflangsinfos. Example: with
                // three global languages, one already in langsinfos and one of the other two
                // listed in reflangsinfos, exactly one row results.
                if (reflangsinfos != null && reflangsinfos.Count != 0)
                {
                    foreach (var addlang in LanguageFunc.VectorLanguageInfos)
                    {
                        if (!langsinfos.Exists(Data => Data.Lang == addlang.LanguageName))
                        {
                            
                            if (reflangsinfos.Exists(Data => Data.LangCode == addlang.LanguageCode))
                            {
                                LanguageInfo langf = reflangsinfos.Find(Data => Data.LangCode == addlang.LanguageCode);
                                string fonttype = addlang.FontType;
                                // The reference entry's FontName wins when it is non-empty;
                                // otherwise the language's default FontType is used.
                                if (!langf.FontName.IsNullOrEmpty()) fonttype = langf.FontName;
                                Datainfos.Add(new Datainfo
                                {
                                    LanguageDisplayName = addlang.LanguageDisplayName,
                                    LanguageName = addlang.LanguageName,
                                    FontType = fonttype.ToTrimLower()
                                }); 
                            }
                            
                        }
                    }
                }
                else
                {
                    // Without reference languages, every global language not already in langsinfos
                    // is offered with its default font.
                    foreach (var addlang in LanguageFunc.VectorLanguageInfos)
                    {
                        if (!langsinfos.Exists(Data => Data.Lang == addlang.LanguageName))
                        {
                            
                            Datainfos.Add(new Datainfo
                            {
                                LanguageDisplayName = addlang.LanguageDisplayName,
                                LanguageName = addlang.LanguageName,
                                FontType = addlang.FontType.ToTrimLower()
                            }); 
                        }
                    }
                }
                
            }
            else
            {
                 // Edit mode looks the language up by name, with both sides passed through
                 // ToTrimLower. If no global entry matches, no row is added and the grid stays
                 // empty. The row keeps the caller's Lang and FontName.
                 Title = iasm.Module.GetAppResource("__SYS_1973"/*언어 폰트 수정*/);
                LanguageFunc.LanguageInfomation AddLang = LanguageFunc.VectorLanguageInfos.Find(data => data.LanguageName.ToTrimLower() == LanguageName.Lang.ToTrimLower() );
                if (AddLang != null)
                {
                    Datainfos.Add(new Datainfo
                    {
                        LanguageDisplayName = AddLang.LanguageDisplayName,
                        LanguageName = LanguageName.Lang,
                        FontType = LanguageName.FontName.ToTrimLower()
                    });
                }
                
                
            }

            // Preselects the first row so OK works without a click. On an empty grid nothing is
            // selected, so OK shows the no-selection message.
            dglangs.ItemsSource= Datainfos;
            dglangs.SelectedIndex = 0;
        }

        /// <summary>
        /// Combo item: Name is what the list shows, Value is what the binding stores in FontType.
        /// </summary>
        class FontName:ExtendBindingClass
        {
            public FontName(string m_name ,string m_value )
            {
                Name =m_name;
                Value = m_value;
                
            }
            private string _Name;
            public string Name
            {
                get { return _Name; }
                set
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }

            private string _Value;
            public string Value
            {
                get { return _Value; }
                set
                {
                    _Value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// One grid row. All three properties start as empty strings and raise change
        /// notifications, so the grid and combo stay in step.
        /// </summary>
        public class Datainfo : ExtendBindingClass
        {
            public Datainfo()
            {

            }
            private string _LanguageName ="";
            public string LanguageName
            {
                get { return _LanguageName; }
                set
                {
                    _LanguageName = value;
                    OnPropertyChanged("LanguageName");

                }
            }

            private string _LanguageDisplayName ="";
            public string LanguageDisplayName
            {
                get { return _LanguageDisplayName; }
                set
                {
                    _LanguageDisplayName = value;
                    OnPropertyChanged("LanguageDisplayName");
                }
            }

            private string _FontType ="";
            public string FontType
            {
                get { return _FontType; }
                set
                {
                    _FontType = value;

                    OnPropertyChanged("FontType");
                }
            }
        }

        /// <summary>
        /// The selected row, or null when nothing is selected or the selected item is not a
        /// Datainfo.
        /// </summary>
        public  Datainfo GetDatainfo
        {
            get
            {
                if (dglangs.SelectedItem != null)
                    return dglangs.SelectedItem as Datainfo;
                else
                    return null;
            }
        }


        #region DataTemplate

        /// <summary>
        /// Header template: a centered TextBlock of fixed size. Load passes widths 160 and 200 and
        /// a height of 15.
        /// </summary>
        private DataTemplate CreateHeader(string Name,double HeaderWidth,double HeaderHeight)
        {
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory tt = new FrameworkElementFactory(typeof(TextBlock));
            tt.SetValue(TextBlock.TextProperty, Name);
            tt.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            tt.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            tt.SetValue(TextBlock.HeightProperty, (double)HeaderHeight);
            tt.SetValue(TextBlock.WidthProperty, (double)HeaderWidth);
            tt.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            tt.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            dt.VisualTree = tt;
            return dt;
        }

        /// <summary>
        /// Cell template: a left-aligned TextBlock whose Text binds to the row property named by
        /// BindingName.
        /// </summary>
        private DataTemplate CreateTextBlock(string BindingName)
        {
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory tt = new FrameworkElementFactory(typeof(TextBlock));
            tt.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            tt.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Left);
            tt.SetValue(TextBlock.PaddingProperty, new Thickness(5 , 3 , 0 , 3 ));
            tt.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
             tt.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            dt.VisualTree = tt;
            return dt;
        }
        #endregion



        #region Event
        private void dglangs_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Ignores double-clicks that arrive before the window has loaded.
            if (!IsLoaded) return;
            if (dglangs.SelectedItem != null)
            {
                // A double-click on a selected row confirms the same way OK does.
                DialogResult = true;
                Close();
            }
        }
        #endregion Event

        #region Button
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // OK needs a selected row; otherwise a message is shown and the dialog stays open.
            if (dglangs.SelectedItem != null)
            {
                DialogResult = true;
                Close();
                
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1994"/*선택된 항목이 없습니다.*/));
            }


        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Cancel closes with DialogResult false. Font changes made in the combo stay in the
            // Datainfos rows.
            DialogResult = false;
            Close();
        }
        #endregion
    }
}
