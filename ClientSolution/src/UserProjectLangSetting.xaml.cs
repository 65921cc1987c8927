/*
 * A WPF user control that edits a project's language and font settings in four grids: vector font
 * table languages, input-method fonts, bitmap font table languages, and a bitmap font list. The
 * constructor builds each grid's columns and binds it to an ObservableCollection of row objects.
 * Load then stores the ResourceTableSetting and ProjectData, fills those collections from the
 * setting's lists, and wires the default-language selectors and device-language toggles. Adds and
 * deletes change the stored list in Data and the matching row collection together, and each row
 * keeps a LanguageInfo in its Tag to link back to the stored entry. The SET_PROJECT_LANG_ methods
 * apply reference-file entries to group layouts and per-list item limits.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using LibrarySolution;
using static LibrarySolution.LanguageFunc;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class UserProjectLangSetting : UserControl
    {
        /// <summary>
        /// The main window, read once when the control is created; its FontMap is indexed by font
        /// name to get the file path used for vector font additions and for file sizes.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        #region 전역변수
        #region 타입
        /// <summary>
        /// Row model for the vector table, bitmap font table and bitmap font list grids. Both
        /// properties raise change notifications, so an edit made in place updates the bound
        /// TextBlock cells. Tag holds the LanguageInfo the row stands for; deletes use it to find
        /// that entry in the stored list, and the bitmap edits compare against it.
        /// </summary>
        public class Datainfo : ExtendBindingClass
        {
            public string LanguageDisplayName { get { return _LanguageDisplayName; } set { _LanguageDisplayName = value; OnPropertyChanged("LanguageDisplayName"); } }
            public string FontType { get { return _FontType; } set { _FontType = value; OnPropertyChanged("FontType"); } }
            string _LanguageDisplayName = "";
            string _FontType = "";

            /// <summary>
            /// TransDatainfo assigns the object taken from the Data list itself, so Remove(Tag) and
            /// IndexOf(Tag) reach the stored entry.
            /// </summary>
            public LanguageInfo Tag = null;
        }

        /// <summary>
        /// Row model for the input-method font grid. It is like Datainfo but adds FileSize, which
        /// holds a formatted byte count of the font file, or "None" when FontMap has no entry for
        /// the font.
        /// </summary>
        public class DatainfoDisplay : ExtendBindingClass
        {
            public string LanguageDisplayName { get { return _LanguageDisplayName; } set { _LanguageDisplayName = value; OnPropertyChanged("LanguageDisplayName"); } }
            public string FontType { get { return _FontType; } set { _FontType = value; OnPropertyChanged("FontType"); } }
            public string FileSize { get { return _FileSize; } set { _FileSize = value; OnPropertyChanged("FileSize"); } }
            string _LanguageDisplayName = "";
            string _FontType = "";
            string _FileSize = "";

            public LanguageInfo Tag = null;
        }
        /// <summary>
        /// Chooses the display-name lookup for a language (vector or bitmap) and, in
        /// LangDisplayListNameValue, which stored list is read. Rows of the bitmap font list are
        /// also built with BitmapFontTable.
        /// </summary>
        private enum TableTypes
        {
            VectorTable,
            BitmapFontTable
        }
        #endregion
        #endregion

        /// <summary>
        /// Both stay null until Load runs, and the button and grid handlers read them, so Load must
        /// come before any user action.
        /// </summary>
        LibrarySolution.ProjectData Pdata;
        LibrarySolution.ResourceTableSetting Data;
        /// <summary>
        /// One-shot flag. While it is true, the next DefaultLanguage EventTextChanged only clears
        /// it, so rebuilding the selector after an add or edit neither writes the index back nor
        /// calls RefreshLanguageDefault.
        /// </summary>
        bool isForceDefaultRefresh = false;
        /// <summary>
        /// Columns, templates and event hookups are set here once; the grids stay bound to the same
        /// collections, and Load only refills them.
        /// </summary>
        public UserProjectLangSetting()
        {
            InitializeComponent();
            LangTableInit();
            LangDisplayInit();
            BitmapFontTableinit();
            BitmapFontListinit();
        }
        /// <summary>
        /// Can be called again for another setting. Each collection is emptied and rebuilt so that
        /// row i of a grid matches entry i of its stored list. The add buttons are then enabled or
        /// disabled against their limits, and the selector and toggle handlers are assigned as
        /// fresh lambdas that read the new Data.
        /// </summary>
        public void Load(LibrarySolution.ResourceTableSetting m_Data, LibrarySolution.ProjectData m_Pdata)
        {
            Data = m_Data;
            Pdata = m_Pdata;

            if (VectorInfos.Count != 0) VectorInfos.Clear();
            if (DatainfoDisplays.Count != 0) DatainfoDisplays.Clear();
            if (Data_BitmapFontTable.Count != 0) Data_BitmapFontTable.Clear();
            if (Data_BitmapFontList.Count != 0) Data_BitmapFontList.Clear();

            // The bitmap table and the bitmap font list both use the TableTypes.BitmapFontTable
            // display-name lookup.
            for (int i = 0; i < Data.VectorFontTableLangInfos.Count; i++) VectorInfos.Add(TransDatainfo(i, Data.VectorFontTableLangInfos[i], TableTypes.VectorTable));
            for (int i = 0; i < Data.LangDisplayInputFont.Count; i++) DatainfoDisplays.Add(TransDatainfoDisplay(i, Data.LangDisplayInputFont[i]));
            for (int i = 0; i < Data.BitmapFontTableLangs.Count; i++) Data_BitmapFontTable.Add(TransDatainfo(i, Data.BitmapFontTableLangs[i], TableTypes.BitmapFontTable));
            for (int i = 0; i < Data.BitmapFontList.Count; i++) Data_BitmapFontList.Add(TransDatainfo(i, Data.BitmapFontList[i], TableTypes.BitmapFontTable));
            // Run after filling, so a setting that already holds as many entries as its limit
            // starts with the add button disabled.
            MaxAdditemCheck_VectorTable();
            MaxAdditemCheck_Display();
            MaxAdditemCheck_BitmapfontTable();
            MaxAdditemCheck_BitmapfontList();

            // Each selector item's value is the language's position in VectorFontTableLangInfos,
            // so DefaultLanguageIndex is a list position, not a language code.
            DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
            // Any text change that arrives while IsLoaded is false is ignored and leaves Data
            // unchanged.
            DefaultLanguage.EventTextChanged = (e) =>
            {
                if (this.IsLoaded == false) return;
                if (isForceDefaultRefresh == true) isForceDefaultRefresh = false;
                else
                {
                    // For example, choosing the item at position 2 gives Text "2"; the index
                    // becomes 2, and RefreshLanguageDefault is called with the main window.
                    Data.DefaultLanguageIndex = e.Text.ToInteger();
                    RefreshFunc.RefreshLanguageDefault(main);
                }
            };
            // The selector text is the index as a string, for example "0" for the first entry.
            DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
            // The bitmap table selector follows the same pattern with its own flag, but a user
            // change only stores BitmapFontDefaultLanguageIndex and triggers no refresh.
            BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
            BitmapfontTableDefaultlanguge.EventTextChanged = (e) =>
            {
                if (this.IsLoaded == false) return;
                if (isForceDefaultRefresh_BitmapfontTable == true) isForceDefaultRefresh_BitmapfontTable = false;
                else Data.BitmapFontDefaultLanguageIndex = e.Text.ToInteger();
            };
            BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultLanguageIndex.ToString();
            // Turning device language on enables the LangDevice address editor. Turning it off
            // only disables the editor and leaves Data.LangDevice as it was.
            UseDeviceLang.EventTextChanged = (e) =>
            {
                Data.UseDeviceLang = LangDevice.IsEnabled = e.Text.ToBool();
                if (Data.UseDeviceLang)
                {
                    // On first use an address is created with AddressType None, so the editor has
                    // an object to load.
                    if (Data.LangDevice == null)
                    {
                        Data.LangDevice = new LibrarySolution.AddressData();
                        Data.LangDevice.AddressType = LibrarySolution.AddressTargetType.None;
                    }
                    // The editor is limited to the IO, Local, DataCode and Script device areas.
                    LangDevice.Load(Pdata, Data.LangDevice, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.IO, LibrarySolution.DeviceCodeArea.Local, LibrarySolution.DeviceCodeArea.DataCode, LibrarySolution.DeviceCodeArea.Script });
                }
            };
            UseDeviceLang.Title = Data.UseDeviceLang.ToString();

            // Same behaviour as UseDeviceLang, applied to the bitmap font table's address and its
            // editor.
            UseBitmapFontDeviceLang.EventTextChanged = (e) =>
            {
                Data.UseBitmapFontDeviceLang = BitmapFontLangDevice.IsEnabled = e.Text.ToBool();
                if (Data.UseBitmapFontDeviceLang)
                {
                    if(Data.BitmapFontLangDevice == null)
                    {
                        Data.BitmapFontLangDevice = new LibrarySolution.AddressData();
                        Data.BitmapFontLangDevice.AddressType = LibrarySolution.AddressTargetType.None;
                    }
                    BitmapFontLangDevice.Load(Pdata, Data.BitmapFontLangDevice, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.IO, LibrarySolution.DeviceCodeArea.Local, LibrarySolution.DeviceCodeArea.DataCode, LibrarySolution.DeviceCodeArea.Script });
                }
            };
            UseBitmapFontDeviceLang.Title = Data.UseBitmapFontDeviceLang.ToString();
        }


        #region 언어(벡터 폰트)
        /// <summary>
        /// Rows of the vector table grid, kept in the same order as Data.VectorFontTableLangInfos.
        /// </summary>
        ObservableCollection<Datainfo> VectorInfos = new ObservableCollection<Datainfo>();
        /// <summary>
        /// Two template columns, language display name and font name, with header texts from the
        /// app resources. The default selector relies on the row order matching the stored list.
        /// </summary>
        void LangTableInit()
        {
            DataGridTemplateColumn col1 = new DataGridTemplateColumn();
            col1.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0580"/*언어*/), 150);
            col1.CellTemplate = CreateTextBlock("LanguageDisplayName");
            dglangtableselect.Columns.Add(col1);

            DataGridTemplateColumn col2 = new DataGridTemplateColumn();
            col2.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0581"/*폰트명*/), 160);
            col2.CellTemplate = CreateTextBlock("FontType");
            dglangtableselect.Columns.Add(col2);

            // Leaves room for the one-based row numbers that LoadingRow sets.
            dglangtableselect.RowHeaderWidth = 25;
            dglangtableselect.LoadingRow += dglangtableselect_LoadingRow;
            dglangtableselect.ItemsSource = VectorInfos;
            dglangtableselect.MouseDoubleClick += dglangtableselect_MouseDoubleClick;
            dglangtableselect.PreviewKeyUp += dglangtableselect_PreviewKeyUp;
        }

        /// <summary>
        /// The row header shows the one-based position, so the first row (index 0) shows "1".
        /// </summary>
        private void dglangtableselect_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            var index = e.Row.GetIndex() + 1;
            e.Row.Header = index.ToString();

        }
        /// <summary>
        /// Edits the double-clicked vector table row through FrmLanguageSetting. The dialog gets
        /// the reference language list, the target's vector font names, the current stored list and
        /// the selected entry.
        /// </summary>
        private void dglangtableselect_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Skips double-clicks whose original source DataGridFunc.isMouseClickCheck rejects.
            if (DataGridFunc.isMouseClickCheck(e.OriginalSource) == false) return;


            Datainfo ret = (sender as DataGrid).SelectedItem as Datainfo;
            if (ret != null)
            {
                FrmLanguageSetting dlg = new FrmLanguageSetting();
                dlg.Owner = Window.GetWindow(this);
                dlg.reflangsinfos = VectorTableRefLangsCreate(ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_TYPES);
                dlg.reffontnames = Pdata.TargetMachine.ReferenceComm.VectorFonts;
                dlg.Load(Data.VectorFontTableLangInfos, ret.Tag);
                if (dlg.ShowDialog() == true)
                {
                    // The new entry holds only the upper-cased font name and the language name
                    // from the dialog. The row is updated from it before the stored list is
                    // searched.
                    LanguageInfo languageInfo = new LanguageInfo();
                    languageInfo.FontName = dlg.GetDatainfo.FontType.ToUpper();
                    languageInfo.Lang = dlg.GetDatainfo.LanguageName;
                    RefreshDatainfo(ret, languageInfo);
                    // The first stored entry whose Lang equals the chosen language is replaced.
                    // The selector is then rebuilt with the force flag set, so the reassigned Text
                    // is not written back.
                    for (int i = 0; i < Data.VectorFontTableLangInfos.Count; i++)
                    {
                        if (Data.VectorFontTableLangInfos[i].Lang == languageInfo.Lang)
                        {
                            {
                                ret.Tag = Data.VectorFontTableLangInfos[i] = languageInfo;
                                isForceDefaultRefresh = true;
                                DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
                                DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
                                break;
                            }
                        }
                    }
                }

            }
            // Left unhandled so the event keeps routing.
            e.Handled = false;
        }

        /// <summary>
        /// Updates the bound row in place; the property setters notify the grid, so no collection
        /// change is needed.
        /// </summary>
        void RefreshDatainfo(Datainfo ret, LanguageInfo languageInfo)
        {
            ret.FontType = languageInfo.FontName;
            ret.LanguageDisplayName = LanguageFunc.FindLanguageVectorDisplayName(languageInfo.Lang);
            ret.Tag = languageInfo;
        }

        List<LanguageInfo> VectorTableRefLangsCreate(NameValue key)
        {
            List<LanguageInfo> ret = new List<LanguageInfo>();

            var keylist = LibrarySolution.ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, LibrarySolution.RefProjectList.RefProDataLanguageVectorTable);
            if (keylist.Count != 0)
            {
                var keys = LibrarySolution.ReferenceFileFunc.GetRefInfo(keylist, key);
                if (keys != null)
                {
                    for (int i = 0; i < keys.ValueArray2.Count; i++)
                    {
                        var tmp = keys.ValueArray2[i].Split('@');
                        if (tmp.Length == 2)
                        {
                            if (!tmp[0].IsNullOrEmpty() && !tmp[1].IsNullOrEmpty())
                            {
                                if (tmp[0].isNumber())
                                    ret.Add(new LanguageInfo()
                                    {
                                        LangCode = tmp[0].ToInteger(),
                                        FontName = tmp[1],
                                    });
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Adds a vector table language. When FontFunc.VectorFontNewAdd returns null, an error
        /// message is shown and nothing is added.
        /// </summary>
        private void btnadd_Click(object sender, MouseButtonEventArgs e)
        {
            FrmLanguageSetting dlg = new FrmLanguageSetting();
            dlg.Owner = Window.GetWindow(this);
            dlg.reflangsinfos = VectorTableRefLangsCreate(ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_TYPES);
            dlg.reffontnames = Pdata.TargetMachine.ReferenceComm.VectorFonts;
            dlg.Load(Data.VectorFontTableLangInfos, null);

            if (dlg.ShowDialog() == true)
            {
                LanguageInfo mod = FontFunc.VectorFontNewAdd(main.FontMap, dlg.GetDatainfo.FontType, dlg.GetDatainfo.LanguageName);
                if (mod != null)
                {
                    Data.VectorFontTableLangInfos.Add(mod);
                    // The new entry is last, so its row is appended at the same position.
                    int num = Data.VectorFontTableLangInfos.Count - 1;
                    VectorInfos.Add(TransDatainfo(num, Data.VectorFontTableLangInfos[num], TableTypes.VectorTable));

                    MaxAdditemCheck_VectorTable();
                    // The force flag is set before the selector is rebuilt, so reassigning Text
                    // keeps the current default index.
                    isForceDefaultRefresh = true;
                    DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
                    DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
                }
                else
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0582"/*선택한 폰트가 존재 하지 않습니니다.*/), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }

            }
        }
        /// <summary>
        /// Turns a stored LanguageInfo into a grid row, choosing the vector or bitmap display-name
        /// lookup by Type. The row's Tag is the stored object itself.
        /// </summary>
        Datainfo TransDatainfo(int p, LanguageInfo languageInfo, TableTypes Type)
        {
            Datainfo ret = new Datainfo();
            ret.FontType = languageInfo.FontName;
            switch (Type)
            {
                case TableTypes.VectorTable: ret.LanguageDisplayName = LanguageFunc.FindLanguageVectorDisplayName(languageInfo.Lang); break;
                case TableTypes.BitmapFontTable: ret.LanguageDisplayName = LanguageFunc.FindLanguageBitmapDisplayName(languageInfo.Lang); break;
            }

            ret.Tag = languageInfo;
            return ret;
        }
        /// <summary>
        /// The button and the Delete key both lead to DatainfoDelete, which asks for confirmation
        /// first.
        /// </summary>
        private void btndelete_Click(object sender, MouseButtonEventArgs e)
        {
            if (dglangtableselect.SelectedItem != null)
                DatainfoDelete();
        }
        private void dglangtableselect_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
                DatainfoDelete();
        }
        void DatainfoDelete()
        {
            if (dglangtableselect.SelectedItem == null) return;

            // Nothing changes unless the user answers Yes.
            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559")/*삭제 하시겠습니까?*/, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Datainfo ret = dglangtableselect.SelectedItem as Datainfo;
                var index = Data.VectorFontTableLangInfos.IndexOf(ret.Tag);
                // The default is tracked by position, so the comparison must be made before
                // removal while IndexOf still finds the entry. Removing an earlier row shifts
                // later rows down, so DefaultLanguageIndex is shifted down with them.
                bool IsChangeDefaultLanguage = Data.DefaultLanguageIndex == index;
                Data.VectorFontTableLangInfos.Remove(ret.Tag);
                VectorInfos.Remove(ret);

                MaxAdditemCheck_VectorTable();
                DefaultLanguage.ListData = LangDisplayListNameValue(TableTypes.VectorTable);
                // No force flag is set here, unlike after an add, so the handler does not skip a
                // change event caused by this Text. When the default row itself was removed, the
                // selector is set to position 0.
                if (IsChangeDefaultLanguage) DefaultLanguage.Text = "0";
                else if (index >= 0 && index < Data.DefaultLanguageIndex)
                {
                    // For example, with default 3 and row 1 deleted, the old entry 3 is now at
                    // position 2, so the index becomes 2. Deleting a row after the default leaves
                    // the index unchanged.
                    Data.DefaultLanguageIndex--;
                    DefaultLanguage.Text = Data.DefaultLanguageIndex.ToString();
                }
            }

        }

        /// <summary>
        /// Builds the default-language selector items for one table. Each item's name is the
        /// display name and font name joined by '-', and its value is the list position. A second
        /// entry with display name "English" and font "ARIAL" gives "English-ARIAL" with value 1.
        /// An empty table gives an empty list.
        /// </summary>
        List<NameValue> LangDisplayListNameValue(TableTypes Type)
        {
            List<NameValue> ret = new List<NameValue>();
            List<LanguageInfo> langlist = new List<LanguageInfo>();
            if (Type == TableTypes.BitmapFontTable) langlist = Data.BitmapFontTableLangs;
            else if (Type == TableTypes.VectorTable) langlist = Data.VectorFontTableLangInfos;

            for (int i = 0; i < langlist.Count; i++)
            {
                var lang = langlist[i];
                string name = "";
                switch (Type)
                {
                    case TableTypes.VectorTable: name = LanguageFunc.FindLanguageVectorDisplayName(lang.Lang); break;
                    case TableTypes.BitmapFontTable: name = LanguageFunc.FindLanguageBitmapDisplayName(lang.Lang); break;
                }

                ret.Add(new NameValue(name + "-" + lang.FontName, i));
            }
            return ret;
        }
        #endregion

        #region 언어(입력기의 폰트)
        /// <summary>
        /// Rows of the input-method font grid, in the order of Data.LangDisplayInputFont. This grid
        /// has no default selector and no row numbers.
        /// </summary>
        ObservableCollection<DatainfoDisplay> DatainfoDisplays = new ObservableCollection<DatainfoDisplay>();

        void LangDisplayInit( )
        {

            DataGridTemplateColumn col1 = new DataGridTemplateColumn();
            col1.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0580"/*언어*/), 120);
            col1.CellTemplate = CreateTextBlock("LanguageDisplayName");
            dglangdisplay.Columns.Add(col1);

            DataGridTemplateColumn col2 = new DataGridTemplateColumn();
            col2.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0581"/*폰트명*/), 120);
            col2.CellTemplate = CreateTextBlock("FontType");
            dglangdisplay.Columns.Add(col2);

            DataGridTemplateColumn col3 = new DataGridTemplateColumn();
            col3.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0567"/*크기*/), 70);
            col3.CellTemplate = CreateTextBlock("FileSize");
            dglangdisplay.Columns.Add(col3);

            dglangdisplay.ItemsSource = DatainfoDisplays;
            dglangdisplay.MouseDoubleClick += dglangdisplay_MouseDoubleClick;
            dglangdisplay.PreviewKeyUp += dglangdisplay_PreviewKeyUp;
        }

        /// <summary>
        /// Adds an input-method font the same way as btnadd_Click, but with the
        /// PROJECT_LANG_VECTORIME_TYPES reference key and the LangDisplayInputFont list.
        /// </summary>
        private void btnadddisplay_Click(object sender, MouseButtonEventArgs e)
        {
            FrmLanguageSetting dlg = new FrmLanguageSetting();
            dlg.Owner = Window.GetWindow(this);
            dlg.reflangsinfos = VectorTableRefLangsCreate(ReferenceFileFunc.PROJECT_LANG_VECTORIME_TYPES);
            dlg.reffontnames = Pdata.TargetMachine.ReferenceComm.VectorFonts;
            dlg.Load(Data.LangDisplayInputFont, null);
            if (dlg.ShowDialog() == true)
            {

                LanguageInfo mod = FontFunc.VectorFontNewAdd(main.FontMap, dlg.GetDatainfo.FontType, dlg.GetDatainfo.LanguageName);
                if(mod != null)
                {
                    Data.LangDisplayInputFont.Add(mod);
                    // The row gets the same object that was added, so a later delete through its
                    // Tag removes that entry.
                    DatainfoDisplays.Add(TransDatainfoDisplay(Data.LangDisplayInputFont.Count - 1, mod));

                    MaxAdditemCheck_Display();
                }
                else
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0582"/*선택한 폰트가 존재 하지 않습니니다.*/), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }

            }
        }

        /// <summary>
        /// Builds an input-method row. The display name comes from the first VectorLanguageInfos
        /// entry whose LanguageName equals the stored Lang; with no match it stays "". FileSize is
        /// the formatted size of the file FontMap gives for the font name, or "None" when the name
        /// is not a key.
        /// </summary>
        DatainfoDisplay TransDatainfoDisplay(int p, LanguageInfo languageInfo)
        {
            DatainfoDisplay ret = new DatainfoDisplay();
            ret.FontType = languageInfo.FontName;
            foreach (var lang in LanguageFunc.VectorLanguageInfos)
            {
                if (lang.LanguageName == languageInfo.Lang)
                {
                    ret.LanguageDisplayName = lang.LanguageDisplayName;
                    break;
                }
            }
            if (main.FontMap.Keys.Contains<string>(languageInfo.FontName))
            {
                var path = main.FontMap[languageInfo.FontName];
                ret.FileSize = sydetro.iasm.Convert.FormatByte(File.GetFileSize(path));
            }
            else
            {
                ret.FileSize = "None";
            }

            ret.Tag = languageInfo;
            return ret;
        }
        private void btndeletedisplay_Click(object sender, MouseButtonEventArgs e)
        {
            DatainfoDeleteDisplay();
        }


        private void dglangdisplay_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
                DatainfoDeleteDisplay();
        }
        /// <summary>
        /// Removes the selected input-method font after a Yes answer. No default index depends on
        /// this list, so nothing else is adjusted.
        /// </summary>
        void DatainfoDeleteDisplay()
        {
            if (dglangdisplay.SelectedItem != null)
            {
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559")/*삭제 하시겠습니까?*/, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    DatainfoDisplay ret = dglangdisplay.SelectedItem as DatainfoDisplay;
                    Data.LangDisplayInputFont.Remove(ret.Tag);
                    DatainfoDisplays.Remove(ret);

                    MaxAdditemCheck_Display();
                }
            }
        }
        /// <summary>
        /// Follows the same edit flow as the vector table, without a default selector to refresh.
        /// The stored entry replaced is the first one with the chosen language.
        /// </summary>
        private void dglangdisplay_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataGridFunc.isMouseClickCheck(e.OriginalSource) == false) return;

            DatainfoDisplay ret = (sender as DataGrid).SelectedItem as DatainfoDisplay;
            if (ret != null)
            {
                FrmLanguageSetting dlg = new FrmLanguageSetting();
                dlg.Owner = Window.GetWindow(this);
                dlg.reflangsinfos = VectorTableRefLangsCreate(ReferenceFileFunc.PROJECT_LANG_VECTORIME_TYPES);
                dlg.reffontnames = Pdata.TargetMachine.ReferenceComm.VectorFonts;
                dlg.Load(Data.LangDisplayInputFont, ret.Tag);
                if (dlg.ShowDialog() == true)
                {
                    LanguageInfo languageInfo = new LanguageInfo();
                    languageInfo.FontName = dlg.GetDatainfo.FontType.ToUpper();
                    languageInfo.Lang = dlg.GetDatainfo.LanguageName;
                    RefreshDatainfoDisplay(ret, languageInfo);
                    for (int i = 0; i < Data.LangDisplayInputFont.Count; i++)
                    {
                        if (Data.LangDisplayInputFont[i].Lang == languageInfo.Lang)
                        {
                            ret.Tag = Data.LangDisplayInputFont[i] = languageInfo;
                            break;
                        }
                    }
                }
            }
            e.Handled = false;
        }

        /// <summary>
        /// Applies the same lookups as TransDatainfoDisplay to an existing row, so the grid updates
        /// through property notifications.
        /// </summary>
        void RefreshDatainfoDisplay(DatainfoDisplay ret, LanguageInfo languageInfo)
        {
            ret.FontType = languageInfo.FontName;
            foreach (var lang in LanguageFunc.VectorLanguageInfos)
            {
                if (lang.LanguageName == languageInfo.Lang)
                {
                    ret.LanguageDisplayName = lang.LanguageDisplayName;
                    break;
                }
            }
            if (main.FontMap.Keys.Contains<string>(languageInfo.FontName))
            {
                var path = main.FontMap[languageInfo.FontName];
                ret.FileSize = sydetro.iasm.Convert.FormatByte(File.GetFileSize(path));
            }
            else
            {
                ret.FileSize = "None";
            }
            ret.Tag = languageInfo;
        }
        #endregion


        #region 언어(비트맵 폰트)
        /// <summary>
        /// Builds a cell template whose TextBlock is bound to the named property of the row item,
        /// left-aligned, with a padding of 5 on every side. All four grids use it for each of their
        /// columns.
        /// </summary>
        DataTemplate CreateTextBlock(string BindingName)
        {
            DataTemplate ret = new DataTemplate();
            FrameworkElementFactory fac = new FrameworkElementFactory(typeof(TextBlock));
            fac.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            fac.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Left);
            fac.SetValue(TextBlock.PaddingProperty, new Thickness(5, 5, 5, 5));
            fac.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            fac.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            ret.VisualTree = fac;
            return ret;
        }

        /// <summary>
        /// Uses the same column layout as the vector table, bound to Data_BitmapFontTable and with
        /// one-based row numbers.
        /// </summary>
        private void BitmapFontTableinit()
        {
            DataGridTemplateColumn col1 = new DataGridTemplateColumn();
            col1.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0580"/*언어*/), 150);
            col1.CellTemplate = CreateTextBlock("LanguageDisplayName");
            dgBitmapfontTable.Columns.Add(col1);

            DataGridTemplateColumn col2 = new DataGridTemplateColumn();
            col2.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0581"/*폰트명*/), 160);
            col2.CellTemplate = CreateTextBlock("FontType");
            dgBitmapfontTable.Columns.Add(col2);

            dgBitmapfontTable.LoadingRow += dgBitmapfontTable_LoadingRow;
            dgBitmapfontTable.RowHeaderWidth = 25;
            dgBitmapfontTable.ItemsSource = Data_BitmapFontTable;
            dgBitmapfontTable.MouseDoubleClick += dgBitmapfontTable_MouseDoubleClick;
            dgBitmapfontTable.PreviewKeyUp += dgBitmapfontTable_PreviewKeyUp;
        }
        ObservableCollection<Datainfo> Data_BitmapFontTable = new ObservableCollection<Datainfo>();

        private void dgBitmapfontTable_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            var index = e.Row.GetIndex() + 1;
            e.Row.Header = index.ToString();
        }

        /// <summary>
        /// Adds a bitmap table language chosen in FrmBitmapFontSelect. The dialog gets the project,
        /// the current list and no selected entry.
        /// </summary>
        private void btnBitmapfontTableAdd_Click(object sender, MouseButtonEventArgs e)
        {
            FrmBitmapFontSelect dlg = new FrmBitmapFontSelect();
            dlg.Owner = Window.GetWindow(this);
            dlg.Load(Pdata, Data.BitmapFontTableLangs, null, false);
            
            if (dlg.ShowDialog() == true)
            {
                LanguageInfo mod = new LanguageInfo();
                mod.FontName = dlg.FontName;
                mod.Lang = dlg.Lang;
                mod.LangCode = dlg.LangCode;
                // The font file name is the upper-cased file name of the resource path that
                // FontFunc.GetResourceFontFilePath returns for the font and language in
                // PROJECTDEFINE.BitmapFontInfo.
                mod.FontFileName = File.GetFileName(LibrarySolution.FontFunc.GetResourceFontFilePath(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, mod.FontName, mod.Lang)).ToUpper();
                Data.BitmapFontTableLangs.Add(mod);
                // The new entry is last, so its row is appended at the matching position.
                var num = Data.BitmapFontTableLangs.Count - 1;
                Data_BitmapFontTable.Add(TransDatainfo(num, Data.BitmapFontTableLangs[num], TableTypes.BitmapFontTable));

                MaxAdditemCheck_BitmapfontTable();
                // As in the vector table, the flag stops the selector rebuild from changing
                // BitmapFontDefaultLanguageIndex.
                isForceDefaultRefresh_BitmapfontTable = true;
                BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
                BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultLanguageIndex.ToString();
            }
        }

        private void dgBitmapfontTable_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete) DatainfoDelete_BitmapFontTable();
        }

        private void btnBitmapfontTableDelete_Click(object sender, MouseButtonEventArgs e)
        {
            DatainfoDelete_BitmapFontTable();
        }
        /// <summary>
        /// Mirrors DatainfoDelete, but for the bitmap table and BitmapFontDefaultLanguageIndex.
        /// </summary>
        void DatainfoDelete_BitmapFontTable()
        {
            if (dgBitmapfontTable.SelectedItem == null) return;

            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559")/*삭제 하시겠습니까?*/, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Datainfo ret = dgBitmapfontTable.SelectedItem as Datainfo;
                // The position is read before removal. It is -1 when the row's Tag is not in the
                // list, and then neither branch below moves the default.
                var index = Data.BitmapFontTableLangs.IndexOf(ret.Tag);
                bool IsChangeDefaultLanguage = Data.BitmapFontDefaultLanguageIndex == index;
                Data.BitmapFontTableLangs.Remove(ret.Tag);
                Data_BitmapFontTable.Remove(ret);

                MaxAdditemCheck_BitmapfontTable();
                BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
                // For example, with default 2 and row 0 deleted, the default entry moves to
                // position 1 and the index becomes 1. Deleting row 2 instead sets the selector
                // text to "0".
                if (IsChangeDefaultLanguage) BitmapfontTableDefaultlanguge.Text = "0";
                else if (index >= 0 && index < Data.BitmapFontDefaultLanguageIndex)
                {
                    Data.BitmapFontDefaultLanguageIndex--;
                    BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultLanguageIndex.ToString();
                }
            }

        }

        /// <summary>
        /// Edits the double-clicked bitmap table row. The new entry gets the font name, language
        /// and code from the dialog, and a file name derived from the resource path as in the add
        /// handler.
        /// </summary>
        private void dgBitmapfontTable_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataGridFunc.isMouseClickCheck(e.OriginalSource) == false) return;


            Datainfo ret = (sender as DataGrid).SelectedItem as Datainfo;
            if (ret != null)
            {
                FrmBitmapFontSelect dlg = new FrmBitmapFontSelect();
                dlg.Owner = Window.GetWindow(this);
                dlg.Load(Pdata, Data.BitmapFontTableLangs, ret.Tag, false);
                if (dlg.ShowDialog() == true)
                {
                    LanguageInfo languageInfo = new LanguageInfo();
                    languageInfo.FontName = dlg.FontName;
                    languageInfo.Lang = dlg.Lang;
                    languageInfo.LangCode = dlg.LangCode;
                    languageInfo.FontFileName = File.GetFileName(LibrarySolution.FontFunc.GetResourceFontFilePath(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, languageInfo.FontName, languageInfo.Lang));
                    // The current Tag is kept because RefreshDatainfo_BitmapFontTable overwrites
                    // it before the list is searched.
                    var oldTag = ret.Tag;
                    RefreshDatainfo_BitmapFontTable(ret, languageInfo);
                    for (int i = 0; i < Data.BitmapFontTableLangs.Count; i++)
                    {
                        var lang = Data.BitmapFontTableLangs[i];
                        // The entry that the edited row refers to is replaced, as in the bitmap
                        // font list; the dialog may return another language.
                        if (lang == oldTag)
                        {
                            {
                                Data.BitmapFontTableLangs[i] = ret.Tag = languageInfo;
                                isForceDefaultRefresh_BitmapfontTable = true;
                                BitmapfontTableDefaultlanguge.ListData = LangDisplayListNameValue(TableTypes.BitmapFontTable);
                                BitmapfontTableDefaultlanguge.Text = Data.BitmapFontDefaultLanguageIndex.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            e.Handled = false;
        }

        void RefreshDatainfo_BitmapFontTable(Datainfo ret, LanguageInfo languageInfo)
        {
            ret.FontType = languageInfo.FontName;
            ret.LanguageDisplayName = LanguageFunc.FindLanguageBitmapDisplayName(languageInfo.Lang);
            ret.Tag = languageInfo;
        }
        #endregion
        #region 비트맵 폰트 리스트
        /// <summary>
        /// Rows of the bitmap font list grid, in the order of Data.BitmapFontList. This list has no
        /// default selector.
        /// </summary>
        ObservableCollection<Datainfo> Data_BitmapFontList = new ObservableCollection<Datainfo>();
        void BitmapFontListinit()
        {
            DataGridTemplateColumn col1 = new DataGridTemplateColumn();
            col1.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0580"/*언어*/), 150);
            col1.CellTemplate = CreateTextBlock("LanguageDisplayName");
            dgbtnBitmapfontlist.Columns.Add(col1);

            DataGridTemplateColumn col2 = new DataGridTemplateColumn();
            col2.HeaderTemplate = DataGridFunc.CreateHeader(Module.GetAppResource("__SYS_0581"/*폰트명*/), 160);
            col2.CellTemplate = CreateTextBlock("FontType");
            dgbtnBitmapfontlist.Columns.Add(col2);

            dgbtnBitmapfontlist.ItemsSource = Data_BitmapFontList;
            dgbtnBitmapfontlist.MouseDoubleClick += dgbtnBitmapfontlist_MouseDoubleClick;
            dgbtnBitmapfontlist.PreviewKeyUp += dgbtnBitmapfontlist_PreviewKeyUp;
        }

        private void dgbtnBitmapfontlist_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete) DatainfoDelete_Bitmapfontlist();
        }

        private void btnBitmapfontDelete_Click(object sender, MouseButtonEventArgs e)
        {
            DatainfoDelete_Bitmapfontlist();
        }
        /// <summary>
        /// The selected row is taken before the confirmation box, and its stored entry is removed
        /// through its Tag.
        /// </summary>
        void DatainfoDelete_Bitmapfontlist()
        {
            if (dgbtnBitmapfontlist.SelectedItem == null) return;

            Datainfo ret = dgbtnBitmapfontlist.SelectedItem as Datainfo;

            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559")/*삭제 하시겠습니까?*/, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Data.BitmapFontList.Remove(ret.Tag);
                Data_BitmapFontList.Remove(ret);
                MaxAdditemCheck_BitmapfontList();
                RefreshBitmapFontList(ret.Tag);
            }

        }

        /// <summary>
        /// Adds to the bitmap font list. Unlike the table add, the dialog's last argument is true
        /// and no FontFileName is set.
        /// </summary>
        private void btnBitmapfontAdd_Click(object sender, MouseButtonEventArgs e)
        {
            FrmBitmapFontSelect dlg = new FrmBitmapFontSelect();
            dlg.Owner = Window.GetWindow(this);
            dlg.Load(Pdata, Data.BitmapFontList, null, true);

            if (dlg.ShowDialog() == true)
            {
                LanguageInfo mod = new LanguageInfo();
                mod.FontName = dlg.FontName;
                mod.Lang = dlg.Lang;
                mod.LangCode = dlg.LangCode;
                // The stored list and the row collection grow together, so their positions stay
                // aligned.
                Data.BitmapFontList.Add(mod);
                var num = Data.BitmapFontList.Count - 1;
                Data_BitmapFontList.Add(TransDatainfo(num, Data.BitmapFontList[num], TableTypes.BitmapFontTable));

                MaxAdditemCheck_BitmapfontList();
                RefreshBitmapFontList(mod);
            }
        }

        /// <summary>
        /// Edits a bitmap font list row. The row is refreshed with the same bitmap display-name
        /// lookup as the table.
        /// </summary>
        private void dgbtnBitmapfontlist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataGridFunc.isMouseClickCheck(e.OriginalSource) == false) return;


            Datainfo ret = (sender as DataGrid).SelectedItem as Datainfo;
            if (ret != null)
            {
                FrmBitmapFontSelect dlg = new FrmBitmapFontSelect();
                dlg.Owner = Window.GetWindow(this);
                dlg.Load(Pdata, Data.BitmapFontList, ret.Tag, true);
                if (dlg.ShowDialog() == true)
                {
                    LanguageInfo languageInfo = new LanguageInfo();
                    languageInfo.FontName = dlg.FontName;
                    languageInfo.Lang = dlg.Lang;
                    languageInfo.LangCode = dlg.LangCode;
                    var oldTag = ret.Tag;
                    RefreshDatainfo_BitmapFontTable(ret, languageInfo);
                    for (int i = 0; i < Data.BitmapFontList.Count; i++)
                    {
                        var lang = Data.BitmapFontList[i];
                        // The entry that the edited row refers to is replaced.
                        if (lang == oldTag)
                        {
                            {
                                Data.BitmapFontList[i] = ret.Tag = languageInfo;
                                RefreshBitmapFontList(languageInfo);
                                break;
                            }
                        }
                    }
                }
            }
            e.Handled = false;
        }

        private void RefreshBitmapFontList(LanguageInfo UpdateData)
        {
        }
        #endregion
        /// <summary>
        /// Counterpart of isForceDefaultRefresh for BitmapfontTableDefaultlanguge.
        /// </summary>
        bool isForceDefaultRefresh_BitmapfontTable = false;

        /// <summary>
        /// Item limits for the four lists. Each is 10 unless the matching
        /// SET_PROJECT_LANG_..._MAXCOUNTER call supplies a numeric Default.
        /// </summary>
        int VetorTableMaxCounter = 10;
        int VetorIMEMaxCounter = 10;
        int BitmapTableMaxCounter = 10;
        int BitmapFontListMaxCounter = 10;
        /// <summary>
        /// Disables the add button once the list holds at least the limit; with a limit of 10, 9
        /// entries keep it enabled and 10 disable it. A limit changed after Load takes effect at
        /// the next check, which Load, add and delete all run.
        /// </summary>
        void MaxAdditemCheck_VectorTable()
        {
            if (Data.VectorFontTableLangInfos.Count >= VetorTableMaxCounter)
            {
                btnadd.IsEnabled = false;
            }
            else
            {
                btnadd.IsEnabled = true;
            }
        }
        void MaxAdditemCheck_Display()
        {
            if (Data.LangDisplayInputFont.Count >= VetorIMEMaxCounter)
            {
                btnadddisplay.IsEnabled = false;
            }
            else
            {
                btnadddisplay.IsEnabled = true;
            }
        }

        void MaxAdditemCheck_BitmapfontTable()
        {
            if (Data.BitmapFontTableLangs.Count >= BitmapTableMaxCounter)
            {
                btnBitmapfontTableAdd.IsEnabled = false;
            }
            else
            {
                btnBitmapfontTableAdd.IsEnabled = true;
            }
        }
        void MaxAdditemCheck_BitmapfontList()
        {
            if (Data.BitmapFontList.Count >= BitmapFontListMaxCounter)
            {
                btnBitmapfontAdd.IsEnabled = false;
            }
            else
            {
                btnBitmapfontAdd.IsEnabled = true;
            }
        }


        #region 프로젝트 언어 설정 리소스 정보 로드
        /// <summary>
        /// Each SET_PROJECT_LANG_ method ignores a null entry and discards any exception. This one
        /// passes the entry to ReferenceFileFunc.LayoutControl for the group grvectortable.
        /// </summary>
        public void SET_PROJECT_LANG_VECTORTABLE_GROUP(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grvectortable, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A non-numeric Default leaves the limit unchanged. For example, Default "5" disables
        /// btnadd once five vector languages are stored.
        /// </summary>
        public void SET_PROJECT_LANG_VECTORTABLE_MAXCOUNTER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (data.Default.isNumber()) VetorTableMaxCounter = data.Default.ToInteger();
            }
            catch
            {
            }
        }

        public void SET_PROJECT_LANG_VECTORIME_GROUP(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grIme, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_LANG_VECTORIME_MAXCOUNTER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (data.Default.isNumber()) VetorIMEMaxCounter = data.Default.ToInteger();
            }
            catch
            {
            }
        }

        public void SET_PROJECT_LANG_BITMAPTABLE_GROUP(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grbitmaptable, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_LANG_BITMAPTABLE_MAXCOUNTER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (data.Default.isNumber()) BitmapTableMaxCounter = data.Default.ToInteger();
            }
            catch
            {
            }
        }
        public void SET_PROJECT_LANG_BITMAPFONT_GROUP(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grbitmapfontlist, data);
            }
            catch
            {
            }
        }
        public void SET_PROJECT_LANG_BITMAPFONT_MAXCOUNTER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (data.Default.isNumber()) BitmapFontListMaxCounter = data.Default.ToInteger();
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method and the three after it pass their entry to LayoutControl for the
        /// device-language toggles and address editors instead of the group boxes.
        /// </summary>
        public void SET_PROJECT_LANG_VECTORTABLE_USELANGCHANGED(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(UseDeviceLang, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_LANG_VECTORTABLE_LANGCHANGEDADDR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(LangDevice, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_LANG_BITMAPTABLE_USELANGCHANGED(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(UseBitmapFontDeviceLang, data);
            }
            catch
            {
            }
        }

        public void SET_PROJECT_LANG_BITMAPTABLE_LANGCHANGEDADDR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(BitmapFontLangDevice, data);
            }
            catch
            {
            }
        }
        #endregion
    }
}
