using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Docking;

using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow
    {
        public bool AddRecipeTree(ProjectData project , RecipeItem newitem, bool AddScreedToProject)
        {
            bool Result = false;

            if (AddScreedToProject) project.Recipe.DefaultRecipes.Add(newitem);

            TreeViewWithIcons pii = (TreeViewWithIcons)project.GetTag("treeitem");
            TreeViewWithIcons targetscreenroot = UIControlFunc.SearchTreeNode(pii, "projectrecipe", "");

            if (targetscreenroot.GetTag("pastekeydown") == null)
            {
                targetscreenroot.SetTag("pastekeydown", true);
                targetscreenroot.KeyDown += (sender, e) =>
                {
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        if (targetscreenroot.Equals(e.OriginalSource as TreeViewWithIcons))
                        {
                            if (e.Key == Key.V)
                            {
                                PasteRecipe(LastProjectData);
                                e.Handled = true;
                            }
                        }
                    }
                };
            }

            TreeViewWithIcons screentree = new TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText1 = newitem.RecipeID.ToString(),
                HeaderText2 = newitem.RecipeName,
                Icon = trimg_Recipe,
                IconToolTip = "",
                NodeType = "RecipeItem",
                TreeDebug = TreeDebug
            };

            screentree.SetTag("type", screentree.NodeType);
            screentree.SetTag("project", project);
            screentree.SetTag("RecipeItem", newitem);

            screentree.KeyDown += (sender, e) =>
            {
                if (screentree.Equals(e.OriginalSource as TreeViewWithIcons))
                {
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        if (e.Key == Key.C)
                        {
                            CopyRecipe(project, newitem);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.X)
                        {
                            CopyRecipe(project, newitem, true);
                            RemoveRecipe(project, newitem);
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (e.Key == Key.Delete)
                        {
                            if (MessageBoxEx.Show(
                            Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?"),
                            MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                RemoveRecipe(project, newitem);
                                e.Handled = true;
                            }
                        }
                        else if (e.Key == Key.Escape)
                        {
                            screentree.NameMode(false);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.Return)
                        {
                            screentree.NameMode(false);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.F2)
                        {
                            screentree.NameMode(true);
                            e.Handled = true;
                        }

                        if (!screentree.isModeChange) e.Handled = true;
                    }
                }
                else
                {
                    if (e.Key == Key.Escape)
                    {
                        screentree.NameMode(false);
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Return)
                    {
                        screentree.NameMode(false);
                        e.Handled = true;
                    }
                }
            };

            screentree.NameChangeEvent = new Action<string>((ex) =>
                {
                    screentree.HeaderText2 = newitem.RecipeName = ex;
                }
            );

            newitem.SetTag("treeitem", screentree);

            if (targetscreenroot.Items.Count < newitem.RecipeID)
            {

                bool IsInsert = false;
                foreach (TreeViewWithIcons tvi in targetscreenroot.Items)
                {
                    RecipeItem srt = tvi.GetTag("RecipeItem") as RecipeItem;
                    if (srt.RecipeID > newitem.RecipeID)
                    {
                        int ind = targetscreenroot.Items.IndexOf(tvi);
                        targetscreenroot.Items.Insert(ind, screentree);
                        IsInsert = true;
                        break;
                    }
                }

                if (!IsInsert)
                    targetscreenroot.Items.Add(screentree);
            }
            else
            {
                targetscreenroot.Items.Insert(newitem.RecipeID - 1, screentree);
            }

            if (!targetscreenroot.IsExpanded) targetscreenroot.IsExpanded = true;
            if (AddScreedToProject) OpenDocument_Recipe(project, newitem);

            Result = true;
            return Result;
        }

        public void OpenDocument_Recipe(ProjectData project , RecipeItem item, int index = -1)
        {
            TreeViewWithIcons titem = item.GetTag("treeitem") as TreeViewWithIcons;

            DevExpress.Xpf.Docking.DocumentPanel maindocument = titem.GetTag("maindocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (maindocument != null)
            {
                maindocument.IsActive = true;
                if(index != -1) ((UserRecipeItemSetting)maindocument.Content).Selecteditem(index);
                return;
            }

            UserRecipeItemSetting tmainscreen = new UserRecipeItemSetting();

            tmainscreen.SET_COMMON_RECIPE_BLOCKCOUNT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_BLOCKCOUNT));
            tmainscreen.SET_COMMON_RECIPE_ADDRESSCOUNT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_ADDRESSCOUNT));
            tmainscreen.SET_COMMON_RECIPE_USESIGN(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_USESIGN));
            tmainscreen.SET_COMMON_RECIPE_ISSHOWHEX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_ISSHOWHEX));

            tmainscreen.Load(project, item);
            if (index != -1) tmainscreen.Selecteditem(index);

            DevExpress.Xpf.Docking.DocumentPanel dp = new DevExpress.Xpf.Docking.DocumentPanel();
            dp.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + item.RecipeID.ToString() + " " + item.RecipeName;
            dp.Content = tmainscreen;

            DevExpress.Xpf.Core.ThemeManager.SetThemeName(dp, "None");

            MainArea.Items.Add(dp);

            tmainscreen.SetTag("project", project);
            tmainscreen.SetTag("RecipeItem", item);
            tmainscreen.SetTag("treeitem", titem);

            titem.SetTag("maindocument", dp);
            titem.SetTag("mainresoucetable", tmainscreen);

            dp.IsActive = true;
            if (titem != null && !titem.IsSelected) titem.IsSelected = true;
            MenuCanExec();
        }

        public void CloseDocument_Recipe(ProjectData project, RecipeItem screen)
        {
            TreeViewWithIcons sceentree = screen.GetTag("treeitem") as TreeViewWithIcons;
            if (sceentree == null) return;

            DevExpress.Xpf.Docking.DocumentPanel maindocument = sceentree.GetTag("maindocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (maindocument == null) return;

            CloseDocument_Screen(maindocument);
            MenuCanExec();
        }

        // 복사 붙여넣기
        private void CopyRecipe(ProjectData project, RecipeItem table, bool isCut = false)
        {
            CopyProjectData = project;
            table.SetTag("copytype", isCut);
            CopyRecipeItemData = table;
        }

        public void RemoveRecipe(ProjectData project, RecipeItem resoucetable)
        {
            TreeViewWithIcons treeitem = resoucetable.GetTag("treeitem") as TreeViewWithIcons;

            CloseDocument_Recipe(project, resoucetable);

            project.Recipe.DefaultRecipes.Remove(resoucetable);
            TreeViewWithIcons subFileTreeItem = (TreeViewWithIcons)treeitem.Parent;
            subFileTreeItem.Items.Remove(treeitem);
        }

        private void PasteRecipe(ProjectData project)
        {
            if (CopyProjectData == null || CopyRecipeItemData == null) return;

            SortedList<string, ReferenceStruct> srcValue = ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.RecipeUI);
            var maxCount = 8;
            string STT_COMMON_RECIPE_MAXCOUNTER = ReferenceFileFunc.GetRefDefalut(srcValue, ReferenceFileFunc.COMMON_RECIPE_MAXCOUNTER);
            if (!STT_COMMON_RECIPE_MAXCOUNTER.IsNullOrEmpty())
            {
                if(STT_COMMON_RECIPE_MAXCOUNTER.isNumber())
                {
                    maxCount = STT_COMMON_RECIPE_MAXCOUNTER.ToInteger();
                }
            }

            if (project.Recipe.DefaultRecipes.Count >= maxCount)
            {
                MessageBoxEx.Show(
                                Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다."),
                                MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            bool cutstatus = CopyRecipeItemData.GetTag("copytype").ToBool();
            if (cutstatus)
            {
                FrmRecipeNoSelect frm = new FrmRecipeNoSelect();
                frm.Load(project, CopyRecipeItemData);
                var result = frm.ShowDialog();
                if (result != true)
                    return;
            }

            RecipeItem newitem = new RecipeItem();
            newitem = CopyRecipeItemData.CopyHwCommStruct<RecipeItem>();


            if (!cutstatus) newitem.RecipeID = AlignRecipe(project);

            newitem.RecipeName = Module.GetAppResource("__SYS_0375", "레시피") + "_" + newitem.RecipeID.ToString();

            AddRecipeTree(project, newitem, true);
        }


        public bool HaveRecipeitemBase(RecipeItem item)
        {
            bool result = false;
            TreeViewWithIcons titem = item.GetTag("treeitem") as TreeViewWithIcons;

            DevExpress.Xpf.Docking.DocumentPanel maindocument = (DevExpress.Xpf.Docking.DocumentPanel)titem.GetTag("maindocument");
            if (maindocument == null) return false;

            for (int i = 0; i < MainArea.Items.Count; i++)
            {

                var Contentitem = MainArea.Items[i] as DevExpress.Xpf.Docking.DocumentPanel;

                if (Contentitem != null)
                {
                    var content = Contentitem.Content;
                    if (content == maindocument.Content)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        public UserRecipeItemSetting GetUserRecipeItemSetting(ProjectData project, RecipeItem item)
        {
            TreeViewWithIcons titem = item.GetTag("treeitem") as TreeViewWithIcons;
            DevExpress.Xpf.Docking.DocumentPanel maindocument = titem.GetTag("maindocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (maindocument == null) return null;
            return maindocument.Content as UserRecipeItemSetting;
        }
    

        public int AlignRecipe(ProjectData project)
        {
            int available = 1;

            while (true)
            {
                bool same = false;
                // search                   
                for (int x = 0; x < project.Recipe.DefaultRecipes.Count; x++)
                {
                    if (project.Recipe.DefaultRecipes[x].RecipeID == available)
                    {
                        same = true;
                        break;
                    }
                }

                // not found
                if (!same)
                {
                    break;
                }

                available++;
            }
            return available;
        }

        public void RecipeNumberChange(ProjectData project, RecipeItem item)
        {
            if (item != null)
            {
                FrmRecipeNumberChange frm = new FrmRecipeNumberChange();
                frm.Load(project, item);

                if (frm.ShowDialog() == true)
                {
                    TreeViewWithIcons titem = item.GetTag("treeitem") as TreeViewWithIcons;

                    if (titem == null) return;

                    titem.HeaderText1 = item.RecipeID.ToString();

                    DevExpress.Xpf.Docking.DocumentPanel maindocument = titem.GetTag("maindocument") as DevExpress.Xpf.Docking.DocumentPanel;
                    if (maindocument != null)
                    {
                        maindocument.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + item.RecipeID.ToString() + " " + item.RecipeName;
                    }

                    TreeViewWithIcons ParentItem = (TreeViewWithIcons)titem.Parent;
                    ParentItem.Items.Remove(titem);

                    if (ParentItem.Items.Count < item.RecipeID)
                    {
                        bool IsInsert = false;
                        foreach (TreeViewWithIcons tvi in ParentItem.Items)
                        {
                            RecipeItem srt = tvi.GetTag("RecipeItem") as RecipeItem;
                            if (srt.RecipeID > item.RecipeID)
                            {
                                int ind = ParentItem.Items.IndexOf(tvi);
                                ParentItem.Items.Insert(ind, titem);
                                IsInsert = true;
                                break;
                            }
                        }

                        if (!IsInsert)
                            ParentItem.Items.Add(titem);
                    }
                    else
                    {
                        ParentItem.Items.Insert(item.RecipeID - 1, titem);
                    }
                }
            }
        }

        public void RecipeSingleExport(ProjectData project, RecipeItem Item)
        {
            System.Windows.Forms.SaveFileDialog ds = new System.Windows.Forms.SaveFileDialog();
            ds.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            ds.Title = "Recipe Data Save";
            ds.Filter = "Recipe files (*.csv)|*.csv";
            ds.DefaultExt = "csv";

            ds.FileName = Item.RecipeName;

            if (ds.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if(RecipeExportCore(ds.FileName, project, Item))
                MessageBoxEx.Show(
                               Module.GetAppResource("__SYS_0560", "내보내기가 완료 되었습니다."),
                               MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }


        public void RecipeMultiExport(ProjectData project)
        {
            if (project.Recipe.DefaultRecipes.Count == 0)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0772", "레시피가 존재 하지 않습니다."),
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            System.Windows.Forms.FolderBrowserDialog ds = new System.Windows.Forms.FolderBrowserDialog();
            ds.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            ds.Description = "Recipe Data Save";

            if (ds.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (RecipeItem rp in project.Recipe.DefaultRecipes)
                {
                    string newfilename = ds.SelectedPath + @"\" + rp.RecipeName + @".csv";

                    if (File.FileExist(newfilename, true))
                        newfilename = File.GetFileNameRandom(ds.SelectedPath + @"\" + rp.RecipeName + @".csv");

                    RecipeExportCore(newfilename, project, rp);
                }
            }
        }

        private bool RecipeExportCore(string FilePath, ProjectData project, RecipeItem item)
        {
            Cursor = System.Windows.Input.Cursors.AppStarting;

            try
            {
                string head = "Recipe Export - Miledor Type";
                string tab = ",";
                string csvFilename = FilePath; // 파일 이름

                using (System.IO.StreamWriter file = new System.IO.StreamWriter(csvFilename, false, Encoding.GetEncoding("euc-kr")))
                {

                    #region Header

                    file.Write(head);
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.WriteLine("");
                    file.WriteLine("Do not Edit the Below First Line!!");
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.WriteLine("");
                    file.Write(ToCsvField(item.RecipeName));
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.Write("");
                    file.Write(tab);
                    file.WriteLine("");
                    file.Write("DeviceName");
                    file.Write(tab);
                    file.Write("DeviceDataType");
                    file.Write(tab);
                    file.Write("DeviceBlockCount");
                    file.Write(tab);
                    file.Write("DeviceRowCount");
                    file.Write(tab);
                    file.Write("Description");
                    file.Write(tab);
                    file.Write("isSigned");
                    file.Write(tab);
                    file.WriteLine("");
                    file.Write(AddressFunc.GetAddressDisplay(project, item.WriteStartAddress, true));
                    file.Write(tab);
                    file.Write((int)item.AddressCountType);
                    file.Write(tab);
                    file.Write((int)item.BlockCount);
                    file.Write(tab);
                    file.Write(item.AddressCount);
                    file.Write(tab);
                    file.Write(ToCsvField(item.Description));
                    file.Write(tab);
                    file.Write(item.UseSign);
                    file.Write(tab);
                    file.WriteLine("");
                    for (int i = 0; i < item.BlockCount; i++)
                    {
                        file.Write("Data" + i.ToString());
                        file.Write(tab);
                    }
                    file.WriteLine("");
                    #endregion

                    for (int i = 0; i < item.ALLDataSW.Count; i++)
                    {
                        if (i != 0)
                        {
                            if (i % item.BlockCount == 0)
                                file.WriteLine("");
                        }

                        file.Write(item.ALLDataSW[i]);
                        file.Write(tab);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
            finally
            {
                Cursor = System.Windows.Input.Cursors.Arrow;
            }
            return true;
        }
      

        public void RecipeSingleLoad(ProjectData project, bool isSingle = true)
        {
            if (CheckRecipeMaxCounter(project))
                return;

            string head = "Recipe Export - Miledor Type";
            string tab = ",";
            System.Windows.Forms.OpenFileDialog ds = new System.Windows.Forms.OpenFileDialog();
            ds.Title = "Recipe Data Select";
            ds.Filter = "Recipe files (*.csv)|*.csv";
            ds.Multiselect = true;

            if (ds.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Cursor = System.Windows.Input.Cursors.AppStarting;

                foreach (string filename in ds.FileNames)
                {
                    if(CheckRecipeMaxCounter(project))
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0773", "최대 개수를 초과 했습니다."),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    }

                    try
                    {
                        using (System.IO.StreamReader file = new System.IO.StreamReader(filename, Encoding.GetEncoding("euc-kr")))
                        {
                            string Header = file.ReadLine().ReplaceEx(tab, "", false);
                            
                            if (head == Header)
                            {
                                file.ReadLine();
                                file.ReadLine();
                                string name = iasm.Convert.SplitCsvLine(file.ReadLine())[0].Replace("\"\"", "\"");

                                file.ReadLine();
                                string[] Contents = iasm.Convert.SplitCsvLine(file.ReadLine()).Select(field => field.Replace("\"\"", "\"")).ToArray(); 
                                RecipeItem newitem = new RecipeItem();
                                AddressData tempdata = new AddressData();
                                string writeaddress = Contents[0];
                                if(!writeaddress.IsNullOrEmpty())
                                {
                                    if (AddressFunc.GetStringAddress(project, writeaddress, AddressFunc.AddressRange.RecipeDevice, ref tempdata))
                                        newitem.WriteStartAddress = tempdata;
                                }

                                newitem.AddressCountType = (byte)Contents[1].ToInteger();
                                newitem.BlockCount = (byte)Contents[2].ToInteger();
                                newitem.AddressCount = Contents[3].ToInteger();
                                newitem.Description = Contents[4];                            
                                newitem.UseSign = Contents[5].ToBool();
                                newitem.RecipeName = name;
                                newitem.RecipeID = AlignRecipe(project);

                                file.ReadLine();

                                while (!file.EndOfStream)
                                {
                                    string[] Datas = file.ReadLine().RemoveRight(tab).Split(tab);

                                    for (int b = 0; b < newitem.BlockCount; b++)
                                    {
                                        string val = Datas[b];
                                        if (!newitem.UseSign)
                                        {
                                            if (val.ToLong() < 0) val = "";
                                        }
                                        newitem.ALLDataSW.Add(val);
                                    }
                                }
                                AddRecipeTree(project, newitem, true);
                            }
                            else
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0562", "올바른 형식 아닙니다."),
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBoxEx.Show(e.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    }
                    finally
                    {
                        Cursor = System.Windows.Input.Cursors.Arrow;
                    }                                
                }
            }
        }


        private bool CheckRecipeMaxCounter(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> srcValue = ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.RecipeUI);
            var maxCount = 8;
            string STT_COMMON_RECIPE_MAXCOUNTER = ReferenceFileFunc.GetRefDefalut(srcValue, ReferenceFileFunc.COMMON_RECIPE_MAXCOUNTER);
            if (!STT_COMMON_RECIPE_MAXCOUNTER.IsNullOrEmpty())
            {
                if (STT_COMMON_RECIPE_MAXCOUNTER.isNumber())
                {
                    maxCount = STT_COMMON_RECIPE_MAXCOUNTER.ToInteger();
                }
            }

            if (Pdata.Recipe.DefaultRecipes.Count >= maxCount)
            {
                MessageBoxEx.Show(
                                Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다."),
                                MessageBoxButton.OK, MessageBoxImage.Error);
                return true;
            }

            return false;

        }

        public void OpenDocument_Scheduler(ProjectData project)
        {       
            TreeViewWithIcons treeproject = (TreeViewWithIcons)project.GetTag("treeitem");
            TreeViewWithIcons projectschduler = UIControlFunc.SearchTreeNode(treeproject, "projectschduler", "");

            DevExpress.Xpf.Docking.DocumentPanel projectschdulerdocument = projectschduler.GetTag("projectschdulerdocument") as DevExpress.Xpf.Docking.DocumentPanel;
            if (projectschdulerdocument != null)
            {
                projectschdulerdocument.IsActive = true;
                return;
            }

            UserScheduler tmainscreen = new UserScheduler();
            tmainscreen.SET_COMMON_SCHEDULER_MAXCOUNTER(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_SCHEDULER_MAXCOUNTER));             
            tmainscreen.Load(project);
            
            DevExpress.Xpf.Docking.DocumentPanel dp = new DevExpress.Xpf.Docking.DocumentPanel();
            dp.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + Module.GetAppResource("__SYS_0374", "스케줄러");
            dp.Content = tmainscreen;

            DevExpress.Xpf.Core.ThemeManager.SetThemeName(dp, "LightGray");

            MainArea.Items.Add(dp);

            tmainscreen.SetTag("project", project);
            tmainscreen.SetTag("treeitem", projectschduler);

            projectschduler.SetTag("projectschdulerdocument", dp);

            dp.IsActive = true;
            if (projectschduler != null && !projectschduler.IsSelected) projectschduler.IsSelected = true;
            MenuCanExec();
        }

 
    }
}
