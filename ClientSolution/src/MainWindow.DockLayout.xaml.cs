/*
 * Handles the main window's docking events, the loading of models and devices, and its keyboard
 * shortcuts. LoadAllModels and LoadAllDevice read files from the model and device data folders.
 * Each file is decoded with HwCommStruct.FromByteSW when projectisProto is set, or with FromBytes
 * otherwise, and the ones that decode are added to ALLMODELS or ALLDEVICES. The docking handlers
 * keep _LastDrawPanel pointing at the MainDraw of the activated document, move the undo list to
 * it, and keep ribbon check marks in step with which layout panels are open. OnPreviewKeyDown maps
 * Ctrl, Ctrl+Shift and F12 keys to project commands, and F12 saves a simulation build before
 * starting the emulator batch file.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using GraphicDrawingPannelLibrary;
using static LibrarySolution.PROJECTDEFINE;
using Encoding=System.Text.Encoding;
using MessageBox=System.Windows.MessageBox;
using Panel=System.Windows.Controls.Panel;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region 일렉 바인드 함수

        /// <summary>
        /// Only the property name MainMessage is acted on; other names are ignored. The text
        /// #CLEAR# empties the output box and is not printed itself.
        /// </summary>
        public void CLIENT_BindPropertyChanged(string propertyName, BindProperty property, string DeveloperDesc)
        {
            if (propertyName == "MainMessage")
            {
                if (MainMessage == "#CLEAR#")
                {
                    rtxOutput.Document.Blocks.Clear();
                }
                else
                {
                    // Each message goes on its own line, and the box scrolls so the newest line is
                    // in view.
                    rtxOutput.AppendText(MainMessage + "\r\n");
                    rtxOutput.ScrollToEnd();
                }
            }
        }

        /// <summary>
        /// Returns the source value unchanged, so bound values get no conversion here.
        /// </summary>
        public object CLIENT_BindPropertyValue(BindProperty property, object Source)
        {
            return Source;
        }

        #endregion 일렉 바인드 함수

        #region 모델,디바이스 로드

        /// <summary>
        /// Reads the *.ref files in AppModelDataRoot. A file that fails to decode is skipped. An
        /// exception while handling one file is shown in a message box, and the loop goes on to the
        /// next file, so one bad file does not stop the rest from loading.
        /// </summary>
        public void LoadAllModels()
        {
            string[] refs = Directory.GetFiles(AppModelDataRoot, "*.ref");
            foreach (string Path in refs)
            {
                try
                {
                    // Both sides go through ToTrimLower before the comparison, so the extension
                    // check ignores case.
                    string Extension = iasm.File.GetFileExtension(Path, true).ToTrimLower();
                    if (Extension == "ref".ToTrimLower())
                    {
                        byte[] bRefFile = iasm.File.OpenBinary(Path, false);
                        ModelSetting Model = new ModelSetting();
                        bool bResult = false;
                        // In proto mode a thrown exception is the only failure signal, so it is
                        // caught and turned into false with no message. The other branch gets a
                        // result object and reports failures through HwCommStruct.ErrorMessage.
                        if (projectisProto)
                        {
                            try
                            {
                                Model = HwCommStruct.FromByteSW<ModelSetting>(bRefFile);
                                bResult = true;
                            }
                            catch
                            {
                                bResult = false;
                            }
                        }
                        else
                        {
                            FromByteResultALL result = Model.FromBytes(CommWorkMode.Desinger, bRefFile);
                            bResult = result.isSuccess;
                            if (!result.isSuccess)
                            {
                                HwCommStruct.ErrorMessage(result);
                            }
                        }
                        // Only a model that decoded is passed with its path to
                        // ProBufFunc.LoadRefFile and then added to ALLMODELS.
                        if (bResult)
                        {
                            ProBufFunc.LoadRefFile(Model, Path);
                            ALLMODELS.Add(Model);
                        }
                    }
                }
                catch (Exception E)
                {
                    MessageBoxEx.Show(E.Message + "\r\n위치 : LoadAllModels\r\n" + E.StackTrace, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Follows the same decode flow as LoadAllModels, but for every file in AppDeviceDataRoot
        /// with no extension filter. There is no per-file try block around OpenBinary or FromBytes,
        /// so an exception from either goes to the caller and ends the loop.
        /// </summary>
        public void LoadAllDevice()
        {
            Stopwatch timer1 = new Stopwatch();
            timer1.Start();

            string[] refs = Directory.GetFiles(AppDeviceDataRoot);
            foreach (string Path in refs)
            {
                byte[] bRefFile = iasm.File.OpenBinary(Path, false);
                DeviceSetting Model = new DeviceSetting();
                bool bResult = false;

                if (projectisProto)
                {
                    try
                    {
                        Model = HwCommStruct.FromByteSW<DeviceSetting>(bRefFile);
                        bResult = true;
                    }
                    catch
                    {
                        bResult = false;
                    }
                }
                else
                {
                    FromByteResultALL result = Model.FromBytes(CommWorkMode.Desinger, bRefFile);
                    bResult = result.isSuccess;
                    if (!result.isSuccess)
                    {
                        HwCommStruct.ErrorMessage(result);
                    }
                }

                if (bResult)
                    ALLDEVICES.Add(Model);
            }
            timer1.Stop();
            // Formats the elapsed time with a group separator, so 12345 ms reads "12,345 ms" in a
            // culture that uses commas.
            string strTimer = timer1.ElapsedMilliseconds.ToString("#,##0 ms");
        }

        #endregion 모델,디바이스 로드

        #region 도킹 이벤트

        /// <summary>
        /// Runs when the selected tab of MainArea changes. The new item is cast to DocumentPanel,
        /// which gives null for any other kind of item, and is passed to both the screen switch and
        /// the address search view.
        /// </summary>
        private void MainArea_SelectedItemChanged(object sender, DevExpress.Xpf.Docking.Base.SelectedItemChangedEventArgs e)
        {
            if (e == null)
                return;

            DocumentPanel docSelect = e.Item as DocumentPanel;

            ChangedDocument_Screen(docSelect);
            adressSearchView.InitAdressSearchView(docSelect);
        }

        private void DockLayoutManager_DockItemClosing(object sender, DevExpress.Xpf.Docking.Base.ItemCancelEventArgs e)
        {
        }

        /// <summary>
        /// Only a DocumentPanel whose content is exactly a MainDraw becomes the current draw panel.
        /// The test uses GetType equality, so content of a type derived from MainDraw goes to the
        /// else branch.
        /// </summary>
        private void DockLayoutManager_DockItemActivated(object sender, DevExpress.Xpf.Docking.Base.DockItemActivatedEventArgs ea)
        {
            if (ea.Item != null)
            {
                if (ea.Item.GetType() == typeof(DevExpress.Xpf.Docking.DocumentPanel))
                {
                    DevExpress.Xpf.Docking.DocumentPanel controlTrees = ea.Item as DevExpress.Xpf.Docking.DocumentPanel;
                    if (controlTrees != null)
                    {
                        object Content = controlTrees.Content;
                        if (Content != null)
                        {
                            Type BaseContType = Content.GetType();
                            if (BaseContType == typeof(GraphicDrawingPannelLibrary.MainDraw))
                            {
                                // Clears the selection on the panel being left before
                                // _LastDrawPanel is replaced.
                                if (_LastDrawPanel != null)
                                    _LastDrawPanel.SelectAllNone(false);

                                _LastDrawPanel = Content as GraphicDrawingPannelLibrary.MainDraw;
                                // When ALLisObjectAddress is set, the newly active panel refreshes
                                // all its addresses each time it is activated.
                                if (ALLisObjectAddress)
                                {
                                    _LastDrawPanel.ALLRefreshAddress();
                                }

                                // Undo history follows the active panel: it is loaded from the
                                // panel when LastDrawPanel is non-null, and cleared otherwise.
                                if (LastDrawPanel != null)
                                    UrUndoList.Load(_LastDrawPanel);
                                else
                                    UrUndoList.Clear();
                            }
                            else
                            {
                                // Activating a document that is not a drawing clears the old
                                // panel's selection and drops the reference to it.
                                if (_LastDrawPanel != null)
                                    _LastDrawPanel.SelectAllNone(false);
                                _LastDrawPanel = null;
                            }
                        }
                    }
                }
            }
        }

        private void DockLayoutManager_DockItemClosed(object sender, DevExpress.Xpf.Docking.Base.DockItemClosedEventArgs e)
        {
            // Non-document items arrive here as null.
            DevExpress.Xpf.Docking.DocumentPanel docSelect = e.Item as DevExpress.Xpf.Docking.DocumentPanel;
            CloseDocument_Screen(docSelect);
        }

        /// <summary>
        /// Walks up the visual tree from the clicked button to the enclosing LayoutPanel, then
        /// shows the dock context menu for that panel. Any exception is caught and ignored, so the
        /// click then does nothing.
        /// </summary>
        private void DockContextMenu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;

                //버튼의 부모 레이아웃 찾기
                DependencyObject parent = VisualTreeHelper.GetParent(button);
                // The comparison is on the exact type, so a control derived from LayoutPanel is
                // walked past.
                while (parent.GetType() != typeof(LayoutPanel))
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }

                LayoutPanel panel = parent as LayoutPanel;
                DockMain.ShowContextMenu(panel);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Restoring and closing a dock item set the ribbon check mark found by the item's element
        /// Name. This keeps the menu state matched to the panel's visibility.
        /// </summary>
        private void DockMain_DockItemRestoring(object sender, DevExpress.Xpf.Docking.Base.ItemCancelEventArgs e)
        {
            string name = ((FrameworkElement)e.Item).Name;
            SetMenuChecked(name, true);
        }

        private void DockMain_DockItemClosing(object sender, DevExpress.Xpf.Docking.Base.ItemCancelEventArgs e)
        {
            string name = ((FrameworkElement)e.Item).Name;
            SetMenuChecked(name, false);
        }

        /// <summary>
        /// Restore puts a closed panel back into the layout, and Activate then brings it forward.
        /// Hiding a panel is a plain Close.
        /// </summary>
        private void SetLayoutPanelShow(bool isShow, DevExpress.Xpf.Docking.LayoutPanel panel)
        {
            if (isShow)
            {
                DockMain.DockController.Restore(panel);
                DockMain.DockController.Activate(panel);
            }
            else
            {
                DockMain.DockController.Close(panel);
            }
        }

        /// <summary>
        /// Loads the saved dock layout only if applayout.xml exists in the application folder.
        /// Otherwise the layout defined in XAML stays as it is.
        /// </summary>
        private void RestoreLayout()
        {
            string layoutPath = sydetro.iasm.Module.AppPath() + "applayout.xml";

            if (iasm.File.FileExist(layoutPath, true))
            {
                DockMain.RestoreLayoutFromXml(layoutPath);
            }
        }

        /// <summary>
        /// Overwrites applayout.xml in the application folder with the current layout.
        /// RestoreLayout reads this same file.
        /// </summary>
        private void SaveLayout()
        {
            DockMain.SaveLayoutToXml(sydetro.iasm.Module.AppPath() + "applayout.xml");
        }

        /// <summary>
        /// Sets the ribbon check buttons and the IsShow flags from each panel's IsClosed value at
        /// the time of the call, so they match whatever layout is loaded then.
        /// </summary>
        private void InitLayoutButtons()
        {
            SetMenuChecked(RB25_2, !TreeLayOutPanel.IsClosed);
            SetMenuChecked(RB25_3, !ToolBarLayoutPanel.IsClosed);
            SetMenuChecked(RB25_4, !BottomOutputLayoutPanel.IsClosed);
            SetMenuChecked(RB25_5, !BottomSearch1LayoutPanel.IsClosed);
            SetMenuChecked(RB25_6, !BottomSearch2LayoutPanel.IsClosed);
            SetMenuChecked(RB25_10, !BottomErrorLayoutPanel.IsClosed);
            SetMenuChecked(RB25_9, !BottomSearchLayoutPanel.IsClosed);

            IsShowProject = !TreeLayOutPanel.IsClosed;
            IsShowToolbar = !ToolBarLayoutPanel.IsClosed;
            IsShowError = !BottomErrorLayoutPanel.IsClosed;
            IsShowOutput = !BottomOutputLayoutPanel.IsClosed;
            IsShowSearchResult1 = !BottomSearch1LayoutPanel.IsClosed;
            IsShowSearchResult2 = !BottomSearch2LayoutPanel.IsClosed;
            IsShowPanelAddress = !BottomSearchLayoutPanel.IsClosed;

            // Each caption is looked up in the app resources by key, and the Korean text is the
            // fallback.
            TreeLayOutPanel.Caption = sydetro.iasm.Module.GetAppResource("__SYS_1234", "프로젝트");
            ToolBarLayoutPanel.Caption = sydetro.iasm.Module.GetAppResource("__SYS_2295", "툴바");
            BottomErrorLayoutPanel.Caption = sydetro.iasm.Module.GetAppResource("__SYS_2296", "출력");
            BottomOutputLayoutPanel.Caption = sydetro.iasm.Module.GetAppResource("__SYS_2300", "작업이력");
            BottomSearch1LayoutPanel.Caption = sydetro.iasm.Module.GetAppResource("__SYS_2301", "찾기결과1");
            BottomSearch2LayoutPanel.Caption = sydetro.iasm.Module.GetAppResource("__SYS_2303", "찾기결과2");
            BottomSearchLayoutPanel.Caption = sydetro.iasm.Module.GetAppResource("__SYS_2310", "화면 주소 표시");
            PanelImageLibrary.Caption = sydetro.iasm.Module.GetAppResource("__SYS_0518", "이미지 라이브러리");
            PanelObjectLibrary.Caption = sydetro.iasm.Module.GetAppResource("__SYS_0811", "오브젝트 라이브러리");
            PanelKeyLibrary.Caption = sydetro.iasm.Module.GetAppResource("__SYS_0791", "키윈도우 라이브러리");

            // The key library panel is closed unconditionally, whatever the loaded layout had. Its
            // check mark is not set above.
            DockMain.DockController.Close(PanelKeyLibrary);
        }

        /// <summary>
        /// Copies defaultlayout.xml over applayout.xml in the app data folder and offers a restart
        /// so that the copied file takes effect. Nothing happens when the default file is missing,
        /// and any failure is swallowed.
        /// </summary>
        private void DefaultLayout()
        {
            string layoutPath = CONFIG.PATH.AppDataOffLinePath + "defaultlayout.xml";

            if (iasm.File.FileExist(layoutPath, true))
            {
                try
                {
                    iasm.File.CopyFile(layoutPath, CONFIG.PATH.AppDataPath + "applayout.xml", true);
                    if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0792", "레이아웃이 기본값으로 초기화 되었습니다. 적용을 위해 재시작하시겠습니까?"),
                                   MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Both flags are set before ReStart is called, so they are already in
                        // place when the restart begins.
                        SkipSaveLayout = true;
                        FFLAG.ForcedExit = true;
                        sydetro.iasm.Module.ReStart();
                    }
                }
                catch
                {
                }
            }
        }

        public object DockMain_GetScreenData(ProjectData PData, ScreenData ScData)
        {
            // Looks up the dock item for one screen by the name that GetScreenDataName builds.
            return DevExpress.Xpf.Docking.DockLayoutManagerExtension.GetItem(DockMain, GetScreenDataName(PData, ScData));
        }

        public string GetScreenDataName(ProjectData PData, ScreenData ScData)
        {
            // The name is "MainDraw" followed by the lower-case project key with its hyphens
            // removed, then the screen type's declared name and the screen number. This lets one
            // dock item be found for each screen of each project. (ScreenType is [Flags] with two
            // names for 0, Unknown and None, so its ToString reads "None, BaseWindow": no valid
            // element Name.)
            return
                "MainDraw"
                + PData.CommonSetting.Information.ProjectKey.ToTrimLower().ReplaceEx("-", "", false)
                + ScData.Type.ToDeclaredName()
                + ScData.ScreenNo.ToString()
            ;
        }

        #endregion 도킹 이벤트

        #region 도구목록 > 확장 도구 메뉴

        /// <summary>
        /// Ctrl without Shift selects the N, O, S, W, D, U and F commands, Ctrl+Shift handles Save
        /// As, and with neither only F12 is acted on. Keys that are not handled still reach
        /// base.OnPreviewKeyDown, but some early returns skip that call.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Each side is checked on its own: left Ctrl held with right Shift still counts as
            // Ctrl without Shift, because the left pair has no Shift.
            if ((Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.LeftShift)) || (Keyboard.IsKeyDown(Key.RightCtrl) && !Keyboard.IsKeyDown(Key.RightShift)))
            {
                if (e.Key == Key.N)
                {
                    // A new project clears both search result lists and closes the open projects
                    // before it is created, and RB15_7 is disabled afterward.
                    main.ClearSearchResult(1);
                    main.ClearSearchResult(2);

                    CloseAllProjectNewCreate();
                    ProjectData neData = NewProject();
                    EnableEditMenu();
                    SetMenuEnable(RB15_7, false, MenuEnableExtension);
                    if (neData != null)
                        OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_1106", "새프로젝트"), neData.CommonSetting.Information.ProjectName);
                    e.Handled = true;
                }
                else if (e.Key == Key.O)
                {
                    ProjectData opData = NewOpenProject();
                    if (opData != null)
                        OutputMessage(sydetro.iasm.Module.GetAppResource("__SYS_0226", "열기"), opData.CommonSetting.Information.ProjectName);
                    e.Handled = true;
                }
                else if (e.Key == Key.S)
                {
                    // Save, close and find act only when LastProjectData is set, and closing asks
                    // for confirmation first.
                    if (LastProjectData != null)
                    {
                        SaveProject(LastProjectData, true);
                    }
                    e.Handled = true;
                }
                else if (e.Key == Key.W)
                {
                    if (LastProjectData != null)
                    {
                        if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3023", "프로젝트를 닫으시겠습니까?"),
                        MessageBoxButton.YesNo, MessageBoxImage.Warning) == System.Windows.Forms.DialogResult.Yes)
                            CloseProject(LastProjectData, false);
                        // Handled is set only when a project is open, so Ctrl+W with no project
                        // goes on to the base handler.
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.D)
                {
                    // With no StartProjectData the method returns at once, without marking the key
                    // handled and without calling the base handler.
                    if (StartProjectData == null)
                        return;

                    ProjectDownload(StartProjectData);
                    e.Handled = true;
                }
                else if (e.Key == Key.U)
                {
                    ProjectBackUpUpload(true);
                    e.Handled = true;
                }
                else if (e.Key == Key.F)
                {
                    if (LastProjectData != null)
                    {
                        FrmTotalFindReplace _FrmTotalFindReplace = new FrmTotalFindReplace();
                        _FrmTotalFindReplace.Load(StartProjectData);
                        _FrmTotalFindReplace.ShowDialog();
                        e.Handled = true;
                    }
                }
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightCtrl) && Keyboard.IsKeyDown(Key.RightShift))
            {
                if (e.Key == Key.S)
                {
                    if (LastProjectData != null)
                    {
                        // The old name is kept so that, after Save As, every DocumentPanel caption
                        // in MainArea has it replaced. For example, a caption holding "A" becomes
                        // one holding "B" when the project is saved as "B".
                        string beforeProj = LastProjectData.CommonSetting.Information.ProjectName;
                        SaveAsProject(LastProjectData, true, false, true);
                        for (int i = 0; i < MainArea.Items.Count; i++)
                        {
                            DocumentPanel item = MainArea.Items[i] as DocumentPanel;
                            if (item != null)
                                item.Caption = item.Caption.ToString().ReplaceEx(beforeProj, LastProjectData.CommonSetting.Information.ProjectName, false);
                        }
                    }
                }
                // Every Ctrl+Shift key is marked handled, not just S, so no other Ctrl+Shift key
                // goes on to the normal KeyDown handlers.
                e.Handled = true;
            }
            else
            {
                if (e.Key == Key.F12)
                {
                    if (StartProjectData != null)
                    {
                        try
                        {
                            // A running emulator.exe blocks a new simulation, and the method
                            // returns without calling the base handler.
                            if (sydetro.iasm.Process.ExistProcess("emulator.exe", true))
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1118", "시물레이션 진행중 입니다."), MessageBoxButton.OK, MessageBoxImage.Error); //시물레이션 진행중 입니다.
                                return;
                            }

                            // The model ID is written as four upper-case hex digits, so 26 gives
                            // "001A". This picks the boot image file that the batch script copies
                            // to j-boot.bin.
                            string strModelCode = StartProjectData.TargetMachine.ModelID.ToString("X4");

                            #region 새로운 시물레이션

                            // The handler is assigned before SaveProjectProcess is called. When it
                            // is invoked with true, it writes run.bat and starts it. When it is
                            // invoked with false, nothing runs.
                            SaveCompleted_SimmulEvent = (r) =>
                            {
                                if (r)
                                {
                                    StringBuilder sb = new StringBuilder();
                                    sb.AppendLine("@echo off");
                                    sb.AppendLine("");
                                    sb.AppendLine("set SDL_VIDEODRIVER=directx");
                                    sb.AppendLine("cp -f j-boot_" + strModelCode + ".bin j-boot.bin");
                                    sb.AppendLine("genromfs -f dooroos.img -d images");
                                    sb.AppendLine("");
                                    sb.AppendLine("emulator.exe -M jbosn -m 240 -mtdblock nand-flash.img -kernel dooroos.img -serial con: -usb -show-cursor -s");

                                    string Data = sb.ToString();
                                    string path1 = AppSimulationPath + "run.bat";
                                    // run.bat is deleted and rewritten in ASCII each time, so its
                                    // boot copy line matches the current model.
                                    iasm.File.DeleteFile(path1);
                                    iasm.File.SaveText(path1, Data, Encoding.ASCII);

                                    ProcessStartInfo ExecProcess = new ProcessStartInfo();
                                    ExecProcess.FileName = @"run.bat";
                                    ExecProcess.WorkingDirectory = AppSimulationPath;
                                    ExecProcess.WindowStyle = ProcessWindowStyle.Hidden;

                                    // Process.Start returns null when no new process is started,
                                    // and that case only shows a short message.
                                    if (Process.Start(ExecProcess) == null)
                                        MessageBox.Show("No Execute");

                                    // The splash screen stays up for a fixed three seconds.
                                    // Thread.Sleep blocks the calling thread for that whole time.
                                    MainLoading.IsSplashScreenShown = true;
                                    System.Threading.Thread.Sleep(3000);
                                    MainLoading.IsSplashScreenShown = false;
                                }
                            };

                            // The simulation files folder is deleted and recreated empty before
                            // the simulation save starts, so no files from an earlier run remain
                            // in it.
                            string path = AppSimulationPath + AppSimulationFilesPath;
                            iasm.File.DeleteDirectory(path, true);
                            iasm.File.CreateDirectory(path);
                            // When the save reports failure, the method returns here and the base
                            // handler is not called.
                            if (!SaveProjectProcess(StartProjectData, true, false, true, MainWindow.ProjectSaveType.Simulation, false)) return;

                            #endregion 새로운 시물레이션
                        }
                        catch (Exception EX)
                        {
                            // Any exception during the setup or the save is shown with its message
                            // instead of leaving the key handler.
                            MessageBoxEx.Show("시물레이션 오류 \r\n" + EX.Message); //시물레이션 오류 [시물레이션 오류]
                        }
                    }
                }
            }

            base.OnPreviewKeyDown(e);
        }

        #endregion 도구목록 > 확장 도구 메뉴

        #region 그래픽 패널

        /// <summary>
        /// Prepares a draw panel for simulation. The owning project is read from the panel's
        /// "project" tag, the panel is initialized, the screen's objects are loaded, and the screen
        /// settings are applied with the project's path. The tag must hold a ProjectData for the
        /// last call to work.
        /// </summary>
        public void GraphicDrawingPannelSimulation(MainDraw DrawPannel, ScreenData screen)
        {
            ProjectData pPD = (ProjectData)DrawPannel.GetTag("project");

            GraphicDrawingPannelLibraryInitOverLab(DrawPannel, screen);
            ScreenDataLoad(DrawPannel, screen, screen.AllObjects);

            DrawPannel.ScreenDataPannelSetting(screen, pPD, pPD.GetProjectPath());
        }

        #region 에니매이션 갱신 관련

        /// <summary>
        /// Group panels are opened only one level deep: their direct children are processed, and a
        /// group nested inside a group is handed to CoreAnimationMoveChangePoint as a single item.
        /// The foreach casts each child to ShapeEx, so every child must be one.
        /// </summary>
        private void AnimationMoveChangePoint(List<ShapeEx> items)
        {
            foreach (ShapeEx shape in items)
            {
                if (shape.ItemType == GroupTypes.GroupPanel)
                {
                    foreach (ShapeEx item in (shape as Panel).Children)
                        CoreAnimationMoveChangePoint(item);
                }
                else
                {
                    CoreAnimationMoveChangePoint(shape);
                }
            }
        }

        /// <summary>
        /// Moves the start of each move-animation path to the center of the shape's rendered box.
        /// Only object shapes that have both an animation layer and a move animation are changed.
        /// </summary>
        private void CoreAnimationMoveChangePoint(ShapeEx CheckItem)
        {
            if (CheckItem.DrawLargeType != InsertLargeTypes.Object)
            {
                return;
            }

            if (CheckItem.ObjectData != null)
            {
                AnimaionLayer layer = CheckItem.ObjectData.GetAnimaionLayerItem();
                if (layer != null)
                {
                    if (layer.MoveAni != null)
                    {
                        for (int i = 0; i < layer.MoveAni.PointsInfo.Count; i++)
                        {
                            // Paths with no points are skipped. Any other path must hold at least
                            // three entries, because indexes 0 to 2 are written.
                            if (layer.MoveAni.PointsInfo[i].Points.Count != 0)
                            {
                                // For example, a box at X 100 and Y 40 that is 50 wide and 20 high
                                // gives the point (125, 50), and the third value is set to 0.
                                layer.MoveAni.PointsInfo[i].Points[0] = CheckItem.ShapeExRenderSize.X + (CheckItem.ShapeExRenderSize.Width / 2);
                                layer.MoveAni.PointsInfo[i].Points[1] = CheckItem.ShapeExRenderSize.Y + (CheckItem.ShapeExRenderSize.Height / 2);
                                layer.MoveAni.PointsInfo[i].Points[2] = 0;
                            }
                        }
                    }
                }
            }
        }

        #endregion 에니매이션 갱신 관련

        #endregion 그래픽 패널
    }
}
