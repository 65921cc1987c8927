/*
 * Lets the user map each key found on a screen to a replacement key for a multi-screen page, and
 * edits that page's Name, UKey and Keys list in place. The window must get LoadData before it is
 * shown: LoadData stores the editor, page and screen, builds the settings panel, and collects
 * every key on the screen. It then reconciles Info.Keys with those keys and fills the grid through
 * InitHeader. Each grid row keeps the screen key in Tag and its BD_MultiPageKeyinfo from Info.Keys
 * in DataTag. Bulk replace, double-click selection and Delete change that entry's MappingKey and
 * then redraw the row. Every edit goes straight into Info, so the OK and cancel buttons only set
 * DialogResult.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows.Controls;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmMultiPageKey
    {
        /// <summary>
        /// Resource field name and the {a}/{b}/{c} substitutions this window passes to
        /// GetAppResource. An empty field name makes GetAppResource return the given default text.
        /// </summary>
        private static class AppResource
        {
            public const string AppName = "";
            public const string App1 = "";
            public const string App2 = "";
            public const string App3 = "";
        }

        /// <summary>
        /// One grid row. Number, TargetKey and MappingKey hold display text and raise
        /// PropertyChanged, so reassigning them redraws the bound cells without resetting
        /// ItemsSource.
        /// </summary>
        private class DatagridViewInfo : INotifyPropertyChanged
        {
            public string Number
            {
                get
                {
                    return _Number;
                }
                set
                {
                    _Number = value;
                    OnPropertyChanged("Number");
                }
            }

            public string TargetKey
            {
                get
                {
                    return _TargetKey;
                }
                set
                {
                    _TargetKey = value;
                    OnPropertyChanged("TargetKey");
                }
            }

            public string MappingKey
            {
                get
                {
                    return _MappingKey;
                }
                set
                {
                    _MappingKey = value;
                    OnPropertyChanged("MappingKey");
                }
            }

            private string _Number = "";
            private string _TargetKey = "";
            private string _MappingKey = "";

            /// <summary>
            /// Holds the BD_FindKeyData of the screen key this row shows; set for every row by
            /// ConvertDatagridViewInfo.
            /// </summary>
            public object Tag = null;

            /// <summary>
            /// Holds the BD_MultiPageKeyinfo in Info.Keys whose OriginKey matches the row's screen
            /// key, or null when none matched; every edit handler skips rows where it is null.
            /// </summary>
            public object DataTag = null;

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the event only when someone has subscribed; the grid binding subscribes once
            /// the rows become its ItemsSource.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// Set by LoadData and passed to BD_DEFINE.BD_ShowSystemWindow when the key selection
        /// window is opened.
        /// </summary>
        DrawEditor drawEditor;

        /// <summary>
        /// The page being edited; LoadData may rewrite its Keys list and UKey, and the handlers
        /// change its entries directly.
        /// </summary>
        public BD_MultiScreenPage Info = null;
        public BD_ScreenData Screen = null;

        TextBoxEx Name = new TextBoxEx();

        /// <summary>
        /// Static, so the find text is shared by all instances and is shown again the next time
        /// this window is loaded.
        /// </summary>
        static string strTargetKeyName = "";
        TextBoxEx TargetKeyName = new TextBoxEx();

        /// <summary>
        /// Static for the same reason as strTargetKeyName: the replacement text carries over
        /// between windows.
        /// </summary>
        static string strMappingKeyName = "";
        TextBoxEx MappingKeyName = new TextBoxEx();

        WindowButton KeyChangeButton = new WindowButton();

        /// <summary>
        /// ItemsSource of the grid, with one row per entry of ScreenTotalKeyinfo and in the same
        /// order.
        /// </summary>
        ObservableCollection<DatagridViewInfo> DataInfos = new ObservableCollection<DatagridViewInfo>();

        /// <summary>
        /// Every key found on Screen, filled by LoadData; InitHeader reads it, so it stays null
        /// until LoadData runs.
        /// </summary>
        List<BD_FindKeyData> ScreenTotalKeyinfo = null;
        /// <summary>
        /// Sets up a fixed 1024 by 768, non-resizable, centred window and its localized title and
        /// button texts; the data-dependent controls are built later in LoadData.
        /// </summary>
        public FrmMultiPageKey()
        {
            InitializeComponent();

            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            ResizeMode = System.Windows.ResizeMode.NoResize;

            this.Width = 1024.0;
            this.Height = 768.0;

            this.Title = Module.GetAppResource(AppResource.AppName,
                "키 매핑",
                AppResource.App1,
                AppResource.App2,
                AppResource.App3);

            btnokay.Text = Module.GetAppResource(AppResource.AppName,
                "확인",
                AppResource.App1,
                AppResource.App2,
                AppResource.App3);

            btncancel.Text = Module.GetAppResource(AppResource.AppName,
               "취소",
               AppResource.App1,
               AppResource.App2,
               AppResource.App3);
        }


        /// <summary>
        /// Each call appends another pair of groups to sp and another pair of columns to the grid,
        /// so call it once per window and before showing it.
        /// </summary>
        public void LoadData(DrawEditor m_drawEditor, BD_MultiScreenPage m_Info, BD_ScreenData m_Screen)
        {
            drawEditor = m_drawEditor;
            Info = m_Info;
            Screen = m_Screen;



            // Adds the first group, which holds only the Name text box.
            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource(AppResource.AppName,
                    "기본",
                    AppResource.App1,
                    AppResource.App2,
                    AppResource.App3),
                    DrawEditorStyle.Style_SettingTitleSize,
                    DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    new System.Windows.Thickness(0, 0, 0, 5)));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true,
                                                                   true,
                                                                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                                   1.0,
                                                                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                                                                   new System.Windows.Thickness(5, 0, 0, 0),
                                                                   Name));

            // The second group's title is two resource strings joined as "first(second)"; the
            // group holds the find box, the replace box and the bulk-change button in that order.
            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource(AppResource.AppName,
                "일괄 변경",
                AppResource.App1,
                AppResource.App2,
                AppResource.App3)
                + "(" + Module.GetAppResource(AppResource.AppName,
                "대소문자 구분",
                AppResource.App1,
                AppResource.App2,
                AppResource.App3) + ")",
                DrawEditorStyle.Style_SettingTitleSize,
                DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                1,
                new System.Windows.Thickness(0, 0, 0, 5)));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true,
                                                           true,
                                                           DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                           1.0,
                                                           DrawEditorStyle.Style_SettingTextboxLeftMargin,
                                                           new System.Windows.Thickness(5, 0, 0, 0),
                                                           TargetKeyName,
                                                           MappingKeyName,
                                                           KeyChangeButton));

            DrawEditorStyle.TextBoxExStyle(Name,
                                           Module.GetAppResource(AppResource.AppName,
                "이름",
                AppResource.App1,
                AppResource.App2,
                AppResource.App3),
                                           DrawEditorStyle.Style_SettingTextboxHeadWidth,
                                           InputMode.TEXT,
                                           DrawEditorStyle.Style_SettingTextboxWidth);

            // Each edit is written straight into Info.Name, so a renamed page stays renamed even
            // if the dialog is then cancelled.
            Name.EventTextChanged = (e) =>
            {
                Info.Name = e.Text;
            };

            // Turns a null name into an empty string before it is shown in the text box.
            if (Info.Name.IsNullOrEmpty())
                Info.Name = "";

            Name.Text = Info.Name;

            DrawEditorStyle.TextBoxExStyle(TargetKeyName,
                                          Module.GetAppResource(AppResource.AppName,
                "찾을키명",
                AppResource.App1,
                AppResource.App2,
                AppResource.App3),
                                          DrawEditorStyle.Style_SettingTextboxHeadWidth,
                                          InputMode.TEXT,
                                          DrawEditorStyle.Style_SettingTextboxWidth);

            // Keeps the static field in step with the box, so the text survives into the next
            // window.
            TargetKeyName.EventTextChanged = (e) =>
            {
                strTargetKeyName = e.Text;
            };

            TargetKeyName.Text = strTargetKeyName;

            DrawEditorStyle.TextBoxExStyle(MappingKeyName,
                                           Module.GetAppResource(AppResource.AppName,
                "바꿀키명",
                AppResource.App1,
                AppResource.App2,
                AppResource.App3),
                                           DrawEditorStyle.Style_SettingTextboxHeadWidth,
                                           InputMode.TEXT,
                                           DrawEditorStyle.Style_SettingTextboxWidth);

            MappingKeyName.EventTextChanged = (e) =>
            {
                strMappingKeyName = e.Text;
            };

            MappingKeyName.Text = strMappingKeyName;

            KeyChangeButton.Text = Module.GetAppResource(AppResource.AppName,
                    "일괄 변경",
                    AppResource.App1,
                    AppResource.App2,
                    AppResource.App3);

            KeyChangeButton.Click += KeyChangeButton_Click;

            // The order of this list sets the order of the grid rows and of Info.Keys whenever the
            // list below is rebuilt.
            ScreenTotalKeyinfo = BD_DEFINE.ScreenKeyAllData(Screen, true);

            // A page with no mappings yet starts with an identity mapping: each screen key maps to
            // itself. OriginKey and MappingKey are separate protobuf clones, so editing the
            // mapping never changes the origin or the screen data.
            if (Info.Keys.Count == 0)
            {
                for (int i = 0; i < ScreenTotalKeyinfo.Count; i++)
                {
                    Info.Keys.Add(new BD_MultiPageKeyinfo()
                    {
                        OriginKey = ScreenTotalKeyinfo[i].TargetKey.CloneUseProtobuf<BD_Keyinfo>(),
                        MappingKey = ScreenTotalKeyinfo[i].TargetKey.CloneUseProtobuf<BD_Keyinfo>()
                    });
                }
            }
            else
            {
                // Drops entries whose OriginKey has an empty Key. The i-- makes the loop check
                // again the element that moved into the freed index; for example, with [A, "", ""]
                // both empty entries are removed.
                for (int i = 0; i < Info.Keys.Count; i++)
                {
                    if (Info.Keys[i].OriginKey.Key.IsNullOrEmpty())
                    {
                        Info.Keys.RemoveAt(i);
                        i--;
                    }
                }

                // Only the counts are compared: when they match, Info.Keys is kept in its current
                // order and content, even if its keys differ from the screen's.
                if (ScreenTotalKeyinfo.Count != Info.Keys.Count)
                {
                    MessageBoxEx.Show(Module.GetAppResource(AppResource.AppName,
                                                          "화면 키 개수가 변경 되어 자동 정렬 합니다.",
                                                          AppResource.App1,
                                                          AppResource.App2,
                                                          AppResource.App3));

                    // Copies the entry references before the list is cleared, because Find below
                    // has to search the old entries.
                    List<BD_MultiPageKeyinfo> BackupInfo = new List<BD_MultiPageKeyinfo>();

                    foreach (var v in Info.Keys)
                        BackupInfo.Add(v);

                    if (Info.Keys.Count != 0)
                        Info.Keys.Clear();

                    // Rebuilds Info.Keys in screen order, keeping the mapping of the first old
                    // entry whose OriginKey matches each screen key and using an identity mapping
                    // otherwise. For example, screen [A, B, C] with old [B->X, D->Y] becomes
                    // [A->A, B->X, C->C], and D is dropped.
                    for (int i = 0; i < ScreenTotalKeyinfo.Count; i++)
                    {
                        BD_MultiPageKeyinfo Findinfo = BackupInfo.Find((Check) =>
                        {
                            return Check.OriginKey.isCompare(ScreenTotalKeyinfo[i].TargetKey);
                        });

                        if (Findinfo == null)
                        {
                            Info.Keys.Add(new BD_MultiPageKeyinfo()
                            {
                                OriginKey = ScreenTotalKeyinfo[i].TargetKey.CloneUseProtobuf<BD_Keyinfo>(),
                                MappingKey = ScreenTotalKeyinfo[i].TargetKey.CloneUseProtobuf<BD_Keyinfo>()
                            });
                        }
                        else
                        {
                            Info.Keys.Add(new BD_MultiPageKeyinfo()
                            {
                                OriginKey = Findinfo.OriginKey.CloneUseProtobuf<BD_Keyinfo>(),
                                MappingKey = Findinfo.MappingKey.CloneUseProtobuf<BD_Keyinfo>()
                            });
                        }
                    }
                }
            }
            
            // Gives the page a new GUID string only when it has no UKey; an existing UKey is kept.
            if (Info.UKey.IsNullOrEmpty())
                Info.UKey = Guid.NewGuid().ToString();

            // Runs last because each row looks up its mapping in the reconciled Info.Keys.
            InitHeader(DataInfos, datagrid);
        }

        /// <summary>
        /// Needs both the find and the replace text, and shows a message for the first one that is
        /// empty. For each row it takes the origin of the screen key, replaces the find text in its
        /// Key through ReplaceEx, and looks up a key setting for the result. When one exists, the
        /// row's mapping is pointed at that setting. Because it always starts from the screen key
        /// and not from the current mapping, repeated runs do not build on each other.
        /// </summary>
        private void KeyChangeButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (TargetKeyName.Text.IsNullOrEmpty())
            {
                MessageBoxEx.Show(Module.GetAppResource(AppResource.AppName,
                                                               "찾을키명을 입력 하세요.",
                                                               AppResource.App1,
                                                               AppResource.App2,
                                                               AppResource.App3));

                
            }
            else if (MappingKeyName.Text.IsNullOrEmpty())
            {
                MessageBoxEx.Show(Module.GetAppResource(AppResource.AppName,
                                                               "바꿀키명을 입력 하세요.",
                                                               AppResource.App1,
                                                               AppResource.App2,
                                                               AppResource.App3));

                
            }
            else
            {
                string ChaneName = TargetKeyName.Text;
                string ReplaceName = MappingKeyName.Text;

                // Counts the rows whose mapping was changed; it is reported only when it is above
                // zero.
                int ChangeCount = 0;
                for (int i = 0; i < DataInfos.Count; i++)
                {
                    DatagridViewInfo Change = DataInfos[i];

                    BD_FindKeyData tag = Change.Tag as BD_FindKeyData;
                    if (tag == null)
                        continue;

                    // Works from the origin of the screen key; a row whose origin cannot be
                    // resolved is skipped.
                    BD_Keyinfo TargetKey = BD_DEFINE.GetOrginBD_Keyinfo(tag.TargetKey);
                    if (TargetKey == null)
                        continue;

                    // A clone, so the origin key is never changed. Its type is set to KEY before
                    // the setting lookup.
                    BD_Keyinfo ReplaceKey = TargetKey.CloneUseProtobuf<BD_Keyinfo>();
                    ReplaceKey.KeyType = BD_KeyTypes.KEY;
                    // For example, if ReplaceEx turns "PUMP1_RUN" into "PUMP2_RUN" and
                    // GetKeySetting finds a setting for it, the mapping takes that setting's UKey
                    // and Version.
                    ReplaceKey.Key = TargetKey.Key.ReplaceEx(ChaneName, ReplaceName);
                    // An unchanged key means the find text had no effect, so the row is neither
                    // changed nor counted.
                    if (ReplaceKey.Key == TargetKey.Key)
                        continue;

                    var finddata = BD_DEFINE.GetKeySetting(ReplaceKey);

                    // A renamed key with no existing setting is skipped, so the mapping can only
                    // point at keys that exist.
                    if (finddata == null)
                        continue;

                    BD_MultiPageKeyinfo MultiPage = Change.DataTag as BD_MultiPageKeyinfo;
                    if (MultiPage == null)
                        continue;

                    // Keeps the mapping's current type: KEY updates Key and Version, and SUBGROUP
                    // also copies GroupSubName from the cloned origin. Any other type leaves the
                    // mapping as it is, but the row is still redrawn and counted.
                    switch (MultiPage.MappingKey.KeyType)
                    {
                        case sydetro.Type.BD_KeyTypes.KEY:
                            MultiPage.MappingKey.Key = finddata.UKey;
                            MultiPage.MappingKey.Version = finddata.Version;
                            break;
                        case sydetro.Type.BD_KeyTypes.SUBGROUP:
                            MultiPage.MappingKey.Key = finddata.UKey;
                            MultiPage.MappingKey.Version = finddata.Version;
                            MultiPage.MappingKey.GroupSubName = ReplaceKey.GroupSubName;
                            break;
                    }

                    RefreshDatagridViewInfo(Change);
                    ChangeCount++;
                }

                // When no row changed, no message is shown at all.
                if (ChangeCount > 0)
                {
                    MessageBoxEx.Show(Module.GetAppResource(AppResource.AppName,
                                    "키가 변경 되었습니다.",
                                    AppResource.App1,
                                    AppResource.App2,
                                    AppResource.App3) + "(" + ChangeCount.ToString() + ")");
                }
            }
            
        }

        /// <summary>
        /// Opens the key selection window for a double-click on a cell of the mapping column, which
        /// InitHeader adds second and so has DisplayIndex 1. Clicks outside a cell are ignored.
        /// </summary>
        private void Txtexaddresslist_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;

            System.Windows.DependencyObject dep = e.OriginalSource as System.Windows.DependencyObject;
            if (CheckHeaderClick(e, ref dep))
                return;

            if (dataGrid.SelectedCells.Count == 0)
                return;

            if (dataGrid.CurrentCell.Column.DisplayIndex == 1)
            {
                DatagridViewInfo info = dataGrid.CurrentCell.Item as DatagridViewInfo;

                BD_FindKeyData tag = info.Tag as BD_FindKeyData;

                BD_MultiPageKeyinfo MultiPage = info.DataTag as BD_MultiPageKeyinfo;
                if (MultiPage == null)
                    return;

                // The selection window opens only when the current mapping resolves to a key
                // setting; that setting's DataTypeClassify limits which keys can be picked.
                var getKeySetting = BD_DEFINE.GetKeySetting(MultiPage.MappingKey);

                if (getKeySetting == null)
                    return;

                BDSystemKeySelectWindow winInfo = new BDSystemKeySelectWindow();

                winInfo.rangeData = getKeySetting.DataTypeClassify;

                if (!MultiPage.MappingKey.Key.IsNullOrEmpty())
                {
                    // Passes the current mapping as the last selected key, keyed by its Key, so
                    // the selection window can show it as chosen.
                    SortedList<string, KeySelectInfo> SelectInfo = new SortedList<string, KeySelectInfo>();
                    SelectInfo.Add(MultiPage.MappingKey.Key, new KeySelectInfo()
                    {
                        Key = MultiPage.MappingKey.Key,
                        ColumnName = MultiPage.MappingKey.GroupSubName
                    });
                    winInfo.LastSelectedKey = SelectInfo;
                }

                // Returns early when no window is created; ShowDialog returns a WinForms
                // DialogResult, so it is compared with that enum.
                var form = BD_DEFINE.BD_ShowSystemWindow(drawEditor, BD_SystemWindow.FRMBDKEYSELECT, "", winInfo);

                if (form == null)
                    return;

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var GetKeys = form.GetPropertyValue("SelectedKey") as SortedList<string, KeySelectInfo>;

                    // When several keys come back, only Values[0] is used, which is the entry with
                    // the smallest key under the SortedList's comparer.
                    if (GetKeys.Count >= 1)
                    {
                        var Findsite = GetKeys.Values[0];

                        var getkeysetting = BD_DEFINE.GetKeySetting(Findsite.Key);

                        // The mapping stores the setting's UKey and Version, not the key text the
                        // selection window returned.
                        MultiPage.MappingKey.Key = getkeysetting.UKey;
                        MultiPage.MappingKey.Version = getkeysetting.Version;
                        MultiPage.MappingKey.GroupSubName = Findsite.ColumnName;

                        // The type follows the chosen column name: empty gives KEY, anything else
                        // gives SUBGROUP.
                        if (MultiPage.MappingKey.GroupSubName.IsNullOrEmpty())
                            MultiPage.MappingKey.KeyType = BD_KeyTypes.KEY;
                        else
                            MultiPage.MappingKey.KeyType = BD_KeyTypes.SUBGROUP;

                        RefreshDatagridViewInfo(info);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the rows and adds two 400-pixel text columns bound to TargetKey and MappingKey.
        /// It then adds one row per screen key, numbers the rows, and attaches the grid's event
        /// handlers. Number has no column of its own.
        /// </summary>
        void InitHeader(ObservableCollection<DatagridViewInfo> items, DataGrid dg)
        {
            if (items.Count != 0)
                items.Clear();

            dg.BorderBrush = new System.Windows.Media.SolidColorBrush(DrawEditorStyle.Style_SettingMainBorder);

            DataGridTextColumn header = new DataGridTextColumn();
            header.HeaderTemplate = CreateHeader(Module.GetAppResource(AppResource.AppName,
                                                                             "타켓키",
                                                                             AppResource.App1,
                                                                             AppResource.App2,
                                                                             AppResource.App3));
            header.Binding = new System.Windows.Data.Binding("TargetKey");
            header.Width = new DataGridLength(400, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(header);

            DataGridTextColumn header2 = new DataGridTextColumn();
            header2.HeaderTemplate = CreateHeader(Module.GetAppResource(AppResource.AppName,
                                                                              "변경키",
                                                                              AppResource.App1,
                                                                              AppResource.App2,
                                                                              AppResource.App3));
            header2.Binding = new System.Windows.Data.Binding("MappingKey");
            header2.Width = new DataGridLength(400, DataGridLengthUnitType.Pixel);
            dg.Columns.Add(header2);

            // Rows follow ScreenTotalKeyinfo order, so LoadData must fill that list first.
            for (int i = 0; i < ScreenTotalKeyinfo.Count; i++)
                items.Add(ConvertDatagridViewInfo(ScreenTotalKeyinfo[i]));

            Refresh(items);

            // Single-cell selection. The cells can be entered but not edited, because
            // dg_PreparingCellForEdit makes the edit box read-only.
            dg.SelectionMode = DataGridSelectionMode.Single;
            dg.SelectionUnit = DataGridSelectionUnit.Cell;
            dg.HeadersVisibility = DataGridHeadersVisibility.Column;
            dg.ItemsSource = items;
            dg.SelectionChanged += Txtexaddresslist_SelectionChanged;
            // PreviewKeyDown lets the Delete key be handled here before the DataGrid's own key
            // handling.
            dg.PreviewKeyDown += dg_PreviewKeyDown;
            dg.PreparingCellForEdit += dg_PreparingCellForEdit;
            dg.CellEditEnding += dg_CellEditEnding;
            dg.MouseDoubleClick += Txtexaddresslist_MouseDoubleClick;

            dg.Focus();
            dg.Focusable = true;
        }

        /// <summary>
        /// Builds the cell text: a line with the origin key's Key, and, when a setting exists for
        /// the key's own Key and Version, two more lines with its SimpleName and DisplayKey. The
        /// last line uses Append, so a full result has no trailing newline, while a result with
        /// only the first line ends in one.
        /// </summary>
        string DisplayKeyinfo(BD_Keyinfo TargetKey)
        {
            var OrginKey = BD_DEFINE.GetOrginBD_Keyinfo(TargetKey);
            // The setting is looked up with the given key's own Key and Version, not with the
            // origin's.
            var KeyInfo = BD_DEFINE.GetKeySetting(TargetKey.Key, TargetKey.Version);

            StringBuilder builder = new StringBuilder();

            builder.AppendLine(Module.GetAppResource(AppResource.AppName,
                                                            "키명",
                                                            AppResource.App1,
                                                            AppResource.App2,
                                                            AppResource.App3) + " : " + OrginKey.Key);

            if (KeyInfo != null)
            {
                builder.AppendLine(Module.GetAppResource(AppResource.AppName,
                                                                "표시명",
                                                                AppResource.App1,
                                                                AppResource.App2,
                                                                AppResource.App3) + " : " + KeyInfo.SimpleName);

                builder.Append(Module.GetAppResource(AppResource.AppName,
                                                                "원본키",
                                                                AppResource.App1,
                                                                AppResource.App2,
                                                                AppResource.App3) + " : " + KeyInfo.DisplayKey);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Creates a row for one screen key and finds its mapping by comparing each OriginKey with
        /// the screen key. When nothing matches, MappingKey stays empty and DataTag stays null.
        /// </summary>
        DatagridViewInfo ConvertDatagridViewInfo(BD_FindKeyData ValueData)
        {
            DatagridViewInfo sendInfo = new DatagridViewInfo();

            sendInfo.TargetKey = DisplayKeyinfo(ValueData.TargetKey);

            sendInfo.Tag = ValueData;

            var getData = Info.Keys.Find((Check) =>
            {
                return Check.OriginKey.isCompare(ValueData.TargetKey);
            });

            if (getData != null)
            {
                sendInfo.MappingKey = DisplayKeyinfo(getData.MappingKey);

                sendInfo.DataTag = getData;
            }

            return sendInfo;
        }

        /// <summary>
        /// Rebuilds both display strings from the row's current data; the setters raise
        /// PropertyChanged, so the grid redraws only this row.
        /// </summary>
        void RefreshDatagridViewInfo(DatagridViewInfo ValueData)
        {
            BD_FindKeyData tag = ValueData.Tag as BD_FindKeyData;

            ValueData.TargetKey = DisplayKeyinfo(tag.TargetKey);

            var getData = Info.Keys.Find((Check) =>
            {
                return Check.OriginKey.isCompare(tag.TargetKey);
            });

            if (getData != null)
            {
                ValueData.MappingKey = DisplayKeyinfo(getData.MappingKey);
            }
        }


        /// <summary>
        /// Returns a header template: a centred, stretched TextBlock showing the given text.
        /// </summary>
        System.Windows.DataTemplate CreateHeader(string Name)
        {
            System.Windows.DataTemplate dataTemplate = new System.Windows.DataTemplate();

            System.Windows.FrameworkElementFactory grid = new System.Windows.FrameworkElementFactory(typeof(TextBlock));
            grid.SetValue(TextBlock.TextProperty, Name);
            grid.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            grid.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            grid.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);

            dataTemplate.VisualTree = grid;

            return dataTemplate;
        }

        /// <summary>
        /// Returns a cell template: a left-aligned TextBlock whose text is bound to the named
        /// property, with a 2,3,2,3 margin.
        /// </summary>
        System.Windows.DataTemplate CreateDefault(string BindingName)
        {
            System.Windows.DataTemplate dataTemplate = new System.Windows.DataTemplate();

            System.Windows.FrameworkElementFactory grid = new System.Windows.FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding(BindingName);

            grid.SetBinding(TextBlock.TextProperty, binding);
            grid.SetValue(TextBlock.FocusVisualStyleProperty, null);
            grid.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Left);
            grid.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            grid.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            grid.SetValue(TextBlock.MarginProperty, new System.Windows.Thickness(2, 3, 2, 3));

            dataTemplate.VisualTree = grid;

            return dataTemplate;
        }

        /// <summary>
        /// Returns a cell template whose TextBlock background is bound to the named property, so
        /// that property has to supply a value Background can take, such as a Brush.
        /// </summary>
        System.Windows.DataTemplate CreateColorBox(string BindingName)
        {
            System.Windows.DataTemplate dataTemplate = new System.Windows.DataTemplate();

            System.Windows.FrameworkElementFactory grid = new System.Windows.FrameworkElementFactory(typeof(TextBlock));
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding(BindingName);

            grid.SetBinding(TextBlock.BackgroundProperty, binding);
            grid.SetValue(TextBlock.FocusVisualStyleProperty, null);
            grid.SetValue(TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center);
            grid.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            grid.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            grid.SetValue(TextBlock.MarginProperty, new System.Windows.Thickness(2));

            dataTemplate.VisualTree = grid;


            return dataTemplate;
        }


        /// <summary>
        /// Returns true when the click should be ignored. A click on a TextBlock returns false at
        /// once; any other source is walked up the visual tree until a DataGridCell is found. If
        /// none is found, for example on a header border or an empty area, it returns true. Because
        /// dep is passed by ref, the caller is left holding the cell found, or null.
        /// </summary>
        bool CheckHeaderClick(System.Windows.Input.MouseButtonEventArgs e, ref System.Windows.DependencyObject dep)
        {
            if (dep is TextBlock)
            {
                return false;
            }
            else
            {
                // iteratively traverse the visual tree
                while ((dep != null) &&
                        !(dep is DataGridCell))
                {
                    dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);
                }

                if (!(dep is DataGridCell))
                {
                    return true;
                }
                return false;
            }
        }

        private void Txtexaddresslist_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }
        /// <summary>
        /// Makes the editing TextBox read-only, so a mapping can change only through double-click,
        /// Delete or bulk replace.
        /// </summary>
        private void dg_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            if (e.EditingElement != null)
            {
                TextBox textBox = e.EditingElement as TextBox;
                if (textBox != null)
                    textBox.IsReadOnly = true;
            }
        }
        private void dg_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {

        }

        /// <summary>
        /// After a Yes answer, Delete clears the current row's mapping: empty Key and GroupSubName,
        /// type KEY and version 0. The entry and its OriginKey stay in Info.Keys, so the row keeps
        /// its place.
        /// </summary>
        private void dg_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            DataGrid dg = sender as DataGrid;

            if (e.Key == System.Windows.Input.Key.Delete)
            {
                if (MessageBoxEx.Show(Module.GetAppResource(AppResource.AppName,
                                                            "키를 사용 하지 않겠습니까?",
                                                            AppResource.App1,
                                                            AppResource.App2,
                                                            AppResource.App3),
                                                            System.Windows.MessageBoxButton.YesNo,
                                                            System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    DatagridViewInfo info = dg.CurrentCell.Item as DatagridViewInfo;
                    if (info == null)
                        return;

                    BD_MultiPageKeyinfo MultiPage = info.DataTag as BD_MultiPageKeyinfo;
                    if (MultiPage == null)
                        return;

                    MultiPage.MappingKey.Key = "";
                    MultiPage.MappingKey.GroupSubName = "";
                    MultiPage.MappingKey.KeyType = BD_KeyTypes.KEY;
                    MultiPage.MappingKey.Version = 0;

                    RefreshDatagridViewInfo(info);
                }
            }
        }


        /// <summary>
        /// Numbers the rows from 1 in collection order; for example, three rows get "1", "2" and
        /// "3".
        /// </summary>
        void Refresh(ObservableCollection<DatagridViewInfo> items)
        {
            int No = 1;
            foreach (var v in items)
            {
                v.Number = No.ToString();
                No++;
            }
        }

        /// <summary>
        /// Only reports acceptance; every edit has already been written into Info.
        /// </summary>
        private void btnokay_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Reports cancellation but does not undo changes already made to Info, such as the name or
        /// the mappings.
        /// </summary>
        private void btncancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
