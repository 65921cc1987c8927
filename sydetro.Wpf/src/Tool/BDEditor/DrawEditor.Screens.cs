/*
 * Manages the editor's resource-table and screen documents by linking data objects, tree-view
 * nodes and editor controls through string tags. A data object's "treeitem" tag points to its tree
 * node. The node caches the open control: the language grid under ResourceTable_UserControlKey,
 * the MainDraw under "maindraw". Opening builds a control only when that tag is empty, and closing
 * clears it. New and pasted screens go through AlignScreenNo, then AddScreenTree, then
 * OpenDocument_Screen. Screens are copied through the system clipboard, resource tables through
 * fields, and the Editor/Screen events tell the host each change.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        #region Resouce Function

        /// <summary>
        /// 리소스 테이블 화면을 엽니다.
        /// </summary>
        /// <param name="project"> 프로젝트 정보 </param>
        /// <param name="ValueItem"> 리소스 테이블 정보 </param>
        public void OpenDocument_ResourceTable(sydetro.Type.BD_Project project, sydetro.Type.BD_ResouceTable ValueItem)
        {
            // The table must already carry a "treeitem" tag, because the node is read on the next
            // line without a null check.
            var resourcetree = ValueItem.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            var languagetable = (User_BD_DataGridLanguageTable)resourcetree.GetTag(ResourceTable_UserControlKey);
            // The tree node caches the grid control, so it is built and loaded only on the first
            // open; later opens reuse the same control and its state.
            if (languagetable == null)
            {
                languagetable = new User_BD_DataGridLanguageTable();
                languagetable.Load(this, project, ValueItem);
                // These tags let CloseResourceTable and the host get from the control back to its
                // project, table and tree node.
                languagetable.SetTag("project", project);
                languagetable.SetTag(ResourceTable_DataKey, ValueItem);
                languagetable.SetTag("treeitem", resourcetree);
                // Caching the control on the node is what makes the next open reuse it and lets
                // CloseDocument_ResourceTable find it.
                resourcetree.SetTag(ResourceTable_UserControlKey, languagetable);
            }
            // For a resource table, Screen and DrawEditor stay null and the control travels in
            // OtherData, which lets handlers tell it apart from a screen document.
            if (EditorOpenEvent != null) EditorOpenEvent(this, new BD_ScreenInfoEventArgs() { Project = project, Screen = null, DrawEditor = null, OtherData = languagetable });
            if (resourcetree != null && !resourcetree.IsSelected)
                resourcetree.IsSelected = true;
            // Menu command states are refreshed after the open so they match the new document.
            MenuCanExec();
        }

        /// <summary>
        /// 리소스 테이블 화면이 열려 있다면 닫아 줍니다.
        /// </summary>
        /// <param name="project"> 프로젝트 정보 </param>
        /// <param name="ValueItem"> 리소스 테이블 정보 </param>
        private void CloseDocument_ResourceTable(sydetro.Type.BD_Project project, sydetro.Type.BD_ResouceTable ValueItem)
        {
            // Returns without doing anything when the table has no tree node or no open control,
            // so closing an unopened table is a no-op.
            var resourcetree = ValueItem.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (resourcetree == null) return;
            var languagetable = resourcetree.GetTag(ResourceTable_UserControlKey) as User_BD_DataGridLanguageTable;
            if (languagetable == null) return;
            // The close event is raised before the cached control is cleared, so handlers still
            // get the control in OtherData.
            if (EditorCloseEvent != null) EditorCloseEvent(this, new BD_ScreenInfoEventArgs() { Project = project, OtherData = languagetable });
            CloseResourceTable(languagetable);
        }

        /// <summary>
        /// Clears the cached control from the tree node, so the next OpenDocument_ResourceTable
        /// builds and loads a fresh grid.
        /// </summary>
        private void CloseResourceTable(User_BD_DataGridLanguageTable Value)
        {
            if (Value == null) return;
            var tree = (sydetro.Wpf.Extension.TreeViewWithIcons)Value.GetTag("treeitem");
            if (tree != null) tree.SetTag(ResourceTable_UserControlKey, null);
            MenuCanExec();
        }

        /// <summary>
        /// Only the project and table references are stored here; the duplicate is made at paste
        /// time from the source's state at that moment.
        /// </summary>
        private void CopyResouceTable(sydetro.Type.BD_Project project, sydetro.Type.BD_ResouceTable ValueItem, bool ismegShow = true)
        {
            CopyProjectData = project;
            CopyResouceTableData = ValueItem;
        }

        private void PasteResouceTable(sydetro.Type.BD_Project project)
        {
            // Nothing is pasted until a copy has stored both the project and the table.
            if (CopyProjectData == null || CopyResouceTableData == null) return;
            sydetro.Type.BD_ResouceTable table = new sydetro.Type.BD_ResouceTable();
            // The pasted table is built by CopyHwCommStruct from the stored source table.
            table = iasm.Convert.CopyHwCommStruct(CopyResouceTableData);
            // The new key is the largest key in the project's VectorFontTables plus one, or 1 when
            // the list is empty; for example, keys 1, 2 and 5 give key 6.
            if (project.AllResource.VectorFontTables.Count != 0)
                table.Key = project.AllResource.VectorFontTables.Max(data => data.Key) + 1;
            else
                table.Key = 1;
            // The key is appended with two-digit formatting, so "Font" with key 6 becomes
            // "Font_06", while a key of 100 or more prints in full, such as "Font_100".
            table.DisplayName = table.DisplayName + "_" + table.Key.ToString("00");
            AddResourceTableTree(project, table, true);
        }

        /// <summary>
        /// The tree node is read before anything else. Next the open document is closed while its
        /// tags are intact, then the table leaves the project list and its node leaves the parent
        /// section, and last FireResourceScreenTextChange runs.
        /// </summary>
        public void RemoveResouceTableTree(sydetro.Type.BD_Project project, sydetro.Type.BD_ResouceTable ValueItem)
        {
            var resourcetree = ValueItem.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            CloseDocument_ResourceTable(project, ValueItem);
            project.AllResource.VectorFontTables.Remove(ValueItem);
            // The node's parent is cast directly, so the node must still be attached to a section
            // when this runs.
            var sectiontreeitem = (sydetro.Wpf.Extension.TreeViewWithIcons)resourcetree.Parent;
            sectiontreeitem.Items.Remove(resourcetree);
            FireResourceScreenTextChange(project);
        }

        /// <summary>
        /// Returns the grid control cached on the table's tree node, or null when the table is not
        /// open; the table must have a "treeitem" tag.
        /// </summary>
        public User_BD_DataGridLanguageTable GetResourceTable(sydetro.Type.BD_ResouceTable ValueData)
        {
            var resourcetree = ValueData.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            return (User_BD_DataGridLanguageTable)resourcetree.GetTag(ResourceTable_UserControlKey);
        }

        #endregion


        #region Screen Project Function

        /// <summary>
        /// Raised when a resource table or a screen is opened. For a screen it fires on every open,
        /// even when its MainDraw already exists.
        /// </summary>
        public event ScreenStateEventArgsHandler EditorOpenEvent;
        /// <summary>
        /// Raised after a resource table or screen document has been found open and is being
        /// closed.
        /// </summary>
        public event ScreenStateEventArgsHandler EditorCloseEvent;
        /// <summary>
        /// Raised when a screen title is edited in the tree or the base-screen settings dialog is
        /// accepted.
        /// </summary>
        public event ScreenStateEventArgsHandler ScreenNameChangeEvent;
        /// <summary>
        /// Raised by SettingScreen before any built-in dialog; a handler that sets isCutomWindows
        /// suppresses that dialog.
        /// </summary>
        public event ScreenStateEventArgsHandler ScreenSettingEvent;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public bool NewScreen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenTypes screentype, sydetro.Type.BD_ScreenData copyscreen = null)
        {
            bool result = false;
            sydetro.Type.BD_ScreenData screen;
            // Without a screen to copy, a fresh screen of the given type comes from
            // BD_ScreenDataNewCreate; otherwise the passed object itself is added.
            if (copyscreen == null)
            {
                //기본 혹은 윈도우 화면 생성 시 필요한 정보를 여기서 프로퍼티 폼으로 받아야함
                //프로퍼티 폼에서  
                //프로젝트 정보 확인후 화면 추가 
                screen = BD_ScreenDataNewCreate(screentype);
            }
            else
            {
                screen = copyscreen;
            }
            // Delegates to the overload that aligns numbering and adds the screen to the project
            // and the tree.
            result = NewScreen(project, screen, screentype);
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="project"></param>
        /// <param name="screen"></param>
        /// <param name="screentype"></param>
        /// <returns></returns>
        public bool NewScreen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen, sydetro.Type.BD_ScreenTypes screentype)
        {
            bool result = false;
            //프로퍼티 폼에서  
            //프로젝트 정보 확인후 화면 추가             
            AlignScreenNo(project, screen, screentype, false);
            // Numbering is aligned first, so the ScreenNo that AddScreenTree shows and sorts by is
            // settled; the screen is added to the project, and the limit check and opening use
            // their defaults.
            result = AddScreenTree(project, screen, screentype, true);
            return result;
        }

        /// <summary>
        /// 트리뷰 섹션에 화면 추가 합니다.
        /// </summary>
        /// <param name="project"> 프로젝트 정보 </param>
        /// <param name="screen"> 화면 정보 </param>
        /// <param name="AddScreedToProject"> 프로젝트에 화면 추가 할지의 여부 </param>
        /// <param name="MaxCountCheck"> 프로젝트의 최대 화면 갯수를 체크 할지의 여부 </param>
        /// <param name="OpenWindows"> 화면 생성 후 열기 여부 </param>
        /// <returns></returns>
        public bool AddScreenTree(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen, sydetro.Type.BD_ScreenTypes isBaseScreen, bool AddScreedToProject, bool MaxCountCheck = true, bool OpenWindows = true)
        {
            bool result = false;

            // Callers can skip the per-type screen limit; OpenScreen forwards its MaxScreenCheck
            // flag here.
            if (MaxCountCheck)
            {
                if (ScreenCounterMaxCheck(project, isBaseScreen))
                {
                    sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("", "화면 최대 추가 개수를 초과 했습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return false;
                }
            }

            screen.TartgetProject = project;
            // An existing Ukey is kept, and a new GUID is assigned only when it is empty;
            // PasteScreen sets a fresh GUID before reaching this point.
            if (screen.Ukey.IsNullOrEmpty()) screen.Ukey = System.Guid.NewGuid().ToString();
            screen.ScreenType = isBaseScreen;
            if (AddScreedToProject)
            {
                // CheckStartScreen runs only after the screen is in ALLScreens, so it sees the
                // screen as part of the project.
                project.ALLScreens.Add(screen);
                CheckStartScreen(project, screen);
            }

            var projecttreeitem = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            // Each screen type has its own section node, named "screen" plus the type's numeric
            // value.
            var sectiontreeitem = SearchTreeNode(projecttreeitem, "screen" + ((int)isBaseScreen).ToInteger(), "");


            // Each call reassigns the section's handler. Ctrl+V pastes into LastProjectData with
            // LastScreenType, not this call's arguments, so those fields decide the target.
            sectiontreeitem.OnPreviewKeyDownEvent = (e, item) =>
            {
                //타입이 화면 타입일경우 아래 실행
                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                {
                    if (e.Key == System.Windows.Input.Key.V)
                    {
                        PasteScreen(LastProjectData, LastScreenType);
                    }
                }
            };




            // Only base and window screens get a default header and icon; any other type keeps an
            // empty header and a null icon.
            string headerstring1 = "";
            System.Windows.Media.ImageSource icon = null;
            if (isBaseScreen == sydetro.Type.BD_ScreenTypes.BaseScreen)
            {
                headerstring1 = iasm.Module.GetAppResource("", "기본 화면");
                icon = icon_ScreenBase;
            }
            else if (isBaseScreen == sydetro.Type.BD_ScreenTypes.WindowScreen)
            {
                headerstring1 = iasm.Module.GetAppResource("", " 윈도우 화면");
                icon = icon_ScreenWindow;
            }

            // The default header becomes the title only when the current title is blank after
            // trimming.
            if (screen.ScreenTitle.ToTrim() == "") screen.ScreenTitle = headerstring1;

            // The node shows the screen number and title side by side and the description as the
            // icon tooltip.
            var screentree = new sydetro.Wpf.Extension.TreeViewWithIcons()
            {
                IsExpanded = true,
                HeaderText1 = screen.ScreenNo.ToString(),
                HeaderText2 = screen.ScreenTitle,
                Icon = icon,
                IconToolTip = screen.Description,
                NodeType = "screenitem" + ((int)isBaseScreen).ToInteger(),
                TreeDebug = TreeDebug
            };

            // Titles typed into the rename box are limited to 128 characters.
            screentree.Textbox.MaxLength = 128;
            //화면 트리에서 Key 입력 시
            screentree.OnPreviewKeyDownEvent = (e, item) =>
            {
                //타입이 화면 타입일경우 아래 실행
                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                {//컨트롤 키 누르는 중일때
                    if (e.Key == System.Windows.Input.Key.C)
                    {//[ctrl] + [C]
                        CopyScreen(LastProjectData, LastScreenData, true);
                    }
                    else if (e.Key == System.Windows.Input.Key.X)
                    {//[ctrl] + [X]
                        CutScreen(LastProjectData, LastScreenData);
                    }
                }
                else
                {
                    if (e.Key == System.Windows.Input.Key.Delete)
                    {
                        // Delete removes the screen after a confirmation prompt worded for
                        // deletion.
                        RemoveScreenTree(LastProjectData, LastScreenData, true, true);
                    }
                    else if (e.Key == System.Windows.Input.Key.Escape)
                        screentree.NameMode(false);
                    else if (e.Key == System.Windows.Input.Key.Return)
                        screentree.NameMode(false);
                    else if (e.Key == System.Windows.Input.Key.F2)
                    {
                        // F2 switches the node into rename mode and marks the key handled.
                        screentree.NameMode(true);
                        e.Handled = true;
                    }
                    // When isModeChange is false, every key pressed without Ctrl is marked handled
                    // after the actions above.
                    if (screentree.isModeChange == false) e.Handled = true;
                }
            };
            // A new title that is empty once spaces are removed is rejected, and the textbox goes
            // back to the stored title; otherwise the title is saved and ScreenNameChangeEvent is
            // raised with LastDrawPanel.
            screentree.NameChangeEvent = (ex) =>
            {
                if (ex.ReplaceEx(" ", "", false).IsNullOrEmpty())
                {
                    screentree.Textbox.Text = screen.ScreenTitle;
                }
                else
                {
                    screen.ScreenTitle = ex;
                    if (ScreenNameChangeEvent != null) ScreenNameChangeEvent(this, new BD_ScreenInfoEventArgs() { Project = project, DrawEditor = LastDrawPanel, Screen = screen });
                }
            };


            // These tags are read back later: "screen" by the sort loop below and by
            // SettingScreen, "maindraw" by the open and close methods.
            screentree.SetTag("type", "screenitem" + ((int)isBaseScreen).ToInteger());
            screentree.SetTag("screentype", isBaseScreen);
            screentree.SetTag("project", project);
            screentree.SetTag("screen", screen);

            //트리 뷰 안에 자식 트리뷰 추가 또는 정렬
            if (sectiontreeitem.Items.Count == 0)
            {//넣어야하는 아이템이 없을때 바로 넣기
                sectiontreeitem.Items.Add(screentree);
            }
            else
            {
                // The position ends up after the last earlier item with a smaller number; an equal
                // number sets it to the index before that match (0 at the front), and larger
                // numbers leave it unchanged. For example, sections 1, 3, 5 with a new number 4
                // set it to 1, then 2, giving 1, 3, 4, 5.
                int InsertCounter = 0;
                for (int i = 0; i < sectiontreeitem.Items.Count; i++)
                {
                    //넣을 아이템
                    if (!(sectiontreeitem.Items[i] is sydetro.Wpf.Extension.TreeViewWithIcons Value)) continue;
                    var CheckingData = Value.GetTag("screen") as sydetro.Type.BD_ScreenData;
                    // Items that are not screen nodes, or that have no "screen" tag, are ignored
                    // when choosing the position.
                    if (CheckingData == null) continue;
                    if (screen.ScreenNo > CheckingData.ScreenNo)
                    {
                        if (sectiontreeitem.Items.Count == 1)
                        {
                            InsertCounter = 1;
                        }
                        else
                        {
                            InsertCounter = i + 1;
                        }

                    }
                    else if (screen.ScreenNo == CheckingData.ScreenNo)
                    {
                        if (i > 0)
                        {
                            InsertCounter = i - 1;
                        }
                        else
                        {
                            InsertCounter = 0;
                        }
                    }
                }
                sectiontreeitem.Items.Insert(InsertCounter, screentree);
            }

            // The back-link from screen to node must be set before OpenDocument_Screen below,
            // because that method reads it.
            screen.SetTag("treeitem", screentree);
            screen.SetTag("iconType", icon);

            // Page child nodes are built for multi-page screens.
            MultiPageTreeviewCheck(screentree, screen);
            // A screen already flagged as start has the start marking applied again without asking
            // the user.
            if (screen.isStartScreen)
                SetStartScreen(project, screen, false);
            if (OpenWindows) OpenDocument_Screen(project, screen);
            result = true;
            return result;
        }

        /// <summary>
        /// 윈도우를 메인 DrawArea 를 생성 후, 수신된 화면 데이터를 로드 합니다.
        /// </summary>
        /// <param name="project"> 프로젝트 정보 </param>
        /// <param name="screen"> 화면 정보 </param>
        public void OpenDocument_Screen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen)
        {
            // Depends on the "treeitem" tag set by AddScreenTree; the MainDraw cached on that node
            // is created only the first time a screen is opened.
            var screentree = screen.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;

            var maindraw = (MainDraw)screentree.GetTag("maindraw");
            if (maindraw == null)
            {
                screentree.HeaderText1 = screen.ScreenNo.ToString();
                screentree.HeaderText2 = screen.ScreenTitle;

                // A screen with no object list gets an empty one, so the new MainDraw always
                // starts with a list.
                if (screen.AllObjects == null) screen.AllObjects = new List<sydetro.Type.EditorCommStruct>();


                maindraw = new MainDraw();
                maindraw.ScData = screen;
                // The drawing area takes its size from the screen's stored width and height.
                maindraw.ScreenSizeChange(new System.Windows.Size(screen.ScreenWidth, screen.ScreenHeight));
                maindraw.SetTag("project", project);
                maindraw.SetTag("screen", screen);
                maindraw.SetTag("treeitem", screentree);
                // Caching the MainDraw on the node makes later opens reuse it and lets GetMainDraw
                // and CloseScreen find it.
                screentree.SetTag("maindraw", maindraw);

                ScreenInit(maindraw);

                if (screentree != null && !screentree.IsSelected)
                    screentree.IsSelected = true;
            }
            if (EditorOpenEvent != null) EditorOpenEvent(this, new BD_ScreenInfoEventArgs() { Project = project, Screen = screen, DrawEditor = maindraw });
        }

        /// <summary>
        /// 스크린 트리노드를 확인 후 화면을 엽니다.
        /// </summary>
        /// <param name="project"> 프로젝트 정보 </param>
        /// <param name="screen"> 화면 정보 </param>
        /// <param name="AddScreedToProject"> 프로젝트에 화면 추가 여부 </param>
        /// <param name="OpenWindows"> 화면 오픈후 윈도우 새로 열기 여부 </param>
        /// <param name="MaxScreenCheck"> 화면 생성제한을 여부 </param>
        public bool OpenScreen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen, bool AddScreedToProject, sydetro.Type.BD_ScreenTypes screentype, bool OpenWindows = true, bool MaxScreenCheck = true)
        {
            // Numbers are aligned only when the screen is being added to the project; the
            // remaining flags are passed straight through to AddScreenTree.
            bool result = false;
            if (AddScreedToProject)
                AlignScreenNo(project, screen, screentype, true);
            result = AddScreenTree(project, screen, screentype, AddScreedToProject, MaxScreenCheck, OpenWindows);
            return result;
        }

        /// <summary>
        /// Marks one base screen as the start screen and unmarks all the others in the project.
        /// </summary>
        public void SetStartScreen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen, bool withASK = false)
        {
            if (screen == null) return;
            if (withASK)
            {
                // With withASK set, nothing changes unless the user answers Yes.
                if (!(sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("", "해당 화면을 시작 화면으로 설정 하시겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)) return;
            }
            StartProjectData = project;
            var allsimage = ScreenTypeGetData(StartProjectData, sydetro.Type.BD_ScreenTypes.BaseScreen);
            // Screens are matched by ScreenNo, not by reference. Any base screen with the same
            // number gets the bold font, the start flag and the "#Start Screen" label, and each
            // other one is cleared. Screens without a tree node are skipped and keep their flag.
            foreach (var item in allsimage)
            {
                var tree = (sydetro.Wpf.Extension.TreeViewWithIcons)((sydetro.Type.HwCommStruct)item).GetTag("treeitem");
                if (tree == null)
                    continue;
                else if (item.ScreenNo == screen.ScreenNo)
                {
                    tree.FontWeight = System.Windows.FontWeights.ExtraBold;
                    item.isStartScreen = true;
                    tree.textBlock3.Visibility = System.Windows.Visibility.Visible;
                    tree.textBlock3.Text = "#Start Screen";
                }
                else
                {
                    tree.FontWeight = System.Windows.FontWeights.Normal;
                    item.isStartScreen = false;
                    tree.textBlock3.Visibility = System.Windows.Visibility.Hidden;
                    tree.textBlock3.Text = "";
                }
            }
        }

        /// <summary>
        /// 화면이 콘트롤 에서 열려 있는지 체크
        /// 열려 있다면, 해당 화면을 닫아 줍니다.
        /// 프로젝트 삭제 또는 화면 삭제시 화면을 닫아야 할 때 사용
        /// </summary>
        /// <param name="project"> 프로젝트 정보 </param>
        /// <param name="screen"> 화면 정보 </param>
        public void CloseDocument_Screen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen)
        {
            // Does nothing unless the screen has a tree node and an open MainDraw; the editor is
            // closed first, then the close event is raised with it.
            var screentree = screen.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (screentree == null) return;
            MainDraw value = GetMainDraw(screen);
            if (value == null) return;
            CloseScreen(value);
            if (EditorCloseEvent != null) EditorCloseEvent(this, new BD_ScreenInfoEventArgs() { DrawEditor = value, Project = project, Screen = screen });
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Value"></param>
        public void CloseScreen(MainDraw Value)
        {
            // A null value still refreshes the menu state.
            if (Value != null)
            {
                var tree = (sydetro.Wpf.Extension.TreeViewWithIcons)Value.GetTag("treeitem");

                if (Value.DefaultUndoManager != null)
                {
                    // Each close gives the MainDraw a fresh, empty undo manager, so its earlier
                    // undo and redo history is dropped.
                    Value.DefaultUndoManager = new UndoRedo.UndoManager();
                    Value.DefaultUndoManager.RedoClear();
                    Value.DefaultUndoManager.UndoClear();
                }

                if (tree != null)
                    tree.SetTag("maindraw", null);
                // The last panel and screen are reset whatever screen was closed, so key handlers
                // that use them have no target until another screen becomes current.
                LastDrawPanel = null;
                LastScreenData = null;
            }
            MenuCanExec();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="project"></param>
        /// <param name="screen"></param>
        public void CopyScreen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen, bool isMegShow)
        {
            sydetro.Type.BD_ScreenData CopyData = new sydetro.Type.BD_ScreenData();
            // The clipboard receives a copy made by CopyHwCommStruct, and ScreenCopyFunc then
            // works on that copy, not on the live screen.
            CopyData = iasm.Convert.CopyHwCommStruct(screen);

            ClipShapeExItems item = new ClipShapeExItems();
            // The source project's hash code is stored, so PasteScreen can tell a paste into
            // another project from a paste into the same one.
            item.ProjectHashCode = project.GetHashCode();

            ScreenCopyFunc(project, CopyData);

            item.ScData = CopyData;

            // TempClipBoardData is cleared before the screen is put on the system clipboard under
            // CopyScreenDataName.
            TempClipBoardData = null;
            System.Windows.Clipboard.SetData(CopyScreenDataName, item);
            if (isMegShow) sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("", "화면이 복사 되었습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="SData"></param>
        public void CutScreen(sydetro.Type.BD_Project Pdata, sydetro.Type.BD_ScreenData SData)
        {
            // The copy is silent, and the removal still asks with the "cut" wording; if the user
            // declines, the screen stays but the clipboard already holds its copy.
            CopyScreen(Pdata, SData, false);
            RemoveScreenTree(Pdata, SData, true);
        }

        /// <summary>
        /// With isMeg set, the user must confirm, with the wording picked by isDelete; the tree
        /// node is read before the document is closed.
        /// </summary>
        public void RemoveScreenTree(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenData screen, bool isMeg = true, bool isDelete = false)
        {
            if (screen == null) return;

            if (isMeg)
            {
                string Messagestring = "";
                if (isDelete)
                {
                    Messagestring = "[" + screen.ScreenTitle + "] " + iasm.Module.GetAppResource("", "화면을 삭제 하시겠습니까?");
                }
                else
                {
                    Messagestring = "[" + screen.ScreenTitle + "] " + iasm.Module.GetAppResource("", "화면을 잘라내기 하시겠습니까?");
                }

                if (!(sydetro.Type.MessageBoxEx.Show(Messagestring, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes))
                {
                    return;
                }
            }

            var screentree = screen.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            CloseDocument_Screen(project, screen);

            switch (screen.ScreenType)
            {
                case sydetro.Type.BD_ScreenTypes.BaseScreen:
                    // Removing the start screen hands the start role to the remaining base screen
                    // with the smallest ScreenNo; remaining numbers 2, 5, 3 make screen 2 the
                    // start. When no base screens remain, no start screen is set.
                    if (screen.isStartScreen)
                    {
                        project.ALLScreens.Remove(screen);
                        // Every branch removes the screen and marks the project changed with
                        // "ScreenDelete".
                        project.SetChanged("ScreenDelete");
                        var findCheck = project.ALLScreens.FindAll(data => data.ScreenType == screen.ScreenType);
                        if (findCheck.Count != 0)
                        {
                            var minscreenno = project.ALLScreens.FindAll(data => data.ScreenType == screen.ScreenType).Min(data => data.ScreenNo);
                            // The first base screen in list order with that number is taken.
                            for (int i = 0; i < project.ALLScreens.Count; i++)
                            {
                                var screendata = project.ALLScreens[i];
                                if (minscreenno == screendata.ScreenNo && screendata.ScreenType == screen.ScreenType)
                                {
                                    SetStartScreen(project, screendata, false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        project.ALLScreens.Remove(screen);
                        project.SetChanged("ScreenDelete");
                    }
                    break;
                case sydetro.Type.BD_ScreenTypes.WindowScreen:
                    project.ALLScreens.Remove(screen);
                    project.SetChanged("ScreenDelete");
                    break;
                default:
                    project.ALLScreens.Remove(screen);
                    project.SetChanged("ScreenDelete");
                    break;
            }
            // The node is detached only when its parent is a TreeViewWithIcons.
            var projecttreeitem = screentree.Parent as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (projecttreeitem != null)
                projecttreeitem.Items.Remove(screentree);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="project"></param>
        /// <param name="screentype"></param>
        private void PasteScreen(sydetro.Type.BD_Project project, sydetro.Type.BD_ScreenTypes screentype)
        {
            // Paste only goes ahead when the clipboard holds screen data of the same type as the
            // target section and the per-type limit is not reached.
            var copydata = ClipBoardGETScreenData();
            if (copydata == null) return;
            int PHashCode = project.GetHashCode();
            if (copydata.ScData.ScreenType != screentype)
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("", "화면 종류가 다릅니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }
            else if (ScreenCounterMaxCheck(project, screentype))
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("", "화면 최대 추가 개수를 초과 했습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }


            // The cross-project flag is true when the copy came from a project with a different
            // hash code; only then is Trans_ScreenData applied to the pasted data.
            ScreenPasteFunc(project, copydata.ScData, PHashCode != copydata.ProjectHashCode ? true : false);

            if (PHashCode != copydata.ProjectHashCode) Trans_ScreenData(project, copydata.ScData);
            // A fresh Ukey is always assigned, so the pasted screen never keeps the source's key;
            // OpenScreen then aligns numbering, adds it and opens it.
            copydata.ScData.Ukey = System.Guid.NewGuid().ToString();
            OpenScreen(project, copydata.ScData, true, screentype);
        }

        public void SettingScreen(sydetro.Type.BD_Project Pdata, sydetro.Type.BD_ScreenData SData)
        {
            MainDraw value = GetMainDraw(SData);
            // Nothing happens when no handler is attached to ScreenSettingEvent, and a handler
            // that sets isCutomWindows takes over the dialog itself.
            if (ScreenSettingEvent != null)
            {
                var r = new BD_ScreenInfoEventArgs() { Project = Pdata, Screen = SData, DrawEditor = value };
                ScreenSettingEvent(this, r);
                if (!r.isCutomWindows)
                {
                    switch (SData.ScreenType)
                    {
                        case sydetro.Type.BD_ScreenTypes.SelectCategory:
                            break;
                        case sydetro.Type.BD_ScreenTypes.BaseScreen:
                            // Only base screens have a built-in settings dialog. The old number is
                            // kept so a change of ScreenNo can be detected after the dialog.
                            var oldScreenNo = SData.ScreenNo;
                            FrmSet screenset = new FrmSet(this, SData);
                            bool? dialogResult = screenset.ShowDialog();
                            if (dialogResult == true)
                            {
                                var screenTreeItem = ((sydetro.Type.HwCommStruct)SData).GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
                                if (screenTreeItem == null) return;
                                var screenPanel = screenTreeItem.GetTag("maindraw") as MainDraw;
                                // After the dialog is accepted, the headers, the name-change event
                                // and the open panel are refreshed with the edited values.
                                screenTreeItem.HeaderText1 = SData.ScreenNo.ToString();
                                screenTreeItem.HeaderText2 = SData.ScreenTitle;
                                if (ScreenNameChangeEvent != null)
                                {
                                    ScreenNameChangeEvent(this, new BD_ScreenInfoEventArgs() { Project = SData.TartgetProject, DrawEditor = screenPanel, Screen = SData });
                                }
                                if (screenPanel != null)
                                {
                                    if (SData.ScreenType != sydetro.Type.BD_ScreenTypes.BaseScreen) screenPanel.ScreenSizeChange(new System.Windows.Size(SData.ScreenWidth, SData.ScreenHeight));
                                    screenPanel.ScreenDataPannelSetting();
                                }

                                // On a new number the node is taken out, then put back: with fewer
                                // remaining items than the number, it goes before the first larger
                                // number or at the end, otherwise at index ScreenNo - 1. For
                                // example, 4 items and number 2 put it at index 1.
                                if (oldScreenNo != SData.ScreenNo)
                                {
                                    var sectiontreeitem = (sydetro.Wpf.Extension.TreeViewWithIcons)screenTreeItem.Parent;
                                    sectiontreeitem.Items.Remove(screenTreeItem);
                                    if (sectiontreeitem.Items.Count < SData.ScreenNo)
                                    {
                                        bool lastCheck = false;

                                        foreach (sydetro.Wpf.Extension.TreeViewWithIcons item1 in sectiontreeitem.Items)
                                        {

                                            if (item1.GetTag("screen") is sydetro.Type.BD_ScreenData CheckingData1)
                                            {
                                                if (CheckingData1.ScreenNo > SData.ScreenNo)
                                                {
                                                    int InsertCounter = sectiontreeitem.Items.IndexOf(item1);
                                                    sectiontreeitem.Items.Insert(InsertCounter, screenTreeItem);
                                                    lastCheck = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!lastCheck)
                                            sectiontreeitem.Items.Add(screenTreeItem);
                                    }
                                    else
                                    {
                                        sectiontreeitem.Items.Insert((int)SData.ScreenNo - 1, screenTreeItem);
                                    }
                                }
                                // Page child nodes are rebuilt, because the dialog may have
                                // changed the multi-page options.
                                MultiPageTreeviewCheck(screenTreeItem, SData);
                            }
                            break;
                        case sydetro.Type.BD_ScreenTypes.WindowScreen:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 멀티 페이지 화면이면 화면 트리 아이템 아래에 페이지 목록을 다시 만듭니다.
        /// </summary>
        /// <param name="screentree"> 화면 트리 아이템 </param>
        /// <param name="screen"> 화면 정보 </param>
        private void MultiPageTreeviewCheck(sydetro.Wpf.Extension.TreeViewWithIcons screentree, sydetro.Type.BD_ScreenData screen)
        {
            // Old page nodes are removed first, so repeated calls never add duplicates, and
            // switching off the multi-page option leaves no page children.
            var olditems = screentree.Items.OfType<sydetro.Wpf.Extension.TreeViewWithIcons>().Where(x => x.GetTagString("type") == "multipageitem").ToList();
            foreach (var item in olditems) screentree.Items.Remove(item);

            if (screen.Option != sydetro.Type.BD_ScreenOptions.MultiPage || screen.MultiPageInfo == null) return;
            // One child is added per page key, numbered from 1 in list order, with the sub icon
            // matching the screen type and tags for its project, screen and page.
            for (int i = 0; i < screen.MultiPageInfo.Keyinfos.Count; i++)
            {
                var page = screen.MultiPageInfo.Keyinfos[i];
                var pagetree = new sydetro.Wpf.Extension.TreeViewWithIcons()
                {
                    HeaderText1 = (i + 1).ToString(),
                    HeaderText2 = page.Name,
                    Icon = screen.ScreenType == sydetro.Type.BD_ScreenTypes.WindowScreen ? icon_ScreenWindowSub : icon_ScreenBaseSub,
                    NodeType = "multipageitem",
                    TreeDebug = TreeDebug
                };
                pagetree.SetTag("type", "multipageitem");
                pagetree.SetTag("project", screen.TartgetProject);
                pagetree.SetTag("screen", screen);
                pagetree.SetTag("page", page);
                screentree.Items.Add(pagetree);
            }
        }

        #endregion
    }
}
