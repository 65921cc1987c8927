/*
 * Manages a project's screens in the main window. It adds new or loaded screens to the project
 * tree, marks the start screen, closes document tabs, saves a copy of a screen under a new number,
 * and switches tree icons between the type icon and a preview image. New screens start in
 * NewScreen(project, type), which sizes them from the target machine. NewScreen(project, screen,
 * type) and OpenScreen number them through AlignScreenNo and pass them to AddScreenTree, which
 * builds the tree node and wires its keyboard, rename and drag handlers. The methods share state
 * through tags on ScreenData, ProjectData and tree nodes ("treeitem", "screen", "iconType",
 * "screenallpreviewview" plus the type), and through LastProjectData, LastScreenData and
 * LastScreenType, which the key handlers act on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Input;
using System.Threading.Tasks;


using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;

using LibrarySolution;
using GraphicDrawingPannelLibrary;


using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using System.Windows.Threading;
using sydetro.Win.Forms;
using System.Drawing.Imaging;
using System.Drawing;

using static sydetro.iasm;

namespace ClientSolution {
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow {
        /// <summary>
        /// Shows one start-screen tab, reusing an existing tab when there is one. The Win7-style
        /// page is picked only for OS major version 6 with minor 0 or 1. Version 6.2 and above, and
        /// any major other than 6 (for example 5.1 or 10.0), pick the Win10-style page.
        /// </summary>
        public void AddStartScreen() {
            OperatingSystem os = Environment.OSVersion;
            bool version = false;

            if (os.Version.Major == 6) {
                if (os.Version.Minor > 1) version = true;
                else version = false;
            } else {
                version = true;
            }

            bool is_new = false;
            // Looks for an open panel whose content is exactly the chosen start-screen class and
            // activates the first match, so repeated calls never stack duplicate tabs.
            for (int i = 0; i < MainArea.Items.Count; i++) {
                DocumentPanel bi = MainArea.Items[i] as DocumentPanel;
                if (bi == null) continue;
                dynamic nave = bi.Content;
                if (nave == null) continue;
                if (version) {
                    if (nave.GetType() == typeof(UserStartScreenWin10)) {
                        bi.IsActive = true;
                        is_new = true;
                        break;
                    }
                } else {
                    if (nave.GetType() == typeof(UserStartScreenWin7)) {
                        bi.IsActive = true;
                        is_new = true;
                        break;
                    }
                }

            }
            // No matching panel was found, so a new one is created, added to the document area and
            // activated.
            if (is_new == false) {
                if (version) {
                    DocumentPanel bi = new DocumentPanel();
                    bi.Caption = Module.GetAppResource("__SYS_0817", "시작 화면");
                    bi.Content = new UserStartScreenWin10();
                    MainArea.Items.Add(bi);
                    bi.IsActive = true;
                } else {
                    DocumentPanel bi = new DocumentPanel();
                    bi.Caption = Module.GetAppResource("__SYS_0817", "시작 화면");
                    bi.Content = new UserStartScreenWin7();
                    MainArea.Items.Add(bi);
                    bi.IsActive = true;
                }
            }
        }
        /// <summary>
        /// With withASK set, the change only happens if the user answers Yes. A null screen returns
        /// before anything changes, so StartProjectData is also left alone.
        /// </summary>
        public void SetStartScreen(ProjectData project, ScreenData screen, bool withASK = false) {
            if (screen == null) return;

            if (withASK) {
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0818", "해당 화면을 정말 시작 화면으로 설정 하시겠습니까?"),
                MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes) return;
            }

            StartProjectData = project;
            // Only Base-type screens take part. The chosen one gets a bold node and a visible
            // "#Start Screen" label; every other base screen is cleared. Screens without a
            // "treeitem" tag are skipped entirely, so their isStartScreen flag is left as it was.
            foreach (ScreenData sc in ScreenFunc.ScreenTypeGetData(StartProjectData, ScreenType.Base)) {
                TreeViewWithIcons tv = (TreeViewWithIcons)sc.GetTag("treeitem");
                if (tv == null) continue;

                if (sc == screen) {
                    tv.FontWeight = FontWeights.ExtraBold;
                    sc.isStartScreen = true;
                    tv.textBlock3.Visibility = Visibility.Visible;
                    tv.textBlock3.Text = "#Start Screen";
                } else {
                    tv.FontWeight = FontWeights.Normal;
                    sc.isStartScreen = false;
                    tv.textBlock3.Visibility = Visibility.Collapsed;
                    tv.textBlock3.Text = "";
                }
            }

            // The project setting stores the screen number, not the object, so it has to be kept
            // in step if the screen is renumbered.
            project.CommonSetting.ScreenSetting.StartScreenID = screen.ScreenNo;
        }
        /// <summary>
        /// Scans every screen of every type in list order and returns the first one flagged as
        /// start screen, or null when none is flagged.
        /// </summary>
        public ScreenData GetStartScreen(ProjectData project) {
            ScreenData rt = null;
            for (int idx = 0; idx < project.AllScreens.Count; idx++) {
                if (project.AllScreens[idx].isStartScreen) {
                    rt = project.AllScreens[idx];
                    break;
                }
            }
            return rt;
        }
        ///화면 추가/
        public bool NewScreen(ProjectData project, ScreenType screentype, ScreenData copyscreen = null) {
            bool rt = false;

            ScreenData newinfo = new ScreenData();
            if (copyscreen != null) {
                newinfo = copyscreen;
            } else {
                // Picks the reference key list that matches the screen type and falls back to the
                // base list for any other type. The chosen list then feeds init_ScreenData.
                RefProjectList list = RefProjectList.baseproject_screen;
                switch (screentype) {
                    case ScreenType.Base:
                        list = RefProjectList.baseproject_screen;
                        break;
                    case ScreenType.Window:
                        list = RefProjectList.windowproject_screen;
                        break;
                    case ScreenType.Overlab:
                        list = RefProjectList.overlabproject_screen;
                        break;
                    case ScreenType.Key:
                        list = RefProjectList.keyproject_screen;
                        break;
                }

                newinfo.Type = screentype;
                ObjectInitFunc.init_ScreenData(project, ReferenceFileFunc.Get_ProjectSetting_KeyList(project.TargetMachine, list), newinfo);
                // Base and Overlab screens take the machine resolution, Key and Window screens
                // their own reference sizes. L keeps width and height, P swaps them, so an 800x480
                // target in P gives an 800-high, 480-wide screen. Any other direction keeps the
                // size set by init_ScreenData.
                if (screentype == ScreenType.Base || screentype == ScreenType.Overlab) {
                    switch (project.CommonSetting.AssistanceSetting.ScreenDirect) {
                        case ScreenDirect.L:
                            newinfo.ScreenWidth = project.TargetMachine.ResolutionsWidth;
                            newinfo.ScreenHeight = project.TargetMachine.ResolutionsHeight;
                            break;
                        case ScreenDirect.P:
                            newinfo.ScreenWidth = project.TargetMachine.ResolutionsHeight;
                            newinfo.ScreenHeight = project.TargetMachine.ResolutionsWidth;
                            break;
                    }
                } else if (screentype == ScreenType.Key) {
                    switch (project.CommonSetting.AssistanceSetting.ScreenDirect) {
                        case ScreenDirect.L:
                            newinfo.ScreenWidth = project.TargetMachine.ReferenceComm.KeyScreenInfo.ScreenWidth;
                            newinfo.ScreenHeight = project.TargetMachine.ReferenceComm.KeyScreenInfo.ScreenHeight;
                            break;
                        case ScreenDirect.P:
                            newinfo.ScreenWidth = project.TargetMachine.ReferenceComm.KeyScreenInfo.ScreenHeight;
                            newinfo.ScreenHeight = project.TargetMachine.ReferenceComm.KeyScreenInfo.ScreenWidth;
                            break;
                    }
                } else if (screentype == ScreenType.Window) {
                    switch (project.CommonSetting.AssistanceSetting.ScreenDirect) {
                        case ScreenDirect.L:
                            newinfo.ScreenWidth = project.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenWidth;
                            newinfo.ScreenHeight = project.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenHeight;
                            break;
                        case ScreenDirect.P:
                            newinfo.ScreenWidth = project.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenHeight;
                            newinfo.ScreenHeight = project.TargetMachine.ReferenceComm.WindowsScreenInfo.ScreenWidth;
                            break;
                    }
                }
            }

            rt = NewScreen(project, newinfo, screentype);

            return rt;
        }
        /// <summary>
        /// Numbers the screen with AlignScreenNo before adding it, because AddScreenTree uses
        /// ScreenNo for the node label and for its sorted position. The screen is always added to
        /// the project and its document opened.
        /// </summary>
        public bool NewScreen(ProjectData project, ScreenData screen, ScreenType screentype) {
            bool rt = false;

            AlignScreenNo(project, screen, screentype, false);

            rt = AddScreenTree(project, screen, screentype, true);

            return rt;
        }
        /// <summary>
        /// Inserts a screen node under its type's category node and, when AddScreedToProject is
        /// set, registers the screen in the project. When MaxCountCheck is on and the limit is
        /// reached, it shows a message and returns false before changing anything.
        /// </summary>
        public bool AddScreenTree(ProjectData project, ScreenData screen, ScreenType isBaseScreen, bool AddScreedToProject, bool MaxCountCheck = true, bool OpenWindows = true) {
            bool rt = false;
            if (MaxCountCheck) {
                if (ScreenFunc.ScreenCounterMaxCheck(project, isBaseScreen)) {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0767", "화면 최대 추가 개수를 초과 했습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }
            screen.Type = isBaseScreen;
            // If the project has a master screen, every screen added here is linked to it by that
            // screen's number.
            ScreenData mastercreendata = ScreenFunc.FindMasterScreen(project);
            if (mastercreendata != null) {
                screen.isMasterOverlabScreen = true;
                screen.MasterOverlabScreenNo = mastercreendata.ScreenNo;
            }

            // The screen is added to AllScreens before CheckStartScreen runs, so that check sees
            // it in the list.
            if (AddScreedToProject) {
                project.AllScreens.Add(screen);
                CheckStartScreen(project, screen);
            }

            TreeViewWithIcons projTree = (TreeViewWithIcons)project.GetTag("treeitem");

            // The category node is found by the node type "screen" plus the type's integer value.
            // Its Ctrl+V handler is reassigned on every add, and it pastes into the last selected
            // project and screen type rather than this call's arguments.
            TreeViewWithIcons tree = UIControlFunc.SearchTreeNode(projTree, "screen" + isBaseScreen.ToInteger().ToString(), "");
            tree.OnPreviewKeyDownEvent = delegate (System.Windows.Input.KeyEventArgs e, TreeViewWithIcons item) {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {
                    if (e.Key == Key.V) {
                        PasteScreen(LastProjectData, LastScreenType);
                    }
                }
            };

            string itemname = "";
            ImageSource iconimg = null;
            if (isBaseScreen == ScreenType.Base) {
                itemname = Module.GetAppResource("__SYS_0366", "베이스 화면");
                iconimg = trimg_ScreenBase;
            } else if (isBaseScreen == ScreenType.Window) {
                itemname = Module.GetAppResource("__SYS_0367", " 윈도우 화면");
                iconimg = trimg_attributeG;
            } else if (isBaseScreen == ScreenType.Overlab) {
                itemname = Module.GetAppResource("__SYS_0369", "오버랩 화면");
                iconimg = trimg_attributeO;
            } else if (isBaseScreen == ScreenType.Key) {
                itemname = Module.GetAppResource("__SYS_0777", "키윈도우 화면");
                iconimg = trimg_attributeK;
            }


            // A blank or whitespace-only title is replaced with the type's display name, so the
            // node never shows an empty label.
            if (screen.ScreenTitle.ToTrim() == "") screen.ScreenTitle = itemname;
            TreeViewWithIcons screentree = new TreeViewWithIcons() {
                IsExpanded = true,
                HeaderText1 = screen.ScreenNo.ToString(),
                HeaderText2 = screen.ScreenTitle,
                Icon = iconimg,
                IconToolTip = screen.Description,
                NodeType = "screenitem" + isBaseScreen.ToInteger().ToString(),
                TreeDebug = TreeDebug
            };
            // Only Base nodes accept drops and get drag-enter and drop handlers. Only Overlab
            // nodes get the mouse-down and mouse-move handlers.
            if (isBaseScreen == ScreenType.Base) {
                screentree.AllowDrop = true;
                screentree.Drop += new System.Windows.DragEventHandler(screentree_Drop);
                screentree.DragEnter += new System.Windows.DragEventHandler(screentree_DragEnter);
            } else if (isBaseScreen == ScreenType.Overlab) {
                screentree.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(screentree_PreviewMouseLeftButtonDown);
                screentree.PreviewMouseMove += new System.Windows.Input.MouseEventHandler(screentree_PreviewMouseMove);
            }
            // Limits titles typed in the node's rename box to 128 characters.
            screentree.Textbox.MaxLength = 128;
            // Ctrl+C and Ctrl+X act on LastScreenData. Delete removes it, F2 starts renaming, and
            // Escape and Return end renaming. Plain keys are marked handled unless the node
            // reports isModeChange.
            screentree.OnPreviewKeyDownEvent = delegate (System.Windows.Input.KeyEventArgs e, TreeViewWithIcons item) {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {
                    if (e.Key == Key.C) {
                        CopyScreen(LastProjectData, LastScreenData);
                    } else if (e.Key == Key.X) {
                        CutScreen(LastProjectData, LastScreenData);
                    }
                } else {
                    if (e.Key == Key.Delete) {
                        RemoveScreenTree(LastProjectData, LastScreenData);
                    } else if (e.Key == Key.Escape) screentree.NameMode(false);
                    else if (e.Key == Key.Return) screentree.NameMode(false);
                    else if (e.Key == Key.F2) screentree.NameMode(true);

                    if (!screentree.isModeChange) e.Handled = true;
                }

            };
            // On rename, updates the screen title and the caption of the first open MainDraw tab
            // showing this screen, in the form "[ProjectName] 3 Title". It returns after the first
            // match.
            screentree.NameChangeEvent = delegate (string ex) {
                screen.ScreenTitle = ex;
                for (int i = 0; i < MainArea.Items.Count; i++) {
                    DocumentPanel bi = MainArea.Items[i] as DocumentPanel;
                    if (bi == null) continue;
                    dynamic is_obj = bi.Content;
                    if (is_obj == null) continue;
                    if (is_obj.GetType() == typeof(MainDraw)) {
                        MainDraw m = is_obj as MainDraw;
                        if (m != null) {
                            if (m.Screen.Equals(screen)) {
                                bi.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + screen.ScreenNo.ToString() + " " + screen.ScreenTitle;
                                return;
                            }
                        }
                    }
                }
            };
            screentree.SetTag("type", "screenitem" + isBaseScreen.ToInteger().ToString());
            screentree.SetTag("screentype", isBaseScreen);
            screentree.SetTag("project", project);
            screentree.SetTag("screen", screen);

            bool is_ok = false;
            // Finds an insert position that keeps children sorted by ScreenNo. Each child with a
            // lower number moves idx to just after it. For children 1, 2, 5 and new number 4, idx
            // ends at 2, so the node goes between 2 and 5.
            if (tree.Items.Count == 0) {
                tree.Items.Add(screentree);
                is_ok = true;
            } else {
                int idx = 0;
                for (int i = 0; i < tree.Items.Count; i++) {
                    TreeViewWithIcons items = (TreeViewWithIcons)tree.Items[i];
                    if (items == null) continue;
                    ScreenData data = items.GetTag("screen") as ScreenData;
                    if (data == null) continue;
                    if (screen.ScreenNo > data.ScreenNo) {
                        if (tree.Items.Count == 1) {
                            idx = 1;
                        } else {
                            idx = i + 1;
                        }

                    } else if (screen.ScreenNo == data.ScreenNo) {
                        if (i > 0) {
                            idx = i - 1;
                        } else {
                            idx = 0;
                        }
                    }
                }
                tree.Items.Insert(idx, screentree);
                is_ok = true;
            }
            // The screen keeps its node and type icon as tags, which
            // GetScreenTreeViewWithIcons-based code and ScreenTotalDisplay read later. The node
            // then follows the type's current preview mode, stored on the project by
            // ScreenTotalDisplay.
            if (is_ok) {
                screen.SetTag("treeitem", screentree);
                screen.SetTag("iconType", iconimg);
                if ((String)project.GetTag("screenallpreviewview" + isBaseScreen.ToString()) == "1") ScreenDisplay(screen, true);
                else ScreenDisplay(screen, false);

                // Reapplies the start-screen marking so a loaded screen that is already flagged
                // shows bold and labelled in the tree.
                if (screen.isStartScreen) SetStartScreen(project, screen);

                if (OpenWindows) OpenDocument_Screen(project, screen);

                rt = true;
            }
            return rt;
        }
        /// <summary>
        /// Opens a document tab for each screen in the project whose type matches.
        /// </summary>
        private void ShowAllScreen(ProjectData project, ScreenType screentype) {
            for (int i = 0; i < project.AllScreens.Count; i++) {
                if (project.AllScreens[i].Type == screentype) OpenDocument_Screen(project, project.AllScreens[i]);
            }
        }
        /// <summary>
        /// With Reverse set, closes every document tab except the selected one; otherwise it closes
        /// only the selected tab. When a close removes a tab, the later tabs shift down, so the
        /// index steps back one to avoid skipping the next tab.
        /// </summary>
        private void CloseCurrentCenterScreen(bool Reverse) {
            DocumentPanel current_doc = MainArea.SelectedItem as DocumentPanel;

            if (Reverse) {
                int pre_len = MainArea.Items.Count;
                for (int i = 0; i < MainArea.Items.Count; i++) {
                    DocumentPanel bi = MainArea.Items[i] as DocumentPanel;
                    if (bi == null) continue;
                    if (bi == current_doc) continue;
                    CloseDocument_Screen(bi);
                    if (pre_len != MainArea.Items.Count) {
                        pre_len = MainArea.Items.Count;
                        i--;
                    }
                }
            } else {
                if (current_doc != null) {
                    CloseDocument_Screen(current_doc);
                }
            }


        }
        /// <summary>
        /// Closes every document tab. The index steps back whenever the tab count drops, so
        /// removals do not skip the tab that slides into the current position.
        /// </summary>
        private void CloseAllCenterScreen() {
            int pre_len = MainArea.Items.Count;
            for (int i = 0; i < MainArea.Items.Count; i++) {
                DocumentPanel bi = MainArea.Items[i] as DocumentPanel;
                if (bi == null) continue;
                CloseDocument_Screen(bi);
                if (pre_len != MainArea.Items.Count) {
                    pre_len = MainArea.Items.Count;
                    i--;
                }
            }
        }
        /// <summary>
        /// Closes the document of each screen of the given type through the project/screen overload
        /// of CloseDocument_Screen.
        /// </summary>
        private void CloseAllScreen(ProjectData project, ScreenType screentype) {
            for (int i = 0; i < project.AllScreens.Count; i++) {
                if (project.AllScreens[i].Type == screentype) CloseDocument_Screen(project, project.AllScreens[i]);
            }
        }
        ///화면 열기/
        public bool OpenScreen(ProjectData project) {
            bool rt = false;

            System.Windows.Forms.OpenFileDialog Dialog = new System.Windows.Forms.OpenFileDialog();
            Dialog.Title = Module.GetAppResource("__SYS_0820", "화면을 선택하시기 바랍니다.");
            Dialog.FileName = "";
            switch (LastScreenType) {
                case ScreenType.None:
                    break;
                case ScreenType.Base:
                    Dialog.Filter = "atDesigner screen File|*." + PROJECTDEFINE.ScreenbaseExt;
                    break;
                case ScreenType.Window:
                    Dialog.Filter = "atDesigner screen File|*." + PROJECTDEFINE.ScreenwinExt;
                    break;
                case ScreenType.Overlab:
                    Dialog.Filter = "atDesigner screen File|*." + PROJECTDEFINE.ScreenoverlabExt;
                    break;
                case ScreenType.Key:
                    Dialog.Filter = "atDesigner screen File|*." + PROJECTDEFINE.ScreenkeyExt;
                    break;
            }

            Dialog.Multiselect = false;
            if (Dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && Dialog.FileNames != null && Dialog.FileNames.Length > 0) {
                // The file is deserialised as ScreenData. On success the screen is opened as the
                // type stored in the file, not LastScreenType, and added to the project. On
                // failure the reader's message is shown and false is returned.
                ReadXMLResult res = sydetro.iasm.Xml.ReadXML(Dialog.FileName, typeof(ScreenData));
                if (res.isSuccess) {
                    ScreenData data = (ScreenData)res.result;
                    if (data != null) rt = OpenScreen(project, data, true, data.Type);
                } else {
                    System.Windows.MessageBox.Show(Module.GetAppResource("__SYS_0821", "오류가 발생하여 Screen을 열지 못했습니다") + "\r\n" + res.returnMessage, "File Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            return rt;
        }
        /// <summary>
        /// Renumbering with AlignScreenNo happens only when the screen is being added to the
        /// project. Screens only being displayed keep their stored number.
        /// </summary>
        public bool OpenScreen(ProjectData project, ScreenData screen, bool AddScreedToProject, ScreenType screentype, bool OpenWindows = true, bool MaxScreenCheck = true) {
            bool rt = false;

            if (AddScreedToProject) AlignScreenNo(project, screen, screentype, true);

            rt = AddScreenTree(project, screen, screentype, AddScreedToProject, MaxScreenCheck, OpenWindows);

            return rt;
        }
        /// <summary>
        /// Run when a screen's drawing document goes away. If no preview image is cached yet, one
        /// is built from the screen first, and then the tree node's links to the document and
        /// drawing are cleared.
        /// </summary>
        public void CloseScreen(MainDraw Value) {
            TreeViewWithIcons screentree = (TreeViewWithIcons)Value.GetTag("treeitem");
            ScreenData screen = Value.GetTag("screen") as ScreenData;
            if (screen != null) {
                object ob_pv = screen.GetTag("previewimg");
                if (ob_pv == null) SetScreenPreviewImagesource(screen);
            }
            screentree.SetTag("maindocument", null);
            screentree.SetTag("maindraw", null);
            Value = null;
        }
        ///화면 다른이름으로 저장 
        public void SaveAsScreen(ProjectData project, ScreenData screen) {
            List<int> screenLst = new List<int>();
            for (int i = 0; i < project.AllScreens.Count; i++) {
                if (project.AllScreens[i].Type == screen.Type) {
                    screenLst.Add(project.AllScreens[i].ScreenNo);
                }
            }
            screenLst.Sort();
            int newScreenNo = 1;
            for (int i = 0; i < screenLst.Count; i++, newScreenNo++) {
                if (screenLst[i] != screen.ScreenNo && screenLst[i] > newScreenNo) {
                    break;
                }
            }

            // Once the number is confirmed, the screen is copied through CopyHwCommStruct and
            // given the new number. The copy is added through OpenScreen, and the base screens'
            // overlap view is refreshed for it.
            FrmScreenNewNumber frm = new FrmScreenNewNumber(newScreenNo);
            if (frm.ShowDialog() == true) {
                int _newScreenNo = frm.NewScreenNumber;
                ScreenData d = new ScreenData();
                d = sydetro.iasm.Convert.CopyHwCommStruct<ScreenData>(screen);
                d.ScreenNo = _newScreenNo;

                OpenScreen(project, d, true, screen.Type);
                main.BaseScreenOverlabRefresh(project, d);
            }
        }

        /// <summary>
        /// Validation for the save-as input form. The first input is read as an integer and
        /// rejected if any screen of the same type already uses that number.
        /// </summary>
        private void frm_SaveAsScreen_ValidateData(object sender, sydetro.Win.Forms.FrmInputListEx.ValidateDataArgs e) {
            sydetro.Win.Forms.FrmInputListEx frm = (sydetro.Win.Forms.FrmInputListEx)sender;
            ProjectData project = (ProjectData)frm.GetTag("project");
            ScreenData screen = (ScreenData)frm.GetTag("screen");
            int newnumber = ((sydetro.Win.Tool.UI.TextBoxEx)e.ALLControl[0].TextBoxEx).Text.ToInteger();

            List<ScreenData> vScreenDatas = ScreenFunc.ScreenTypeGetData(project, screen.Type);
            bool boNumberExist = false;
            for (int idx = 0; idx < vScreenDatas.Count; idx++) {
                if (vScreenDatas[idx].ScreenNo == newnumber) {
                    boNumberExist = true;
                    break;
                }
            }

            if (boNumberExist) {
                e.isValid = false;
                e.ErrorMessage = Module.GetAppResource("__SYS_0826", "{a} 번호가 존재 합니다. 다른번호를 선택하시기 바랍니다", newnumber.ToTrim());
            }
        }

        /// <summary>
        /// Switches every screen node of one type between a preview thumbnail and the type icon.
        /// The background task and Parallel.For only queue work: each node change goes through
        /// BeginInvokeEx, so the UI updates run on the window's dispatcher.
        /// </summary>
        public void ScreenTotalDisplay(ProjectData Pdata, ScreenType Type, bool isPreview) {
            List<ScreenData> items = ScreenFunc.ScreenTypeGetData(Pdata, Type);

            Task task = Task.Factory.StartNew(() => {
                Parallel.For(0, items.Count, i => {
                    ScreenData screen = items[i];
                    this.BeginInvokeEx(() => {

                        TreeViewWithIcons ScreenTree = GetScreenTreeViewWithIcons(screen);
                        if (isPreview) {
                            // A node without an icon gets its preview image built first. Its icon
                            // is then always replaced with the image from the temporary drawing
                            // and fixed at 32x32.
                            if (ScreenTree.Icon == null) {
                                ScreenPreviewImageCreate(Pdata, ref screen);
                                ScreenTree.Icon = GetScreenPreviewImagesource(screen);
                            }
                            ScreenTree.Icon = GetScreenPreviewImagesourceFromTempDraw(screen);
                            ScreenTree.icon.Width = 32;
                            ScreenTree.icon.Height = 32;
                            screen.SetTag("isPreviewType", "1");

                            ScreenTree.IsPreviewIMG = true;
                        } else {
                            // Restores the type icon kept in the "iconType" tag. NaN width and
                            // height return the icon to automatic sizing.
                            ScreenTree.Icon = (ImageSource)screen.GetTag("iconType");
                            ScreenTree.icon.Width = Double.NaN;
                            ScreenTree.icon.Height = Double.NaN;
                            screen.SetTag("isPreviewType", "0");

                            ScreenTree.IsPreviewIMG = false;
                        }

                    });
                });
            });

            // The mode flag is set right away, before the queued node updates run. AddScreenTree
            // reads it so that screens added later follow the same mode.
            if (isPreview) Pdata.SetTag("screenallpreviewview" + Type.ToString(), "1");
            else Pdata.SetTag("screenallpreviewview" + Type.ToString(), "0");
        }


    }
}
