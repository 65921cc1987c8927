/*
 * Loads, exports and imports screen layouts stored as binary library files, and manages the
 * overlay ("overlab") screens attached to base screens in the project tree. LoadScreenFile lets
 * the user pick a library entry, deserializes its Screen file, fits its objects to the target
 * machine's resolution and orientation, installs the images it references and adds it as a new
 * base screen. Each base screen's overlay membership lives in its OverLabScreenNo list, which tree
 * drag-and-drop, Delete-key handlers and BaseScreenOverlabRefresh edit and mirror as child tree
 * nodes, with RefreshOverelabScreen redrawing after changes. Preview images come either from the
 * live drawing attached to a screen's tree node or from an offscreen MainDraw, and a static
 * one-shot timer defers preview refreshes and hands them to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.NavBar;
using System.Reflection;

using GraphicDrawingPannelLibrary;

using sydetro;
using sydetro.Base;
using sydetro.Wpf;
using System.IO;

using System.ComponentModel;
using sydetro.Type;
using sydetro.Wpf.Extension;

using System.Threading;
using LibrarySolution;
using DevExpress.Xpf.Core;
using System.Windows.Interop;
using sydetro.Security;
using DevExpress.Xpf.Grid;
using System.Windows.Threading;
using System.Data;
using System.Runtime.CompilerServices;
using LibrarySolution;
using BaseDrawData = LibrarySolution.GraphicsLayer;   //SmartDesignerLibrary.BaseDrawData, class로 구성
using Microsoft.VisualBasic.FileIO;


namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {
        #region BaseOverLab
        /// <summary>
        /// Proceeds only when the modal library picker, owned by this window, returns true; the
        /// chosen item's "Path" and "Key" tags name the folder that holds the Screen file and its
        /// image resources.
        /// </summary>
        public void LoadScreenFile(ProjectData project)
        {
            FrmLibrarySelect FLS = new FrmLibrarySelect(project, LibraryTypes.KeyWindow);
            FLS.Owner = this;
            if (FLS.ShowDialog().Value)
            {
                var value = FLS.UserLib.lstIMG.SelectedItem as sydetro.Type.ImageItem;

                var path = value.GetTag("Path").ToString();
                var keylist = value.GetTag("Key").ToString();
                var filepath = path + "\\" + keylist + "\\";
                var data = iasm.File.OpenBinary(filepath + "\\" + "Screen." + PROJECTDEFINE.LibExt);
                ScreenData tsc = new ScreenData();
                try
                {
                    // Everything from deserialization through NewScreen is inside the try, so any
                    // failure shows the exception message and no screen is added.
                    tsc = HwCommStruct.FromByteSW<ScreenData>(data);
                    // The stored title is always replaced by the resource text, whose default
                    // reads "base screen".
                    tsc.ScreenTitle = iasm.Module.GetAppResource("__SYS_0366", "베이스 화면"); //베이스 화면?
                    bool IsPortLand = true;
                    // Width greater than or equal to height counts as landscape, so a square
                    // screen takes the first branch; for example 800x480 gives true and 480x800
                    // gives false.
                    if (tsc.ScreenWidth < tsc.ScreenHeight) IsPortLand = false;
                    ProjectPathData PPdata = project.GetProjectPath(); //인스톨 경로
                    // These project-specific filters and the gallery translation run before
                    // resolution fitting, so only objects that remain afterwards are repositioned.
                    ObjectFunc.ObjectLibarayNotSupportRemove(project, tsc);
                    ObjectFunc.ObjectLibarayMaxCounterRemove_NoAddObject(project, tsc);
                    ObjectInitFunc.Trans_ScreenData(project, project.TargetMachine.Get_ProjectSetting_KeyList(RefProjectList.BaseScreenGallery), tsc);

                    #region 해상도 맞추기
                    // Four cases follow: landscape or portrait source, crossed with whether
                    // ScreenDirect is PortXDirect. PortXDirect targets ResolutionsWidth x
                    // ResolutionsHeight; the other setting targets the swapped pair. Only the
                    // landscape/PortXDirect and portrait/non-PortXDirect cases first compare
                    // against BaseScreenInfo and skip all fitting when the sizes already match;
                    // the other two always prompt.
                    if (IsPortLand)
                    {
                        if (project.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.PortXDirect)
                        {
                            //해상도 맞추기
                            if (!(tsc.ScreenWidth == project.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenWidth && tsc.ScreenHeight == project.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenHeight))
                            {
                                // Answering Yes scales each object's position from the old screen
                                // size to the new one; answering No leaves positions unchanged,
                                // but the screen is still resized below.
                                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0768", "해상도에 맞게 오브젝트와 도형을 배치 시키겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    if (tsc.AllObjects.Count != 0)
                                    {
                                        for (int i = 0; i < tsc.AllObjects.Count; i++)
                                        {
                                            // Objects for which GetGraphicsLayerItem yields null
                                            // are left unmoved.
                                            var data_i = ObjectFunc.GetGraphicsLayerItem(tsc.AllObjects[i]);
                                            if (data_i is not null)
                                            {

                                                // The point is converted with PointTrans, scaled in
                                                // place through the ref parameter, then converted
                                                // back and written to the layer item.
                                                var Cpoint = PointFunc.PointTrans(data_i.Point);
                                                PointFunc.ScreenSizeChangeTransPoint(new Size(tsc.ScreenWidth, tsc.ScreenHeight), new Size(project.TargetMachine.ResolutionsWidth, project.TargetMachine.ResolutionsHeight), ref Cpoint);
                                                data_i.Point = PointFunc.PointTrans(Cpoint);
                                            }
                                        }
                                    }
                                }
                                // Runs whatever the answer was, so after a No the objects keep
                                // their old coordinates on the new canvas.
                                tsc.ScreenWidth = project.TargetMachine.ResolutionsWidth;
                                tsc.ScreenHeight = project.TargetMachine.ResolutionsHeight;
                            }
                        }
                        else
                        {
                            // No size comparison in this case, so the question is always asked;
                            // the target size passes height as width.
                            if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0768", "해상도에 맞게 오브젝트와 도형을 배치 시키겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (tsc.AllObjects.Count != 0)
                                {
                                    for (int i = 0; i < tsc.AllObjects.Count; i++)
                                    {
                                        var data_i = ObjectFunc.GetGraphicsLayerItem(tsc.AllObjects[i]);
                                        if (data_i is not null)
                                        {

                                            var Cpoint = PointFunc.PointTrans(data_i.Point);
                                            PointFunc.ScreenSizeChangeTransPoint(new Size(tsc.ScreenWidth, tsc.ScreenHeight), new Size(project.TargetMachine.ResolutionsHeight, project.TargetMachine.ResolutionsWidth), ref Cpoint);
                                            data_i.Point = PointFunc.PointTrans(Cpoint);
                                        }
                                    }

                                }
                            }
                            // With ResolutionsWidth 1024 and ResolutionsHeight 600, the screen
                            // becomes 600 wide by 1024 high.
                            tsc.ScreenWidth = project.TargetMachine.ResolutionsHeight;
                            tsc.ScreenHeight = project.TargetMachine.ResolutionsWidth;

                        }
                    }
                    else
                    {
                        // Portrait source with PortXDirect: always prompts and uses the unswapped
                        // target size.
                        if (project.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.PortXDirect)
                        {
                            //해상도 맞추기
                            if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0768", "해상도에 맞게 오브젝트와 도형을 배치 시키겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (tsc.AllObjects.Count != 0)
                                {
                                    for (int i = 0; i < tsc.AllObjects.Count; i++)
                                    {
                                        var data_i = ObjectFunc.GetGraphicsLayerItem(tsc.AllObjects[i]);
                                        if (data_i is not null)
                                        {

                                            var Cpoint = PointFunc.PointTrans(data_i.Point);
                                            PointFunc.ScreenSizeChangeTransPoint(new Size(tsc.ScreenWidth, tsc.ScreenHeight), new Size(project.TargetMachine.ResolutionsWidth, project.TargetMachine.ResolutionsHeight), ref Cpoint);
                                            data_i.Point = PointFunc.PointTrans(Cpoint);
                                        }
                                    }
                                }
                            }
                            tsc.ScreenWidth = project.TargetMachine.ResolutionsWidth;
                            tsc.ScreenHeight = project.TargetMachine.ResolutionsHeight;
                        }
                        else
                        {
                            // Portrait source without PortXDirect compares against BaseScreenInfo
                            // with width and height crossed, so a 480x800 screen matches a base
                            // size of 800x480 and is left as is.
                            if (!(tsc.ScreenWidth == project.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenHeight && tsc.ScreenHeight == project.TargetMachine.ReferenceComm.BaseScreenInfo.ScreenWidth))
                            {
                                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0768", "해상도에 맞게 오브젝트와 도형을 배치 시키겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    if (tsc.AllObjects.Count != 0)
                                    {
                                        for (int i = 0; i < tsc.AllObjects.Count; i++)
                                        {
                                            var data_i = ObjectFunc.GetGraphicsLayerItem(tsc.AllObjects[i]);
                                            if (data_i is not null)
                                            {

                                                var Cpoint = PointFunc.PointTrans(data_i.Point);
                                                // Objects are scaled to the swapped width and
                                                // height, matching the screen size set below.
                                                PointFunc.ScreenSizeChangeTransPoint(new Size(tsc.ScreenWidth, tsc.ScreenHeight), new Size(project.TargetMachine.ResolutionsHeight, project.TargetMachine.ResolutionsWidth), ref Cpoint);
                                                data_i.Point = PointFunc.PointTrans(Cpoint);
                                            }
                                        }
                                    }
                                }
                            }
                            // Set only when the sizes differed; a matching screen keeps its own
                            // dimensions.
                            tsc.ScreenWidth = project.TargetMachine.ResolutionsHeight;
                            tsc.ScreenHeight = project.TargetMachine.ResolutionsWidth;

                        }
                    }
                    #endregion

                    // The wait cursor is set only after every prompt has been answered, and is
                    // reset after the catch on both the success and the error path.
                    this.Cursor = Cursors.Wait;
                    // Image-type fills referenced by the objects, and then by the screen's own
                    // Fill, are checked in Install mode against the library folder, before the
                    // screen is handed to NewScreen.
                    LibraryFunc.LibraryCheckIMGFile(project, PPdata, filepath, new List<FillMode> { FillMode.IMAGE, FillMode.VectorImageFile, FillMode.AnimationFile, FillMode.DefaultLibrary }, tsc.AllObjects, LibraryFunc.LibModes.Install);
                    LibraryFunc.LibraryCheckIMGFile(project, PPdata, filepath, new List<FillMode> { FillMode.IMAGE, FillMode.VectorImageFile, FillMode.AnimationFile, FillMode.DefaultLibrary }, tsc.Fill, LibraryFunc.LibModes.Install);
                    #region Screen에 추가
                    NewScreen(project, ScreenType.Base, tsc);
                    #endregion

                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Exports a screen as a key-window library. The title is required because it becomes the
        /// library name passed to WindowsLibSave; when it is empty, a prompt asks for the
        /// key-window name and nothing is written.
        /// </summary>
        public void SaveKeyScreenFile(ProjectData project, ScreenData ScData, bool ShowMessage)
        {
            if (sydetro.ExtensionString.IsNullOrEmpty(ScData.ScreenTitle))
            {
                MessageBox.Show("키 윈도우 명칭을 입력 하세요.");
                return;
            }

            string CreateDirPath = "";
            string ScreenName = "";
            System.Windows.Forms.FolderBrowserDialog Dlg = new System.Windows.Forms.FolderBrowserDialog();
            // Cancelling the folder picker returns before anything is written.
            if (Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CreateDirPath = Dlg.SelectedPath;
                ScreenName = ScData.ScreenTitle;
            }
            else return;
            // ShowMessage is only passed on; the completion message below is shown once
            // WindowsLibSave returns, whatever the flag.
            WindowsLibSave(CreateDirPath, ScreenName, project, ScData, ShowMessage);
            MessageBox.Show("내보내기 완료!");
        }

        /// <summary>
        /// Reads the Screen file from the given folder and appends the result directly to
        /// project.AllScreens. Unlike LoadScreenFile it keeps the stored title and size, runs the
        /// image check in Uninstall mode and does not go through NewScreen. After an exception it
        /// shows the message and returns whatever sc holds, which is null if deserialization
        /// failed.
        /// </summary>
        public ScreenData LoadKeyScreenFile(ProjectData project, string FilePath)
        {
            // A separator is appended here, so FilePath is expected without a trailing backslash.
            var filepath = FilePath + "\\";
            var data = iasm.File.OpenBinary(filepath + "Screen." + PROJECTDEFINE.LibExt);
            ScreenData sc = null;
            try
            {
                sc = HwCommStruct.FromByteSW<ScreenData>(data);

                ProjectPathData PPdata = project.GetProjectPath(); //인스톨 경로
                LibraryFunc.LibraryCheckIMGFile(project, PPdata, filepath, new List<FillMode> { FillMode.IMAGE, FillMode.VectorImageFile, FillMode.AnimationFile, FillMode.DefaultLibrary }, sc.AllObjects, LibraryFunc.LibModes.Uninstall);
                LibraryFunc.LibraryCheckIMGFile(project, PPdata, filepath, new List<FillMode> { FillMode.IMAGE, FillMode.VectorImageFile, FillMode.AnimationFile, FillMode.DefaultLibrary }, sc.Fill, LibraryFunc.LibModes.Uninstall);
                project.AllScreens.Add(sc);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return sc;
        }

        /// <summary>
        /// Redraws a base screen's overlays; it does nothing unless HaveScreenItemBase accepts the
        /// screen and GetMainDraw finds a drawing for it.
        /// </summary>
        public void RefreshOverelabScreen(ScreenData screen)
        {
            if (HaveScreenItemBase(screen))
            {
                MainDraw md = GetMainDraw(screen);
                if (md is not null) GraphicDrawingPannelLibraryInitOverLab(md, screen);
            }
        }

        /// <summary>
        /// Requires at least one overlay screen in the project. The settings dialog edits the
        /// screen, and a redraw follows only when it returns true.
        /// </summary>
        public void SetOverelabScreen(ProjectData project, ScreenData screen)
        {
            if (!project.ScreenExist(ScreenType.Overlab))
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0828", "오버랩 윈도우가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            FrmOverlabSetting fos = new FrmOverlabSetting();
            fos.Load(project, screen);
            if (fos.ShowDialog().Value)
            {
                RefreshOverelabScreen(screen);
            }
        }

        /// <summary>
        /// Removes the first child node whose HeaderText1 parses to RemoveKey. The break is
        /// required, because continuing the foreach after changing Items would invalidate the
        /// enumerator.
        /// </summary>
        private void BaseScreenOverlabRemove(TreeViewWithIcons BaseTree, int RemoveKey)
        {
            foreach (var item in BaseTree.Items)
            {
                var data = item as TreeViewWithIcons;
                if (ExtensionString.ToInteger(data.HeaderText1) == RemoveKey)
                {
                    BaseTree.Items.Remove(data);
                    break;
                }
            }
        }
        /// <summary>
        /// Rebuilds the overlay child nodes under a base screen's tree node from its
        /// OverLabScreenNo list, clearing any existing children first. Numbers with no matching
        /// overlay screen are skipped but stay in the list. An empty list still triggers one redraw
        /// so stale overlays disappear; otherwise a redraw follows each added node, giving three
        /// redraws for three overlays.
        /// </summary>
        public void BaseScreenOverlabRefresh(ProjectData Pdata, ScreenData BaseScr)
        {
            TreeViewWithIcons Parent = GetScreenTreeViewWithIcons(BaseScr);
            if (Parent is null) return;
            if (Parent.Items.Count != 0) Parent.Items.Clear();
            var OverLabList = Pdata.ScreenTypeGetData(ScreenType.Overlab);
            if (BaseScr.OverLabScreenNo.Count == 0) RefreshOverelabScreen(BaseScr);
            foreach (int key in BaseScr.OverLabScreenNo)
            {
                var OverlabScr = OverLabList.Find(data => data.ScreenNo == key);
                if (OverlabScr == null) continue;
                TreeViewWithIcons originem = GetScreenTreeViewWithIcons(OverlabScr);
                // The child copies its headers, tooltip and node type from the overlay's own tree
                // node, gets the overlay icon and is tagged with the base screen.
                TreeViewWithIcons item = new TreeViewWithIcons() { IsExpanded = true, HeaderText1 = originem.HeaderText1, HeaderText2 = originem.HeaderText2, Icon = trimg_baseOverLab, IconToolTip = originem.IconToolTip, NodeType = originem.NodeType, TreeDebug = TreeDebug };
                item.SetTag("screen", BaseScr);
                // The handler captures this iteration's Parent, BaseScr and OverlabScr. Delete
                // removes the node and the number, marks the list changed and redraws; Handled
                // stops the tree from processing the key further.
                item.OnPreviewKeyDownEvent += (ex, itemx) =>
                {
                    if (ex.Key == Key.Delete)
                    {
                        Parent.Items.Remove(itemx);
                        BaseScr.OverLabScreenNo.Remove(OverlabScr.ScreenNo);
                        BaseScr.SetChanged("OverLabScreenNo");
                        RefreshOverelabScreen(BaseScr);
                        ex.Handled = true;
                    }
                };
                Parent.Items.Add(item);
                RefreshOverelabScreen(BaseScr);
            }
        }

        /// <summary>
        /// Both an overlay screen and a base screen must exist before the bulk overlay dialog
        /// opens; its result is ignored and nothing is redrawn here.
        /// </summary>
        public void SetAllOverLabChanged(ProjectData project)
        {
            if (!project.ScreenExist(ScreenType.Overlab))
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0828", "오버랩 윈도우가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (!project.ScreenExist(ScreenType.Base))
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0829", "기본화면이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            FrmTotalOverlabSetting fos = new FrmTotalOverlabSetting();
            fos.Owner = this;
            fos.Load(project);
            fos.ShowDialog();
        }
        /// <summary>
        /// Sets or clears the master overlay. With withASK, any answer other than Yes returns
        /// before anything changes. When setting, only the overlay screen with screen's ScreenNo is
        /// flagged and shown bold, with red second text and a "# Master" suffix, while every other
        /// overlay is reset; when clearing, all overlays are reset.
        /// </summary>
        public void SetMasterOverlabScreen(ProjectData project, ScreenData screen, bool isMasterCheck = true, bool withASK = false)
        {
            if (withASK)
            {
                if (isMasterCheck)
                {
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0830", "해당 화면을 정말 마스터 오버랩으로 설정 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes) return;
                }
                else
                {
                    if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0831", "해당 화면을 정말 마스터 오버랩으로 해제 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes) return;
                }
            }
            var OverlabScrList = project.AllScreens.FindAll(data => data.Type == ScreenType.Overlab);


            foreach (ScreenData data in OverlabScrList)
            {
                TreeViewWithIcons tree = data.GetTag("treeitem") as TreeViewWithIcons;
                // Overlay screens without a "treeitem" tag are skipped entirely, so their flag is
                // left untouched.
                if (tree == null) continue;
                if (isMasterCheck)
                {
                    if (data.ScreenNo == screen.ScreenNo)
                    {
                        data.isMasterOverlabScreen = true;
                        tree.FontWeight = System.Windows.FontWeights.ExtraBold;
                        tree.textBlock2.Foreground = System.Windows.Media.Brushes.Red;
                        tree.HeaderText3 = "# Master";
                    }
                    else
                    {
                        data.isMasterOverlabScreen = false;
                        tree.FontWeight = System.Windows.FontWeights.Normal;
                        tree.textBlock2.Foreground = System.Windows.Media.Brushes.Black;
                        tree.HeaderText3 = "";
                    }
                }
                else
                {
                    data.isMasterOverlabScreen = false;
                    tree.FontWeight = System.Windows.FontWeights.Normal;
                    tree.textBlock2.Foreground = System.Windows.Media.Brushes.Black;
                    tree.HeaderText3 = "";
                }
            }

            // Every base screen then records the master: setting screen 5 gives each base
            // MasterOverlabScreenNo 5 and a true flag, clearing gives 0 and false, and each one is
            // redrawn.
            var BaseScrList = project.AllScreens.FindAll(data => data.Type == ScreenType.Base);
            foreach (ScreenData data in BaseScrList)
            {
                if (isMasterCheck)
                {
                    data.isMasterOverlabScreen = true;
                    data.MasterOverlabScreenNo = screen.ScreenNo;
                }
                else
                {
                    data.isMasterOverlabScreen = false;
                    data.MasterOverlabScreenNo = 0;
                }
                RefreshOverelabScreen(data);
            }
        }

        private void screentree_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stores the press position, relative to the window, in startPoint for the move
            // handler.
            startPoint = e.GetPosition(null);
        }

        /// <summary>
        /// Any mouse move while the left button is down starts a move drag carrying the sender tree
        /// node under the "myFormat" key; DoDragDrop blocks until the drop finishes.
        /// </summary>
        private void screentree_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = e.GetPosition(null);
            Vector diff = startPoint - mousePos;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                TreeViewWithIcons sourceParent = (sender as TreeViewWithIcons);
                DataObject dragData = new DataObject("myFormat", sourceParent);

                DragDrop.DoDragDrop(sourceParent, dragData, DragDropEffects.Move);
            }
        }

        private void screentree_DragEnter(object sender, DragEventArgs e)                       /// 드래그 엔터시 적용
        {
            // Refuses the drag when the data lacks "myFormat" or the event source is the sender
            // itself; otherwise Effects is left as supplied.
            if (!e.Data.GetDataPresent("myFormat") || sender == e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }


        /// <summary>
        /// The dragged node's "screen" tag is the overlay screen, and the drop target's is the base
        /// screen. The checks run in order: reject a master overlay, reject a full list, reject a
        /// duplicate. Only then is the number appended, a child node added and the base redrawn.
        /// </summary>
        private void screentree_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("myFormat"))
            {
                TreeViewWithIcons DragItem = e.Data.GetData("myFormat") as TreeViewWithIcons;
                ScreenData CopyData = DragItem.GetTag("screen") as ScreenData;
                TreeViewWithIcons Item = sender as TreeViewWithIcons;
                ScreenData ParentData = Item.GetTag("screen") as ScreenData;

                if (CopyData.isMasterOverlabScreen)
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0832", "마스터 오버랩 화면은 추가 할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The limit comes from the dragged node's "project" tag; with
                // BaseWindowsOverLabCount 4 and four overlays already attached, the drop is
                // refused.
                if (ParentData.OverLabScreenNo.Count >= (DragItem.GetTag("project") as ProjectData).TargetMachine.ReferenceComm.BaseWindowsOverLabCount)
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0833", "더이상 오버랩 화면을 추가 할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (ParentData.OverLabScreenNo.Exists(data => data == CopyData.ScreenNo))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0834", "같은 오버랩 화면이 존재합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                ParentData.OverLabScreenNo.Add(CopyData.ScreenNo);
                ParentData.SetChanged("OverLabScreenNo");
                TreeViewWithIcons NewItem = new TreeViewWithIcons() { IsExpanded = true, HeaderText1 = DragItem.HeaderText1, HeaderText2 = DragItem.HeaderText2, Icon = trimg_baseOverLab, IconToolTip = DragItem.IconToolTip, NodeType = DragItem.NodeType, TreeDebug = TreeDebug };
                NewItem.SetTag("screen", CopyData);
                // Captures the drop target node, base screen and overlay screen, so Delete undoes
                // exactly this addition and redraws.
                NewItem.OnPreviewKeyDownEvent += (ex, itemx) =>
                {
                    if (ex.Key == Key.Delete)
                    {
                        Item.Items.Remove(itemx);
                        ParentData.OverLabScreenNo.Remove(CopyData.ScreenNo);
                        ParentData.SetChanged("OverLabScreenNo");
                        RefreshOverelabScreen(ParentData);
                        ex.Handled = true;
                    }
                };
                Item.Items.Add(NewItem);
                RefreshOverelabScreen(ParentData);
            }
        }
        /// <summary>
        /// Writes the screen preview as thumb.png. When no preview exists, one is rendered
        /// offscreen and looked up again. CreateDirPath is joined to the file name without a
        /// separator, so it must end with one, and FileMode.Create overwrites any existing file.
        /// </summary>
        private void ScreenImageSave(ProjectData PData, ScreenData ScData, string CreateDirPath)
        {
            ImageSource img = GetScreenPreviewImagesource(ScData);
            if (img is null) //PREVIEW_RENDER 값이 없으면 값을 생성해줌
            {
                ScreenPreviewImageCreate(PData, ref ScData);
                img = GetScreenPreviewImagesource(ScData);
            }
            if (img is not null)
            {
                //PREVIEW_RENDER 값이 존재 할때
                RenderTargetBitmap screenbmp = img as RenderTargetBitmap;
                using (FileStream ImgStream = File.Open(CreateDirPath + "thumb.png", FileMode.Create))
                {
                    PngBitmapEncoder ScreenEncoder = new PngBitmapEncoder();
                    ScreenEncoder.Frames.Add(BitmapFrame.Create(screenbmp));
                    ScreenEncoder.Save(ImgStream);
                    ImgStream.Close();
                }
            }
        }

        #endregion


        #region 프리뷰 스크린 함수

        /// <summary>
        /// Renders a screen offscreen and caches the image under the "previewimg" tag; it does
        /// nothing when Pdata is null. Measure and Arrange give the MainDraw a layout at the
        /// screen's full size even though it is never placed in a window, which GetDrawScreen needs
        /// to render at that size.
        /// </summary>
        public void ScreenPreviewImageCreate(ProjectData Pdata, ref ScreenData screen)
        {
            if (Pdata is null) return;

            Size ScreenSize = new Size(screen.ScreenWidth, screen.ScreenHeight);
            MainDraw md = new MainDraw();

            md.Width = ScreenSize.Width;
            md.Height = ScreenSize.Height;

            md.ScreenPreviewSize(ScreenSize, ScreenSize, true);
            md.SetTag("project", Pdata);
            md.SetTag("screen", screen);
            ScreenInit(md, screen, false);
            md.Measure(ScreenSize);
            md.Arrange(new Rect(ScreenSize));

            screen.SetTag("previewimg", md.GetDrawScreen);
        }

        /// <summary>
        /// Prefers the live drawing attached to the screen's tree node under "maindraw". It falls
        /// back to the cached "previewimg" tag when there is no tree item or drawing, and yields
        /// null for a null screen or when neither source exists.
        /// </summary>
        public ImageSource GetScreenPreviewImagesource(ScreenData screen)
        {
            ImageSource result = null;
            if (screen == null) return result;
            var item = screen.GetTag("treeitem") as TreeViewWithIcons; //target
            if (item == null) return screen.GetTag("previewimg") as ImageSource; //target
            var md = item.GetTag("maindraw") as MainDraw;
            if (md == null)
            {
                result = screen.GetTag("previewimg") as ImageSource; //target
            }
            else
            {
                result = md.GetDrawScreen;
            }
            return result;
        }

        /// <summary>
        /// Always renders a new offscreen drawing and caches nothing. The project tag is
        /// LastProjectData rather than a parameter, and the preview flag is false here, unlike
        /// ScreenPreviewImageCreate.
        /// </summary>
        public ImageSource GetScreenPreviewImagesourceFromTempDraw(ScreenData screen)
        {
            ImageSource result = null;
            if (screen == null) return result;
            MainDraw md = new MainDraw();
            Size ScreenSize = new Size(screen.ScreenWidth, screen.ScreenHeight);
            md.ScreenPreviewSize(ScreenSize, ScreenSize, false); //이미지를 만들경우 원본크기를 고정 해줌 40 40 false
            md.SetTag("project", LastProjectData);
            md.SetTag("screen", screen);
            main.ScreenInit(md, screen, false);
            md.Measure(ScreenSize);
            md.Arrange(new Rect(ScreenSize));
            result = md.GetDrawScreen;
            return result;
        }

        /// <summary>
        /// Static, so it holds the single pending preview refresh shared by every MainWindow
        /// instance.
        /// </summary>
        static Timer ScreenPreviewTimer = null;
        /// <summary>
        /// The screen targeted by the pending refresh, exposed through
        /// ScreenPreviewTimerCallDataGet and cleared on dispose.
        /// </summary>
        static ScreenData ScreenPreviewTimerCallData = null;
        public static ScreenData ScreenPreviewTimerCallDataGet() { return ScreenPreviewTimerCallData; }
        public static void ScreenPreviewTimerDispose() //창닫을때 실행 할것 
        {
            if (ScreenPreviewTimer != null)
            {
                ScreenPreviewTimer.Dispose();
                ScreenPreviewTimer = null;
            }
            ScreenPreviewTimerCallData = null;
        }
        /// <summary>
        /// Debounces preview refreshes: each call disposes the pending timer and starts a one-shot
        /// timer, since the period is Infinite, that fires once after DelayTime milliseconds on a
        /// thread-pool thread. Calls at 0 ms and 100 ms with DelayTime 300 give a single callback
        /// near 400 ms. A null TargetScreen makes the callback return at once.
        /// </summary>
        public void ScreenPreviewTimerCall(int DelayTime, ScreenData TargetScreen = null)
        {
            if (ScreenPreviewTimer is not null) ScreenPreviewTimer.Dispose();
            ScreenPreviewTimer = new Timer(TimerCallForScreenPreviewApply, TargetScreen, DelayTime, Timeout.Infinite);
            ScreenPreviewTimerCallData = TargetScreen;
        }

        /// <summary>
        /// The item selected in the project tree, or null.
        /// </summary>
        TreeViewWithIcons GetSelectTreeViewWithIcons()
        {
            return ProjectTree.SelectedItem as TreeViewWithIcons;
        }

        /// <summary>
        /// Created lazily on first access and bound to this window's Dispatcher, so Send runs work
        /// on the UI thread.
        /// </summary>
        private SynchronizationContext _UiSyncContext;
        /// <summary>
        /// The synchronization context of this window's dispatcher (the UI thread).
        /// </summary>
        public SynchronizationContext UiSyncContext => _UiSyncContext ??= new DispatcherSynchronizationContext(Dispatcher);

        /// <summary>
        /// Runs on the timer thread and returns unless state is a ScreenData and a project is
        /// loaded. Send blocks this thread until the UI delegate finishes, since the tree and
        /// ic_DisignScreen may only be touched on the UI thread.
        /// </summary>
        private void TimerCallForScreenPreviewApply(Object state)
        {
            ScreenData TargetScreen = state as ScreenData;
            if (TargetScreen is null) return;
            if (LastProjectData is null) return;

            TreeViewWithIcons item = TargetScreen.GetTag("treeitem") as TreeViewWithIcons;
            this.UiSyncContext.Send(x =>
            {
                TreeViewWithIcons SelectTreeitem = GetSelectTreeViewWithIcons();
                if (SelectTreeitem is not null)
                {
                    var SelectScrData = ScreenFunc.GetTreeItemToScreen(LastProjectData, SelectTreeitem); //선택된 아이템
                    if (TargetScreen is not null)
                    {
                        // The design view is replaced only when the screen currently selected in
                        // the tree is the target, so a refresh for another screen leaves the view
                        // alone; the new content is a one-element array holding a freshly rendered
                        // preview.
                        if (TargetScreen == SelectScrData)
                        {
                            ic_DisignScreen.Content = new System.Windows.Media.ImageSource[] { GetScreenPreviewImagesourceFromTempDraw(TargetScreen) };
                        }
                    }
                    else
                    {
                        ic_DisignScreen.Content = new System.Windows.Media.ImageSource[] { GetScreenPreviewImagesourceFromTempDraw(SelectScrData) };
                    }
                }
            }, null);
        }
        #endregion


    }
}
