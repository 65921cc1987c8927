namespace ClientSolution
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Shapes;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Windows.Documents.Serialization;
    using System.Windows.Markup;
    using System.Xml.Schema;
    using MahApps.Metro.Controls;
    using Microsoft.Win32;

    using sydetro;
    using sydetro.Base;
    using sydetro.Wpf;
    using sydetro.Wpf.Extension;
    using sydetro.Security;
    using sydetro.Type;


    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Grid;
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.Ribbon;
    using LibrarySolution;

    using Csv;
    using System.IO;
using static sydetro.iasm;


    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region Scheduler Function
        public void CloseDocument_Scheduler(LibrarySolution.ProjectData project)
        {
            var projecttree = project.GetTag("treeitem") as TreeViewWithIcons;
            if (projecttree == null) return;

            var ResourceTableTree = UIControlFunc.SearchTreeNode(projecttree, "projectschduler", "");
            if (ResourceTableTree == null) return;

            var document = ResourceTableTree.GetTag("projectschdulerdocument") as DocumentPanel;
            if (document == null) return;

            CloseDocument_Screen(document);
        }

        public bool HaveSchedulerBase(LibrarySolution.ProjectData project)
        {
            bool isOpened = false;
            if (project == null) return isOpened;

            var projecttree = project.GetTag("treeitem") as TreeViewWithIcons;
            if (projecttree == null) return false;

            var schedulerTree = UIControlFunc.SearchTreeNode(projecttree, "projectschduler", "");
            if (schedulerTree == null) return false;

            var document = schedulerTree.GetTag("projectschdulerdocument") as DocumentPanel;
            if (document == null) return false;

            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                var docpan = MainArea.Items[i] as DocumentPanel;
                if (docpan != null)
                {
                    var doccon = docpan.Content;

                    if (doccon == document.Content)
                    {
                        isOpened = true;
                        break;
                    }
                }
            }

            return isOpened;
        }

        public UserScheduler GetUserScheduler(LibrarySolution.ProjectData project)
        {
            if (project == null) return null;

            var projecttree = project.GetTag("treeitem") as TreeViewWithIcons;
            if (projecttree == null) return null;

            var schedulerTree = UIControlFunc.SearchTreeNode(projecttree, "projectschduler", "");
            if (schedulerTree == null) return null;

            var document = schedulerTree.GetTag("projectschdulerdocument") as DocumentPanel;
            if (document == null) return null;

            return document.Content as UserScheduler;
        }

        public void MenuSchedulerCanExec(LibrarySolution.ProjectData project)
        {
            var isOpen = HaveSchedulerBase(project);

            SetMenuEnable(RB35_1, LastProjectData != null && !isOpen, MenuEnableExtension);
            SetMenuEnable(RB35_2, LastProjectData != null && isOpen, MenuEnableExtension);
        }

        public void SchedulerExport(LibrarySolution.ProjectData project)
        {
            if (project.SchedulerSetting.Items.Count == 0)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0774", "스케줄러가 존재 하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            dlg.Title = "Scheduler Data Save";
            dlg.Filter = "Scheduler files (*." + PROJECTDEFINE.SchedulerExt + ")|*." + PROJECTDEFINE.SchedulerExt;
            dlg.DefaultExt = PROJECTDEFINE.SchedulerExt;
            dlg.FileName = "Scheduler";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    sydetro.iasm.File.SaveBinary(dlg.FileName, HwCommStruct.ToByteSW<Scheduler>(project.SchedulerSetting));
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
        }

        public void SchedulerLoad(LibrarySolution.ProjectData project)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Scheduler Data Save";
            dlg.Filter = "Scheduler files (*." + PROJECTDEFINE.SchedulerExt + ")|*." + PROJECTDEFINE.SchedulerExt;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    var data = HwCommStruct.FromByteSW<Scheduler>(sydetro.iasm.File.OpenBinary(dlg.FileName, false));
                    project.SchedulerSetting = data;
                    if (HaveSchedulerBase(project))
                        CloseDocument_Scheduler(project);
                    OpenDocument_Scheduler(project);
                }
                catch
                {

                }
            }
        }
        #endregion
        #region ResouceTable
        private bool CheckVectorMaxCounter(LibrarySolution.ProjectData project)
        {
            var isFail = false;
            var maxcounter = 8;
            var maxcountervalue = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.VectorFontTables), ReferenceFileFunc.COMMON_VECTORFONTTABLES_TABLECOUNTER);
            if (!maxcountervalue.IsNullOrEmpty())
            {
                if (maxcountervalue.isNumber()) maxcounter = maxcountervalue.ToInteger();
            }

            if (maxcounter <= project.AllResource.VectorFontTables.Count)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return true;
            }
            return isFail;
        }

        public bool NewResourceTable(LibrarySolution.ProjectData project)
        {
            bool isOK = false;

            if (CheckVectorMaxCounter(project)) return isOK;

            LibrarySolution.ResouceTable item = new LibrarySolution.ResouceTable();

            if (project.AllResource.VectorFontTables.Count != 0)
                item.Key = project.AllResource.VectorFontTables.Max((data) => data.Key) + 1;
            else
                item.Key = 1;

            item.DisplayName = Text_ResourceTable + "_" + item.Key.ToString("00");

            foreach (var data in project.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                item.Items.Add(new LibrarySolution.ResourceItem() { Lang = data.Lang });

            isOK = AddResourceTableTree(project, item, true);
            return isOK;
        }

        public bool AddResourceTableTree(LibrarySolution.ProjectData project, LibrarySolution.ResouceTable ValueItem, bool AddScreedToProject)
        {
            bool isOK = false;
            if (AddScreedToProject) project.AllResource.VectorFontTables.Add(ValueItem);
            TreeViewWithIcons treeitem = (TreeViewWithIcons)project.GetTag("treeitem");
            TreeViewWithIcons ResourceTableTree = UIControlFunc.SearchTreeNode(treeitem, "projectresource", "");
            ResourceTableTree.OnPreviewKeyDownEvent = (e, item) =>
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    //--------------------------
                    // Ctrl Key
                    //--------------------------
                    if (e.Key == Key.V)
                    {
                        PasteResouceTable(LastProjectData);
                    }
                }
            };

            TreeViewWithIcons screentree = new TreeViewWithIcons
            {
                IsExpanded = true,
                HeaderText2 = ValueItem.DisplayName,
                Icon = trimg_VectorTable,
                IconToolTip = "",
                NodeType = "resoucetableitem",
                TreeDebug = TreeDebug
            };
            screentree.SetTag("type", "resoucetableitem");
            screentree.SetTag("project", project);
            screentree.SetTag("resoucetable", ValueItem);
            screentree.OnPreviewKeyDownEvent = (e, item) =>
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    //--------------------------
                    // Ctrl Key
                    //--------------------------
                    if (e.Key == Key.C)
                    {
                        CopyResouceTable(LastProjectData, LastResouceTableData);
                    }
                    else if (e.Key == Key.X)
                    {
                        CopyResouceTable(LastProjectData, LastResouceTableData);
                        RemoveResouceTableTree(LastProjectData, LastResouceTableData);
                    }
                }
                else
                {
                    //--------------------------
                    // Not Ctrl Key
                    //--------------------------
                    if (e.Key == Key.Delete)
                    {
                        if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            RemoveResouceTableTree(LastProjectData, LastResouceTableData);
                        }
                    }
                    else if (e.Key == Key.Escape)
                    {
                        screentree.NameMode(false);
                    }
                    else if (e.Key == Key.Enter)
                    {
                        screentree.NameMode(false);
                    }
                    else if (e.Key == Key.F2)
                    {
                        screentree.NameMode(true);
                    }

                    if (!screentree.isModeChange)
                        e.Handled = true;
                }
            };
            screentree.NameChangeEvent = (ex) =>
            {
                ValueItem.DisplayName = ex;
            };
            ResourceTableTree.Items.Add(screentree);

            ValueItem.SetTag("treeitem", screentree);
            if (!ResourceTableTree.IsExpanded)
                ResourceTableTree.IsExpanded = true;

            //Document 추가
            if (AddScreedToProject)
                OpenDocument_ResourceTable(project, ValueItem);

            RefreshLangData(true, false);

            isOK = true;
            return isOK;
        }

        /// <summary>
        /// 다국어 테이블 문서 열기
        /// </summary>
        public void OpenDocument_ResourceTable(LibrarySolution.ProjectData project, LibrarySolution.ResouceTable ValueItem)
        {
            var ResourceTableTree = ValueItem.GetTag("treeitem") as TreeViewWithIcons;
            var document = ResourceTableTree.GetTag("maindocument") as DocumentPanel;
            if (document != null)
            {
                document.IsActive = true;
            }
            else
            {
                UserDataGridLanguageTable dataGrid = new UserDataGridLanguageTable();
                dataGrid.Load(project, ValueItem, UserDataGridLanguageTable.LangTypes.Vector);
                DocumentPanel documentPanel = new DocumentPanel
                {
                    Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + ValueItem.Key.ToString() + " " + ValueItem.DisplayName,
                    Content = dataGrid
                };
                ThemeManager.SetThemeName(documentPanel, Theme.LightGrayName);
                this.MainArea.Items.Add(documentPanel);
                dataGrid.SetTag("project", project);
                dataGrid.SetTag("resoucetable", ValueItem);
                dataGrid.SetTag("treeitem", ResourceTableTree);
                ResourceTableTree.SetTag("maindocument", documentPanel);
                ResourceTableTree.SetTag("mainresoucetable", dataGrid);
                documentPanel.IsActive = true;
                if (ResourceTableTree != null && !ResourceTableTree.IsSelected)
                    ResourceTableTree.IsSelected = true;
                MenuCanExec();
            }
        }

        /// <summary>
        /// 다국어 테이블 문서 닫기
        /// </summary>
        public void CloseDocument_ResourceTable(LibrarySolution.ProjectData project, LibrarySolution.ResouceTable ValueItem)
        {
            var ResourceTableTree = ValueItem.GetTag("treeitem") as TreeViewWithIcons;
            if (ResourceTableTree == null) return;

            var document = ResourceTableTree.GetTag("maindocument") as DocumentPanel;
            if (document == null) return;

            CloseDocument_Screen(document);
        }

        /// <summary>
        /// Copy VectorTable
        /// </summary>
        private void CopyResouceTable(LibrarySolution.ProjectData project, LibrarySolution.ResouceTable ValueItem, bool ismegShow = true)
        {
            CopyProjectData = project;
            CopyResouceTableData = ValueItem;

            if (ismegShow) MessageBoxEx.Show(Module.GetAppResource("__SYS_0775", "다국어테이블이 복사 되었습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Paste VectorTable
        /// </summary>
        private void PasteResouceTable(LibrarySolution.ProjectData project)
        {
            if (CopyProjectData == null || CopyResouceTableData == null)
                return;

            if (CheckVectorMaxCounter(project)) return;

            LibrarySolution.ResouceTable newitem = new LibrarySolution.ResouceTable();
            newitem = sydetro.iasm.Convert.CopyHwCommStruct(CopyResouceTableData);

            if (project.AllResource.VectorFontTables.Count != 0)
                newitem.Key = project.AllResource.VectorFontTables.Max((data) => data.Key) + 1;
            else
                newitem.Key = 1;

            newitem.DisplayName = newitem.DisplayName + "_" + newitem.Key.ToString("00");
            AddResourceTableTree(project, newitem, true);
        }

        public void RemoveResouceTableTree(LibrarySolution.ProjectData project, LibrarySolution.ResouceTable ValueItem)
        {
            var ResourceTableTree = ValueItem.GetTag("treeitem") as TreeViewWithIcons;
            CloseDocument_ResourceTable(project, ValueItem);
            project.AllResource.VectorFontTables.Remove(ValueItem);
            var ResourceTree = ResourceTableTree.Parent as TreeViewWithIcons;
            ResourceTree.Items.Remove(ResourceTableTree);
            RefreshLangData(true, true);
        }

        public bool HaveVectorTableItemBase(LibrarySolution.ResouceTable item)
        {
            bool isOpened = false;
            var ResourceTableTree = item.GetTag("treeitem") as TreeViewWithIcons;
            if (ResourceTableTree == null) return isOpened;

            UserDataGridLanguageTable VectorTable = ResourceTableTree.GetTag("mainresoucetable") as UserDataGridLanguageTable;

            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                var docpan = MainArea.Items[i] as DocumentPanel;
                if (docpan != null)
                {
                    var doccon = docpan.Content;

                    if (doccon == VectorTable)
                    {
                        isOpened = true;
                        break;
                    }
                }
            }

            return isOpened;
        }

        /// <summary>
        /// 가변아스키테이블들 csv저장
        /// </summary>
        public void VectorFontTablesingleExport(LibrarySolution.ResouceTable Table, LibrarySolution.ProjectData project)
        {

            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            dlg.Title = "ResourceTable Data Save";
            dlg.Filter = "ResourceTable files (*.csv)|*.csv";
            dlg.DefaultExt = "csv";
            dlg.FileName = Table.DisplayName;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (ResourceTableExportCore(dlg.FileName, project, Table))
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0560", "내보내기가 완료 되었습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// 다국어 테이블 전체 CSV 내보내기
        /// </summary>
        public void ResourceTableMultiExport(LibrarySolution.ProjectData project)
        {
            if (project.AllResource.VectorFontTables.Count == 0)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            dlg.Description = "ResourceTable Data Save";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (var ResourceTable in project.AllResource.VectorFontTables)
                    ResourceTableExportCore(dlg.SelectedPath + "\\" + ResourceTable.DisplayName + ".csv", project, ResourceTable);
            }
        }

        /// <summary>
        /// 다국어 테이블 CSV로 내보내기
        /// </summary>
        private bool ResourceTableExportCore(string FilePath, LibrarySolution.ProjectData project, LibrarySolution.ResouceTable Table)
        {
            Cursor = Cursors.AppStarting;

            string header;
            string ReadMe;
            string csvVectorResourceAttr;
            try
            {
                header = "ResourceTable Export - Miledor Type\n";
                ReadMe = "Do not Edit the Below First Line!!\n\n";
                csvVectorResourceAttr = Table.DisplayName + "\n";
                List<string> AttrFirst = new List<string>();
                AttrFirst.Add("");
                foreach (LanguageInfo lang in project.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                {
                    AttrFirst.Add(lang.Lang);
                }

                List<string[]> Writedatas = new List<string[]>();

                List<string> values = new List<string>();
                values.Clear();
                //첫라인에 첫행은 언어명
                values.Add("INDEX");
                foreach (LanguageInfo lang in project.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                {
                    values.Add(LanguageFunc.FindLanguageVectorDisplayName(lang.Lang));
                }
                Writedatas.Add(values.ToArray());

                if (Table.Items.Count != 0)
                {
                    var maxcnt = LanguageFunc.ResouceTableMaxIndex(Table);

                    //제일 처음에 인덱스 번호가 0 번이 아닐 가능서이 있으므로 1부터 시작
                    for (int j = 1; j < maxcnt + 1; j++)
                    {
                        values.Clear();
                        //인덱스만 클라이언트 구조와 맞추기 위해서 1부터 시작
                        values.Add(j.ToString());
                        foreach (LanguageInfo lang in project.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                        {
                            var item = Table.Items.Find((data) => data.Lang == lang.Lang);
                            if (item != null)
                            {
                                if (item.Items.Exists((data) => data.RowIndex == j))
                                {
                                    values.Add(item.Items.Find((data) => data.RowIndex == j).VectorValue);
                                }
                                else
                                {
                                    values.Add("");
                                }
                            }
                        }
                        Writedatas.Add(values.ToArray());
                    }
                }
                string csvText = CsvWriter.WriteToText(AttrFirst.ToArray(), Writedatas, ',');
                System.IO.File.WriteAllText(FilePath, header + ReadMe + csvVectorResourceAttr + csvText, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }

            Cursor = Cursors.Arrow;
            return true;
        }
        #endregion
    }
}
