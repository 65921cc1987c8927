/*
 * Manages how each screen of a project appears in the tree and on disk. It sets a tree item's icon
 * to either a 32 by 32 preview or the screen-type icon, rebuilds a screen's canvas, renders a
 * screen to PNG, applies screen settings and keeps tree items ordered by number, and deletes
 * screens while keeping the start and overlap data consistent. State travels through string-keyed
 * tags: a screen's tree item sits under "treeitem", and that item carries "project", "maindraw",
 * "maindocument" and "screen". Preview updates flow from ScreenPreviewUpdate into
 * ScreenDisplayRefresh, which also refreshes the preview form when it exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;
using System.Windows.Threading;
using Xceed.Wpf.Toolkit;

using LibrarySolution;

using System.Windows.Markup;
using System.Windows.Automation;
using GraphicDrawingPannelLibrary;
using Microsoft.Win32;
using DevExpress.Xpf.Docking;
using System.Windows.Automation.Peers;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using System.Collections.Concurrent;
using DevExpress.Xpf.Bars;
using Path = System.IO.Path;
using static LibrarySolution.ProjectDataFuncEx;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.SymbolStore;
using System.Windows.Annotations;
using System.Windows.Media.Media3D;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Switches a screen's tree icon between preview and type-icon mode. In preview mode the
        /// icon is fixed at 32 by 32 with uniform stretch, and the "isPreviewType" tag is set to
        /// the string "1". Otherwise the tag is set to "0".
        /// </summary>
        public void ScreenDisplay(ScreenData screen, bool isPreview = false)
        {
            TreeViewWithIcons tree = GetScreenTreeViewWithIcons(screen);
            if(isPreview)
            {
                // A null icon selects the path that builds the preview from the project data and
                // reads it back from the screen's "previewimg" tag. An existing icon is instead
                // refreshed from the temporary drawing.
                if(tree.Icon == null)
                {
                    this.BeginInvokeEx(() =>
                    {
                        ScreenPreviewImageCreate(tree.GetTag("project") as ProjectData, ref screen);
                        tree.Icon = screen.GetTag("previewimg") as ImageSource;
                        tree.icon.Width = 32;
                        tree.icon.Height = 32;
                        tree.icon.Stretch = Stretch.Uniform;
                        screen.SetTag("isPreviewType", "1");
                        tree.IsPreviewIMG = true;
                    });
                }
                else
                {
                    tree.Icon = GetScreenPreviewImagesourceFromTempDraw(screen);
                    tree.icon.Width = 32;
                    tree.icon.Height = 32;
                    tree.icon.Stretch = Stretch.Uniform;
                    screen.SetTag("isPreviewType", "1");
                    tree.IsPreviewIMG = true;
                }
            }
            else
            {
                // Type-icon mode uses the image stored under "iconType". NaN width and height let
                // WPF size the image from its content instead of the fixed preview size.
                tree.Icon = (ImageSource)screen.GetTag("iconType");
                tree.icon.Width = double.NaN;
                tree.icon.Height = double.NaN;
                screen.SetTag("isPreviewType", "0");
                tree.IsPreviewIMG = false;
            }
            // The margin is set on every path, so the padding does not depend on the mode.
            tree.icon.Margin = new Thickness(5, 0, 5, 0);
            MenuCanExec();
        }

        /// <summary>
        /// When the tree item holds an open MainDraw under "maindraw", the image comes from the
        /// temporary drawing. Otherwise the preview is rebuilt from project data and the item is
        /// switched to preview mode. ScreenDisplayRefresh then runs and, because IsPreviewIMG is
        /// now true, it reassigns the icon from "previewimg".
        /// </summary>
        public void ScreenPreviewUpdate(ScreenData screen)
        {
            TreeViewWithIcons tree = GetScreenTreeViewWithIcons(screen);
            MainDraw maindraw = (MainDraw)tree.GetTag("maindraw");
            if(maindraw != null) 
            {
                this.BeginInvokeEx(() =>
                {
                    tree.Icon = GetScreenPreviewImagesourceFromTempDraw(screen);
                    tree.icon.Width = 32;
                    tree.icon.Height = 32;
                    tree.icon.Stretch = Stretch.Uniform;
                    tree.icon.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    tree.icon.VerticalAlignment = VerticalAlignment.Center;
                });
            }
            else
            {
                // Only this branch sets "isPreviewType" and IsPreviewIMG. The open-canvas branch
                // leaves the item's mode unchanged.
                this.BeginInvokeEx(() =>
                {
                    ImageSource src = null;
                    ScreenPreviewImageCreate(tree.GetTag("project") as ProjectData, ref screen);
                    src = GetScreenPreviewImagesource(screen);
                    tree.Icon = src;
                    tree.icon.Width = 32;
                    tree.icon.Height = 32;
                    tree.icon.Stretch = Stretch.Uniform;
                    tree.icon.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    tree.icon.VerticalAlignment = VerticalAlignment.Center;
                    screen.SetTag("isPreviewType", "1");
                    tree.IsPreviewIMG = true;
                    ScreenDisplayRefresh(screen);
                });
            }
        }

        /// <summary>
        /// Rebuilds the preview image for a screen. Only when the tree item is in preview mode does
        /// it reassign the icon from "previewimg", using the same 32 by 32 centered layout. It
        /// returns at once when the screen has no tree item.
        /// </summary>
        public void ScreenDisplayRefresh(ScreenData ScData)
        {
            TreeViewWithIcons tree = GetScreenTreeViewWithIcons(ScData);
            if(tree == null) return;
            tree.BeginInvokeEx(() =>
            {
                SetScreenPreviewImagesource(ScData);
                ScreenPreviewImageCreate(tree.GetTag("project") as ProjectData, ref ScData);
                if (tree.IsPreviewIMG)
                {
                    tree.Icon = ScData.GetTag("previewimg") as ImageSource;
                    tree.icon.Width = 32;
                    tree.icon.Height = 32;
                    tree.icon.Stretch = Stretch.Uniform;
                    tree.icon.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    tree.icon.VerticalAlignment = VerticalAlignment.Center;
                }

                // The preview form is refreshed whenever it exists, whatever the item's mode.
                if(main.FrmScreenPreView != null) main.FrmScreenPreView.Refresh();
            });
        }

        /// <summary>
        /// Asks for a PNG path, with the screen title as the default file name, and renders the
        /// screen into it at its own width and height. Cancelling the dialog writes nothing.
        /// </summary>
        public void ScreenCapture(ScreenData screenData)
        {

            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog { Title = "Save" };

            saveFileDialog.FileName = screenData.ScreenTitle;
            saveFileDialog.Filter = "(*.png)|*.png";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string FilePath = saveFileDialog.FileName;

                // This MainDraw is never shown on screen. It is sized to the screen, tagged with
                // the project and screen, and filled by ScreenInit. It is then measured and
                // arranged so WPF lays it out before its main element is saved as an image.
                MainDraw asmPic = new MainDraw();
                Size screensize = new Size(screenData.ScreenWidth, screenData.ScreenHeight);
                asmPic.ScreenPreviewSize(screensize, screensize);
                asmPic.SetTag("project", LastProjectData);
                asmPic.SetTag("screen", screenData);
                main.ScreenInit(asmPic, screenData);

                asmPic.Measure(screensize);
                asmPic.Arrange(new Rect(screensize));
                asmPic.ZoomOneHundrePercent();
                sydetro.ixsaFen.Picture.ToImageSave(asmPic.main, FilePath, sydetro.Type.ImageSaveType.PNG);
            }
        }

        /// <summary>
        /// Renders the screen the same way as ScreenCapture but without a dialog. The file name is
        /// joined to dir by plain concatenation, so dir must end with a separator: "out\" gives
        /// "out\startScreen.png", while "out" gives "outstartScreen.png".
        /// </summary>
        public void MakeStartScreenImage(ScreenData screenData, string dir)
        {
            MainDraw asmPic = new MainDraw();
            Size screensize = new Size(screenData.ScreenWidth, screenData.ScreenHeight);
            asmPic.ScreenPreviewSize(screensize, screensize);
            asmPic.SetTag("project", LastProjectData);
            asmPic.SetTag("screen", screenData);
            ScreenInit(asmPic, screenData);

            asmPic.Measure(screensize);
            asmPic.Arrange(new Rect(screensize));
            asmPic.ZoomOneHundrePercent();
            sydetro.ixsaFen.Picture.ToImageSave(asmPic.main, dir + "startScreen.png", sydetro.Type.ImageSaveType.PNG);

        }

        /// <summary>
        /// Reloads a screen's open canvas from the given data. It copies Scdata with
        /// CopyHwCommStruct for the first project screen that matches it, stores the copy as
        /// LastScreenData, and runs ScreenInit. Nothing happens when the screen has no MainDraw.
        /// </summary>
        public void ScreenUnDoListReFresh(ScreenData Scdata)
        {

            MainDraw maindraw = GetMainDraw(Scdata);
            if (maindraw != null)
            {

                this.Cursor = System.Windows.Input.Cursors.AppStarting;
                BlockingUndoRedo = true;

                ProjectData LastPrj = (ProjectData)maindraw.GetTag("project");

                for (int i = 0; i < LastPrj.AllScreens.Count; i++)
                {
                    var Screen = LastPrj.AllScreens[i];
                    // A match needs both ScreenNo and Type. If nothing matches, LastScreenData
                    // keeps its previous value, and that value is still passed to ScreenInit when
                    // it is non-null.
                    if (Screen.ScreenNo == Scdata.ScreenNo && Screen.Type == Scdata.Type)
                    {
                        Screen = sydetro.iasm.Convert.CopyHwCommStruct<ScreenData>(Scdata);
                        LastScreenData = Screen;
                        break;
                    }
                }


                if (LastScreenData != null) ScreenInit(maindraw, LastScreenData);

                BlockingUndoRedo = false;
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }

        }

        /// <summary>
        /// Re-runs ScreenInit on the open canvas with the given data as is. It does not look the
        /// data up in the project or change LastScreenData, and it does nothing when no MainDraw is
        /// open.
        /// </summary>
        public void ScreenReFreshOnlyRefresh(ScreenData Scdata)
        {

            MainDraw maindraw = GetMainDraw(Scdata);
            if (maindraw != null)
            {
                this.Cursor = System.Windows.Input.Cursors.AppStarting;
                BlockingUndoRedo = true;

                ScreenInit(maindraw, Scdata);

                BlockingUndoRedo = false;
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }

        }



        /// <summary>
        /// Opens the settings dialog configured for the project's target machine. On OK the result
        /// is applied to the tree header, the document tab and the open canvas, and the tree item
        /// is moved so siblings stay ordered by screen number. The five script and scheduler
        /// options always come from the base screen key list, whatever the screen type.
        /// </summary>
        public void ScreenSetting(ProjectData Pdata, ScreenData Sdata)
        {
            FrmScreenSetting frmScreenSetting = new FrmScreenSetting();

            var BaseScreenSetting_KeyList = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.BaseScreenSetting);

            frmScreenSetting.SET_BASESCREENSETTING_OTHERSETTING_BUTTONSCHEDULER(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_BUTTONSCHEDULER));
            frmScreenSetting.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOWGROUPBOX(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTSHOWGROUPBOX));
            frmScreenSetting.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOW(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTSHOW));
            frmScreenSetting.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDEGROUPBOX(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTHIDEGROUPBOX));
            frmScreenSetting.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDE(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_SCRIPTHIDE));
         
            //기본
            switch (Sdata.Type)
            {
                // Each case adds only the groups for its own type. A type outside these four cases
                // gets just the shared options set above.
                case ScreenType.BaseScreen:
                    BaseScreenSetting_KeyList = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.BaseScreenSetting);
                    frmScreenSetting.SET_BASESCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_SCREENSIZE_GROUPBOX));
                    frmScreenSetting.SET_BASESCREENSETTING_OTHERSETTING_GROUPBOX(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_GROUPBOX));
                    frmScreenSetting.SET_BASESCREENSETTING_OTHERSETTING_RANKS(ReferenceFileFunc.GetRefInfo(BaseScreenSetting_KeyList, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_RANKS));
                    break;
                case ScreenType.WindowsScreen:
                    var WindowsScreenSetting_KeyList = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.WindowsScreenSetting);
                    frmScreenSetting.SET_WINDOWSSCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceFileFunc.GetRefInfo(WindowsScreenSetting_KeyList, ReferenceFileFunc.WINDOWSSCREENSETTING_SCREENSIZE_GROUPBOX));
                    frmScreenSetting.SET_WINDOWSSCREENSETTING_LOCALWINDOWS_GROUPBOX(ReferenceFileFunc.GetRefInfo(WindowsScreenSetting_KeyList, ReferenceFileFunc.WINDOWSSCREENSETTING_LOCALWINDOWS_GROUPBOX));
                    frmScreenSetting.SET_WINDOWSSCREENSETTING_LOCALWINDOWS(ReferenceFileFunc.GetRefInfo(WindowsScreenSetting_KeyList, ReferenceFileFunc.WINDOWSSCREENSETTING_LOCALWINDOWS));
                    break;
                case ScreenType.OverLapScreen:
                    var OverlabScreenSetting_KeyList = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.OverlabScreenSetting);
                    frmScreenSetting.SET_OVERLABSCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceFileFunc.GetRefInfo(OverlabScreenSetting_KeyList, ReferenceFileFunc.OVERLABSCREENSETTING_SCREENSIZE_GROUPBOX));
                    break;
                case ScreenType.Keyboard:
                    var KeyScreenSetting_KeyList = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.KeyScreenSetting);
                    frmScreenSetting.SET_KEYSCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceFileFunc.GetRefInfo(KeyScreenSetting_KeyList, ReferenceFileFunc.KEYSCREENSETTING_SCREENSIZE_GROUPBOX));
                    break;

            }

            frmScreenSetting.Load(Pdata, Sdata);

            if (frmScreenSetting.ShowDialog() == true)
            {

                // A screen without a tree item stops here, before the header, tab, canvas, order
                // and LastScreenData are updated.
                TreeViewWithIcons SelTree = Sdata.GetTag("treeitem") as TreeViewWithIcons;
                if (SelTree == null) return;

                SelTree.HeaderText1 = Sdata.ScreenNo.ToString();
                SelTree.HeaderText2 = Sdata.ScreenTitle;
                DevExpress.Xpf.Docking.DocumentPanel tab = SelTree.GetTag("maindocument") as DocumentPanel;
                if (tab != null)
                {
                    // Caption example: project "Demo" and screen 5 titled "Main" give "[Demo] 5
                    // Main".
                    tab.Caption = "[" + Pdata.CommonSetting.Information.ProjectName + "] " + Sdata.ScreenNo.ToString() + " " + Sdata.ScreenTitle;
                }

                MainDraw selmain = SelTree.GetTag("maindraw") as MainDraw;
                if (selmain != null)
                {
                    // Base screens keep their canvas size. Other types are resized to the stored
                    // width and height before the panel settings are reapplied.
                    if (Sdata.Type != ScreenType.BaseScreen)
                        selmain.ScreenSizeChange(new Size(Sdata.ScreenWidth, Sdata.ScreenHeight));
                    selmain.ScreenDataPannelSetting(Sdata, Pdata, Pdata.GetProjectPath());

                }

                //항목이동
                TreeViewWithIcons ParentTree = (TreeViewWithIcons)SelTree.Parent;
                // Removing the item first means the search compares it only with its siblings. It
                // is then inserted before the first sibling with a larger ScreenNo, or appended.
                // Example: with siblings 1, 3 and 7, a screen renumbered 5 goes in at index 2,
                // ahead of 7, while 9 falls through to Add.
                ParentTree.Items.Remove(SelTree);

                bool isinsert = false;
                foreach (TreeViewWithIcons tree in ParentTree.Items)
                {
                    ScreenData screen = tree.GetTag("screen") as ScreenData;
                    if (screen.ScreenNo > Sdata.ScreenNo)
                    {
                        int insertPos = ParentTree.Items.IndexOf(tree);
                        ParentTree.Items.Insert(insertPos, SelTree);
                        isinsert = true;
                        break;
                    }
                }

                if (!isinsert) ParentTree.Items.Add(SelTree);


                LastScreenData = Sdata;
            }
        }

        /// <summary>
        /// Deletes a screen after an optional Yes/No prompt. It closes the screen's document,
        /// removes the screen from AllScreens with a "ScreenDelete" mark, detaches its tree node
        /// and runs CheckDataState. Deleting the start base screen passes that role on, and
        /// deleting an overlap screen first strips its number from every base screen that uses it.
        /// </summary>
        public void RemoveScreenTree(ProjectData project, ScreenData screen, bool isMeg = true)
        {
            if (isMeg)
            {
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0827", "정말 화면을 삭제 하시겠습니까?"),
                                      MessageBoxButton.YesNo, MessageBoxImage.Question)
                     != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }
            // 항목 제거
            TreeViewWithIcons screennode = screen.GetTag("treeitem") as TreeViewWithIcons;

            //문서도 확인해서 제거 해야한다         
            CloseDocument_Screen(project, screen);

            //스타트 스크린을 지우면 남은 베이스 스크린 중 가장 낮은 넘버가 스타트 스크린이 된다
            if (screen.Type == ScreenType.BaseScreen)
            {
                // Example: base screens 1 (start), 4 and 9. Deleting 1 leaves 4 and 9, so 4
                // becomes the start screen. When no base screen remains, no start screen is set.
                if (screen.isStartScreen)
                {
                    project.AllScreens.Remove(screen);
                    project.SetChanged("ScreenDelete", null, null);

                    var findterm = project.AllScreens.FindAll(data => data.Type == screen.Type);
                    if (findterm.Count != 0)
                    {
                        // Min throws on an empty sequence, which the Count check above rules out.
                        int oldestScreenNo = project.AllScreens.FindAll(data => data.Type == screen.Type).Min(data => data.ScreenNo);
                        // The loop matches on ScreenNo and Type, so the first base screen in
                        // list order with that number is passed to SetStartScreen.
                        for (int i = 0; i < project.AllScreens.Count; i++)
                        {
                            ScreenData Tempscreen = project.AllScreens[i];
                            TreeViewWithIcons Temp_screennode = (TreeViewWithIcons)Tempscreen.GetTag("treeitem");

                            if (oldestScreenNo == Tempscreen.ScreenNo && Tempscreen.Type == screen.Type)
                            {
                                SetStartScreen(project, Tempscreen, false);
                                break;
                            }
                        }
                    }
                    
                }
                else
                {

                    project.AllScreens.Remove(screen);
                    project.SetChanged("ScreenDelete", null, null);
                }
            }
            else if (screen.Type == ScreenType.OverLapScreen)
            {
                //먼저 오버랩을 불러 쓰는 스크린을 가지고 온다.
                var baselist = ScreenFunc.ScreenTypeGetData(project, ScreenType.BaseScreen);
                // Each base screen that lists this overlap number loses it and is marked changed.
                // Its tree entry drops the overlap, and when it has screen items and an open
                // canvas, that canvas reloads its overlaps.
                foreach (var sdata in baselist)
                {
                    if (sdata.OverLabScreenNo.Count != 0)
                    {
                        if (sdata.OverLabScreenNo.Exists(data => data == screen.ScreenNo))
                        {
                            sdata.OverLabScreenNo.Remove(screen.ScreenNo);
                            sdata.SetChanged("OverLabScreenNo", "", "");

                            BaseScreenOverlabRemove(this.GetScreenTreeViewWithIcons(sdata), screen.ScreenNo);

                            if (HaveScreenItemBase(sdata))
                            {
                                MainDraw main = GetMainDraw(sdata);
                                if (main != null)
                                    GraphicDrawingPannelLibraryInitOverLab(main, sdata);
                            }


                        }
                    }
                }

                // The master flag is cleared while the screen is still in the list.
                if (screen.isMasterOverlabScreen) SetMasterOverlabScreen(project, screen, false, false);

                project.AllScreens.Remove(screen);
                project.SetChanged("ScreenDelete", null, null);
            }
            else
            {
                project.AllScreens.Remove(screen);
                project.SetChanged("ScreenDelete", null, null);
            }


            // The screen is already gone from the project here. So a node without a parent returns
            // with the data removed but without running CheckDataState.
            TreeViewWithIcons ParentTree = (TreeViewWithIcons)screennode.Parent;
            if (ParentTree == null) return;
            ParentTree.Items.Remove(screennode);

            CheckDataState(project, ObjectList.Screen);
        }




        /// <summary>
        /// node is used without a null check, so the screen must have a tree item. The tab is
        /// activated only when a document is open.
        /// </summary>
        public void ScreenActive(ProjectData project, ScreenData screen)
        {
            TreeViewWithIcons node = screen.GetTag("treeitem") as TreeViewWithIcons;
            DocumentPanel tab = node.GetTag("maindocument") as DocumentPanel;
            if (tab != null)
            {
                tab.IsActive = true;
            }
            MenuCanExec();
        }

        /// <summary>
        /// Lets the user pick a window library folder and object name, then passes them with the
        /// screen to WindowsLibSave. Cancelling returns without saving.
        /// </summary>
        public void SaveScreenFile(ProjectData project, ScreenData ScData, bool ShowMessage)
        {
            string SaveFolderPath = "";
            string ObjectName = "";
            FrmLibrarySelect frmLibSel = new FrmLibrarySelect(project, LibraryTypes.Window, true);
            frmLibSel.Owner = this;
            if (frmLibSel.ShowDialog() == true)
            {

                SaveFolderPath = frmLibSel.SaveFolderPath;
                ObjectName = frmLibSel.ObjectName;

            }
            else
            {
                return;
            }
            WindowsLibSave(SaveFolderPath, ObjectName, project, ScData, ShowMessage);
        }

    }
}
