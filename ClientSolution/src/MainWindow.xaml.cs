/*
 * Opens, closes and tracks docked document panels for two parts of a project: its system-logging
 * settings and its bitmap font tables. It also finds localized help files. Tree nodes act as the
 * shared registry: the project's tree root is stored under its "treeitem" tag, and child nodes
 * carry tags that point to their open DocumentPanel. Opening a document checks that tag first, and
 * if a panel is found it is activated rather than created again. Bitmap font tables live in
 * project.AllResource.BitmapFontTables, and adding, pasting and removing keep that list, the tree
 * and the open panels in step. Copy stores references in window fields that a later paste
 * duplicates.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml.Linq;

using sydetro;
using sydetro.Base;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Progressbar;
using sydetro.Wpf;
using sydetro.Type;
using sydetro.Security;
using Point = System.Windows.Point;
using ColorDialog_ = System.Windows.Forms.ColorDialog;
using ListView = System.Windows.Controls.ListView;
using ListViewItem = System.Windows.Controls.ListViewItem;
using UserControl = System.Windows.Controls.UserControl;
using LibrarySolution;
using Serilog;
using Serilog.Core;

using DevExpress;
using DevExpress.Xpf;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.NavBar;
using DevExpress.Mvvm;

using System.Windows.Controls.Primitives;
using System.Windows.Interop;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region ELROLIA 에디터 변수및 리로드시 변수 
        private GraphicDrawingPannelLibrary.MainDraw _LastDrawPanel;

        #region 

        bool isShowProject, isShowToolbar, isShowOutput, isShowError, isShowSearchResult1, isShowSearchResult2, isShowPanelAddress;
        #endregion

        private const CommHandlerType EthProtocol = CommHandlerType.Ethernet;
        private Point startPoint;
        public FrmScreenPreview FrmScreenPreView;
        private ProgressBar_Single SaveProgressBar;
        private SaveDatainfos SaveDatainfo;
        private RefComSetting TempDataReferData;
        public Action<bool> SaveCompletedEvent;
        public Action<bool> SaveCompleted_SimmulEvent;
        #endregion

        #region SystemLogging 문서 관리
        /// <summary>
        /// Finds the project's system-logging node and reuses its panel when one is tagged.
        /// Otherwise it builds the settings screen from reference entries for the project's target
        /// machine, docks it, and links screen, node and panel by tags so the close and query
        /// methods below can find them.
        /// </summary>
        public void OpenDocument_SystemLogging(ProjectData project)
        {
            // This path casts and searches without null checks, so the project must already have
            // its tree root tagged and a "projectsystemlogging" node beneath it.
            sydetro.Wpf.Extension.TreeViewWithIcons root = (sydetro.Wpf.Extension.TreeViewWithIcons)project.GetTag("treeitem");
            sydetro.Wpf.Extension.TreeViewWithIcons msnode = UIControlFunc.SearchTreeNode(root, "projectsystemlogging", "");

            // This tag is the one-panel-per-project guard: when it is set, the method only
            // activates the existing panel and returns.
            DocumentPanel doc = msnode.GetTag("SystemLoggingdocument") as DocumentPanel;
            if (doc != null)
            {
                doc.IsActive = true;
                return;
            }
            UserSystemLoggingSetting Screen = new UserSystemLoggingSetting();

            // The reference list is keyed by setting name for the target machine, and each SET_
            // call receives the entry for one key; all of them run before Load(project).
            SortedList<string, ReferenceStruct> m_Ref = ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.SystemLogging);
            Screen.SET_COMMON_SYSTEMLOGGINGUSESYSTEMLOGGING(ReferenceFileFunc.GetRefInfo(m_Ref, ReferenceFileFunc.COMMON_SYSTEMLOGGINGUSESYSTEMLOGGING));
            Screen.SET_COMMON_SYSTEMLOGGINGSRAMCOUNTER(ReferenceFileFunc.GetRefInfo(m_Ref, ReferenceFileFunc.COMMON_SYSTEMLOGGINGSRAMCOUNTER));
            Screen.SET_COMMON_SYSTEMLOGGINGLOGGINGLIST(ReferenceFileFunc.GetRefInfo(m_Ref, ReferenceFileFunc.COMMON_SYSTEMLOGGINGLOGGINGLIST));
            Screen.SET_COMMON_SYSTEMLOGGINGBACKUPGROUPBOX(ReferenceFileFunc.GetRefInfo(m_Ref, ReferenceFileFunc.COMMON_SYSTEMLOGGINGBACKUPGROUPBOX));
            Screen.SET_COMMON_SYSTEMLOGGINGBACKUPLOCATION(ReferenceFileFunc.GetRefInfo(m_Ref, ReferenceFileFunc.COMMON_SYSTEMLOGGINGBACKUPLOCATION));
            Screen.SET_COMMON_SYSTEMLOGGINGUSEAUTOBACKUP(ReferenceFileFunc.GetRefInfo(m_Ref, ReferenceFileFunc.COMMON_SYSTEMLOGGINGUSEAUTOBACKUP));
            Screen.SET_COMMON_SYSTEMLOGGINGBACKUPRUNDEVICE(ReferenceFileFunc.GetRefInfo(m_Ref, ReferenceFileFunc.COMMON_SYSTEMLOGGINGBACKUPRUNDEVICE));
            Screen.Load(project);

            DocumentPanel Newdoc = new DocumentPanel();
            Newdoc.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + iasm.Module.GetAppResource("__SYS_0378", "시스템 로깅");
            Newdoc.Content = Screen;
            DevExpress.Xpf.Core.ThemeManager.SetThemeName(Newdoc, "LightGray");
            (MainArea as DevExpress.Xpf.Docking.LayoutGroup).Items.Add(Newdoc);

            Screen.SetTag("project", project);
            Screen.SetTag("treeitem", msnode);
            // This is the tag that the reuse check above, CloseDocument_SystemLogging and
            // HaveSystemLoggingBase read back.
            msnode.SetTag("SystemLoggingdocument", Newdoc);
            Newdoc.IsActive = true;

            if (msnode != null && !msnode.IsSelected)
                msnode.IsSelected = true;

            // Runs after the panel is in MainArea, so HaveSystemLoggingBase now reports it as open
            // and the menu states flip.
            MenuSystemLoggingCanExec(project);


        }

        /// <summary>
        /// Each lookup step returns silently when the project has no tree root, no logging node or
        /// no tagged panel, so calling this with nothing open does nothing.
        /// </summary>
        public void CloseDocument_SystemLogging(ProjectData project)
        {
            sydetro.Wpf.Extension.TreeViewWithIcons root = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (root == null) return;

            sydetro.Wpf.Extension.TreeViewWithIcons msnode = UIControlFunc.SearchTreeNode(root, "projectsystemlogging", "");
            if (msnode == null) return;

            DocumentPanel doc = msnode.GetTag("SystemLoggingdocument") as DocumentPanel;
            if (doc == null) return;

            CloseDocument_Screen(doc);
            // The menu refresh follows the close so the enable states reflect the panel's removal.
            MenuSystemLoggingCanExec(project);
        }

        /// <summary>
        /// Returns true only when the node's tagged panel content is still among MainArea's items.
        /// If the tag outlives the panel, the result is false.
        /// </summary>
        public bool HaveSystemLoggingBase(ProjectData project)
        {
            bool ret = false;
            if (project == null) return ret;

            sydetro.Wpf.Extension.TreeViewWithIcons root = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (root == null) return false;

            sydetro.Wpf.Extension.TreeViewWithIcons msnode = UIControlFunc.SearchTreeNode(root, "projectsystemlogging", "");
            if (msnode == null) return false;

            DocumentPanel userdoc = msnode.GetTag("SystemLoggingdocument") as DocumentPanel;
            if (userdoc == null) return false;

            // Compares by Content reference, not by panel identity, walking every item in MainArea
            // until a match is found.
            for (int i = 0; i < (MainArea as DevExpress.Xpf.Docking.LayoutGroup).Items.Count; i++)
            {
                DocumentPanel doc = (MainArea as DevExpress.Xpf.Docking.LayoutGroup).Items[i] as DocumentPanel;
                if (doc != null)
                {
                    object content = doc.Content;
                    if (content == userdoc.Content)
                    {
                        ret = true; break;
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// RB41_1 is enabled when a project is loaded and no logging panel is open, and RB42_2 when
        /// a project is loaded and the panel is open. The "loaded" test reads LastProjectData,
        /// while the open test uses the project argument.
        /// </summary>
        public void MenuSystemLoggingCanExec(ProjectData project)
        {
            bool doc = HaveSystemLoggingBase(project);

            SetMenuEnable(RB41_1, (LastProjectData != null && !doc), MenuEnableExtension);
            SetMenuEnable(RB42_2, (LastProjectData != null & doc), MenuEnableExtension);
        }
        #endregion 

        #region 도움말 로드
        /// <summary>
        /// Returns the path of an HTML help page, preferring the language-suffixed file. For
        /// example, with Key "Foo" and Language "en", Foo.en.html is checked before Foo.html. It
        /// returns "" when neither exists.
        /// </summary>
        public string LoadHelp(string Key)
        {
            string path1 = CONFIG.PATH.AppHelpPath + Key + ".html";
            string path2 = CONFIG.PATH.AppHelpPath + Key + "." + sydetro.iasm.Language + ".html";
            string fname = "";

            if (sydetro.iasm.File.FileExist(path2)) { fname = path2; }
            else if (sydetro.iasm.File.FileExist(path1)) { fname = path1; }

            if (fname == "") return "";
            return fname;
        }

        /// <summary>
        /// Chooses a PDF subfolder by help type, applies the same language-first lookup as
        /// LoadHelp, and opens the file it finds.
        /// </summary>
        public void LoadDirectHelp(string Key, HelpTypes Type)
        {
            string path1 = "";
            string path2 = "";
            // For a HelpTypes value without a case here, both paths remain empty strings.
            switch (Type)

            {
                case HelpTypes.Shape:
                    path1 = CONFIG.PATH.AppHelpPath + @"Shape\" + Key + ".pdf";
                    path2 = CONFIG.PATH.AppHelpPath + @"Shape\" + Key + "." + sydetro.iasm.Language + ".pdf";
                    break;
                case HelpTypes.Object:
                    path1 = CONFIG.PATH.AppHelpPath + @"Object\" + Key + ".pdf";
                    path2 = CONFIG.PATH.AppHelpPath + @"Object\" + Key + "." + sydetro.iasm.Language + ".pdf";
                    break;
                case HelpTypes.Commom:
                    path1 = CONFIG.PATH.AppHelpPath + @"Commsetting\" + Key + ".pdf";
                    path2 = CONFIG.PATH.AppHelpPath + @"Commsetting\" + Key + "." + sydetro.iasm.Language + ".pdf";
                    break;
            }

            string fname = "";
            if (sydetro.iasm.File.FileExist(path2)) { fname = path2; }
            else if (sydetro.iasm.File.FileExist(path1)) { fname = path1; }

            // A missing file ends here with a message, so the steps below only run for a found
            // path.
            if (fname == "") { 
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0556", "도움말 파일 존재 하지 않습니다."));
                return;
            }

            if (sydetro.iasm.File.FileExist(fname))
            {
                // When RunFile reports failure, the code falls back to starting iexplore.exe with
                // the PDF path as its argument.
                bool ret = sydetro.iasm.Process.RunFile(fname);

                if (!ret)
                {
                    try
                    {
                        Process myProcess = new Process();
                        myProcess.StartInfo.FileName = "iexplore.exe";
                        myProcess.StartInfo.UseShellExecute = true;
                        myProcess.StartInfo.CreateNoWindow = true;
                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                        // The quotes keep a path containing spaces together as one command-line
                        // argument.
                        myProcess.StartInfo.Arguments = "\"" + fname + "\"";
                        myProcess.EnableRaisingEvents = false;
                        myProcess.Start();
                    }
                    catch
                    {
                        // Any exception while starting the fallback process is reduced to this
                        // fixed message.
                        MessageBoxEx.Show("Not find PDF Viewer");

                    }
                }
            }
        }
        #endregion 

        #region 리소스 그룹
        /// <summary>
        /// Returns true, after showing a message, when no more bitmap font tables may be added. The
        /// limit comes from the machine's reference default and falls back to 8 when that setting
        /// is empty or not numeric.
        /// </summary>
        private bool CheckBitmapTableMaxCounter(ProjectData project)
        {
            bool ret = false;
            int Counter = 8;
            string countersetting = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.BitmapFontTables), ReferenceFileFunc.COMMON_BITMAPFONTTABLES_TABLECOUNTER);
            if (!countersetting.IsNullOrEmpty())
            {
                if (countersetting.isNumber()) Counter = countersetting.ToInteger();
            }
            // The comparison uses <=, so reaching the limit exactly already blocks. With limit 8
            // and 8 tables, 8 <= 8 returns true and the add is refused.
            if (Counter <= project.AllResource.BitmapFontTables.Count)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                ret = true;
            }


            return ret;
        }

        /// <summary>
        /// Creates a table with the smallest free key and gives it one empty ResourceItem per
        /// configured bitmap-table language. It then registers the table through
        /// AddBitmapTableTree. It returns false when the limit blocks the add.
        /// </summary>
        public bool NewBitmapTable(ProjectData project)
        {
            bool ret = false;
            if (CheckBitmapTableMaxCounter(project)) return ret;

            ResouceTable Value = new ResouceTable();
            // AlignBitmapFontTable also yields 1 for an empty list, so both branches give 1 when
            // no tables exist.
            if (project.AllResource.BitmapFontTables.Count != 0) Value.Key = AlignBitmapFontTable(project);
            else Value.Key = 1;



            // The "00" format pads keys to two digits: key 3 gives the suffix "_03", while key 100
            // gives "_100".
            Value.DisplayName = Text_BitmapFontTable + "_" + Value.Key.ToString("00");
            foreach (LanguageInfo lang in project.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                Value.Items.Add(new ResourceItem() { Lang = lang.Lang });

            ret = AddBitmapTableTree(project, Value, true);

            return ret;
        }

        /// <summary>
        /// When AddScreedToProject is true, the table is added to the project list. The method then
        /// builds a tree node under the bitmap-font-table parent with keyboard handlers and links
        /// table and node by tags. With false, only the node is built and no document is opened.
        /// </summary>
        public bool AddBitmapTableTree(ProjectData project, ResouceTable ValueItem, bool AddScreedToProject)
        {
            bool ret = false;


            if (AddScreedToProject) project.AllResource.BitmapFontTables.Add(ValueItem);

            sydetro.Wpf.Extension.TreeViewWithIcons root = (sydetro.Wpf.Extension.TreeViewWithIcons)project.GetTag("treeitem");
            sydetro.Wpf.Extension.TreeViewWithIcons Parentroot = UIControlFunc.SearchTreeNode(root, "projectbitmapfonttable", "");

            // The KeyDown handler is added to the parent node only once; the tag marks that it is
            // already attached. Each paste is limited by CheckBitmapTableMaxCounter.
            if (Parentroot.GetTag("pastekeydown") == null)
            {
                Parentroot.SetTag("pastekeydown", true);
                Parentroot.KeyDown += (s, e) =>
                {
                    // Reacts only when the parent node itself is the event source, so key events
                    // bubbling up from child items don't trigger a paste.
                    if (Parentroot.Equals((e.OriginalSource as sydetro.Wpf.Extension.TreeViewWithIcons)))
                    {
                        if (System.Windows.Input.Keyboard.IsKeyDown(Key.LeftCtrl) ||
                                    System.Windows.Input.Keyboard.IsKeyDown(Key.RightCtrl))
                        {

                            if (e.Key == Key.V)
                            {
                                // Pastes into LastProjectData, not the project captured by this
                                // method.
                                PasteBitmapTable(LastProjectData);
                                e.Handled = true;
                            }
                        }
                    }

                };
            }

            sydetro.Wpf.Extension.TreeViewWithIcons Newitem = new sydetro.Wpf.Extension.TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText2 = ValueItem.DisplayName,
                Icon = trimg_BitmapTable,
                IconToolTip = "",
                NodeType = "projectbitmapfonttableitem",
                TreeDebug = TreeDebug
            };
            Newitem.SetTag("type", Newitem.NodeType);
            Newitem.SetTag("project", project);
            Newitem.SetTag("bitmapfonttableitem", ValueItem);
            // Per-item keys. Ctrl+C copies, and Ctrl+X copies then removes. Delete removes after a
            // Yes/No confirmation. F2 enters rename mode, while Escape or Return leave it.
            Newitem.KeyDown += (s, e) =>
            {
                if (Newitem.Equals((e.OriginalSource as sydetro.Wpf.Extension.TreeViewWithIcons)))
                {

                    if (System.Windows.Input.Keyboard.IsKeyDown(Key.LeftCtrl) ||
                                System.Windows.Input.Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        if (e.Key == Key.C)
                        {

                            CopyBitmapTable(LastProjectData, ValueItem);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.X)
                        {
                            // A cut stores a reference to the very table being removed, which
                            // afterwards serves only as the template for a later paste.
                            CopyBitmapTable(LastProjectData, ValueItem);
                            RemoveBitmapTableTree(LastProjectData, ValueItem);
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (e.Key == Key.Delete)
                        {

                            if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                RemoveBitmapTableTree(LastProjectData, ValueItem);
                                e.Handled = true;
                            }
                        }
                        else if (e.Key == Key.Escape)
                        {
                            Newitem.NameMode(false);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.Return)
                        {
                            Newitem.NameMode(false);
                            e.Handled = true;

                        }
                        else
                        if (e.Key == Key.F2)
                        {
                            Newitem.NameMode(true);
                            e.Handled = true;
                        }
                        // Any key reaching this point while isModeChange is false is marked
                        // handled. When it is true, keys not matched above stay unhandled.
                        if (!Newitem.isModeChange) e.Handled = true;
                    }
                }
                else
                {
                    // Events that come from elements inside the item, rather than the item itself,
                    // still end rename mode on Escape or Return.
                    if (e.Key == Key.Escape)
                    {
                        Newitem.NameMode(false);
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Return)
                    {
                        Newitem.NameMode(false);
                        e.Handled = true;

                    }
                }


            };



            // A rename writes straight into the table's DisplayName. The caption of an already
            // open panel is not changed here.
            Newitem.NameChangeEvent = (ex) => { ValueItem.DisplayName = ex; };

            Parentroot.Items.Add(Newitem);
            // This back-reference is what OpenDocument_BitmapTable, CloseDocument_BitmapTable,
            // RemoveBitmapTableTree and HaveBitmapTableitemBase look up.
            ValueItem.SetTag("treeitem", Newitem);
            if (!Parentroot.IsExpanded) Parentroot.IsExpanded = true;
            if (AddScreedToProject) OpenDocument_BitmapTable(project, ValueItem);


            RefreshLangData(true);

            ret = true;

            return ret;
        }


        /// <summary>
        /// Requires the table's "treeitem" tag set by AddBitmapTableTree. It reuses the tagged
        /// panel, or else docks a new language-table editor captioned with the project name, key
        /// and display name.
        /// </summary>
        public void OpenDocument_BitmapTable(ProjectData project, ResouceTable ValueItem)
        {

            sydetro.Wpf.Extension.TreeViewWithIcons node = ValueItem.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            DocumentPanel doc = node.GetTag("maindocument") as DocumentPanel;

            if (doc != null)
            {
                doc.IsActive = true;
                return;
            }

            UserDataGridLanguageTable Screen = new UserDataGridLanguageTable();
            Screen.Load(project, ValueItem, UserDataGridLanguageTable.LangTypes.Bitmap);
            DocumentPanel Newdoc = new DocumentPanel();
            Newdoc.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + ValueItem.Key.ToString() + " " + ValueItem.DisplayName;
            Newdoc.Content = Screen;

            DevExpress.Xpf.Core.ThemeManager.SetThemeName(Newdoc, "LightGray");
            (MainArea as DevExpress.Xpf.Docking.LayoutGroup).Items.Add(Newdoc);
            Screen.SetTag("project", project);
            Screen.SetTag("bitmapfonttableitem", ValueItem);
            Screen.SetTag("treeitem", node);
            // Both the panel and the editor screen are tagged on the node, so other code can reach
            // either one from the tree item.
            node.SetTag("maindocument", Newdoc);
            node.SetTag("mainresoucetable", Screen);

            Newdoc.IsActive = true;
            if (node != null && !node.IsSelected)
                node.IsSelected = true;
            MenuCanExec();
        }


        public void CloseDocument_BitmapTable(ProjectData project, ResouceTable ValueItem)
        {
            sydetro.Wpf.Extension.TreeViewWithIcons node = ValueItem.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (node == null) return;
            DocumentPanel doc = node.GetTag("maindocument") as DocumentPanel;
            if (doc == null) return;

            CloseDocument_Screen(doc);

        }

        /// <summary>
        /// Only references are stored, so the copy reflects any edits made to the source table
        /// before the paste happens.
        /// </summary>
        private void CopyBitmapTable(ProjectData project, ResouceTable ValueItem, bool ismegShow = true)
        {
            CopyProjectData = project;
            CopyBitmapFontTableData = ValueItem;
        }

        /// <summary>
        /// Does nothing without a prior copy or when the limit is reached. The new table comes from
        /// CopyHwCommStruct on the stored source, then receives a fresh key and a suffixed name.
        /// </summary>
        private void PasteBitmapTable(ProjectData project)
        {
            if (CopyProjectData == null || CopyBitmapFontTableData == null) return;
            if (CheckBitmapTableMaxCounter(project)) return;
            ResouceTable Value = new ResouceTable();
            Value = sydetro.iasm.Convert.CopyHwCommStruct<ResouceTable>(CopyBitmapFontTableData);
            if (project.AllResource.BitmapFontTables.Count != 0) Value.Key = AlignBitmapFontTable(project);
            else Value.Key = 1;
            // The suffix is appended to the source's current name. For example, copying "Table_02"
            // and pasting into free key 3 gives "Table_02_03", and pasting that table again
            // appends another suffix.
            Value.DisplayName = Value.DisplayName + "_" + Value.Key.ToString("00");
            AddBitmapTableTree(project, Value, true);
        }
        /// <summary>
        /// Closes any open panel first, then removes the table from the project list and detaches
        /// its node from the parent node. The table must carry its "treeitem" tag.
        /// </summary>
        public void RemoveBitmapTableTree(ProjectData project, ResouceTable ValueItem)
        {
            sydetro.Wpf.Extension.TreeViewWithIcons Item = ValueItem.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;

            CloseDocument_BitmapTable(project, ValueItem);

            project.AllResource.BitmapFontTables.Remove(ValueItem);
            sydetro.Wpf.Extension.TreeViewWithIcons Parent = (sydetro.Wpf.Extension.TreeViewWithIcons)Item.Parent;
            Parent.Items.Remove(Item);
            RefreshLangData(true, true);
        }

        /// <summary>
        /// Scans for the smallest positive key that no table uses, which fills gaps left by
        /// removals. Keys {1,2,4} give 3, keys {2,3} give 1, and an empty list gives 1.
        /// </summary>
        public int AlignBitmapFontTable(ProjectData project)
        {
            int newKey = 1;
            while (true)
            {

                bool check = false;
                for (int i = 0; i < project.AllResource.BitmapFontTables.Count; i++)
                {
                    if (project.AllResource.BitmapFontTables[i].Key == newKey)
                    {
                        check = true;
                        break;
                    }

                }
                if (!check) { break; }
                newKey++;
            }
            return newKey;
        }
        /// <summary>
        /// Only checks that a panel tag exists on the node. Unlike HaveSystemLoggingBase, it does
        /// not confirm that the panel is still in MainArea.
        /// </summary>
        public bool HaveBitmapTableitemBase(ResouceTable ValueItem)
        {
            sydetro.Wpf.Extension.TreeViewWithIcons node = ValueItem.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (node == null) return false;
            DocumentPanel doc = node.GetTag("maindocument") as DocumentPanel;
            if (doc == null) return false;
            return true;
        }
        #endregion 

        #region 리소스 단일Export
        /// <summary>
        /// Offers a save dialog starting on the desktop, with the table's display name as the file
        /// name. The success message appears only when BitmapTableExportCore returns true.
        /// </summary>
        public void BitmapTableSingleExport(ResouceTable Table, ProjectData project)
        {

            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            dlg.Title = "BitmapFontTable Data Save";
            dlg.Filter = "BitmapFontTable files (*.csv)|*.csv";
            dlg.DefaultExt = "csv";
            dlg.FileName = Table.DisplayName;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (BitmapTableExportCore(dlg.FileName, project, Table))
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0560", "내보내기가 완료 되었습니다."), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        public void BitmapTableMultiExport(ProjectData project)
        {
            // The guard tests the configured bitmap-table language list, not the number of tables.
            if (project.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0561", "비트맵 폰트 테이블이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            // Setting RootFolder limits the folder browser to the desktop and the folders beneath
            // it.
            dlg.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            dlg.Description = "ResourceTable Data Save";


            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Each table is written to "<folder>\<DisplayName>.csv". The export results are
                // not checked, and no completion message follows.
                foreach (ResouceTable Table in project.AllResource.BitmapFontTables)
                    BitmapTableExportCore(dlg.SelectedPath + @"\" + Table.DisplayName + ".csv", project, Table);
            }


        }

        #endregion
    }
}
