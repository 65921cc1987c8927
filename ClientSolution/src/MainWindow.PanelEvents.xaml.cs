/*
 * Handles the main window's editing input on drawing panels: keyboard shortcuts, mouse movement,
 * zoom changes, and adding library objects, shapes and images to a screen. Handlers work on the
 * active document panel through the DrawPannel, Screen, PData and DrawKey properties. Every kind
 * of insertion ends in the shared paste routines (ObjectLibraryLoad, ContorlKey_Paste or
 * Edit_Paste), so the clipboard and drag-and-drop paths place items the same way. Most handlers do
 * nothing while the panel is in PLC simulation mode. Printer screens may hold only one
 * message-type ASCII display, a rule checked on both the add and Ctrl+V paths. A zoom change on
 * one panel is copied to every other open panel, with a flag that keeps those updates from
 * re-entering.
 */
using System;
using DevExpress.Xpf.Bars;
using System.ComponentModel;
using sydetro;
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf;
using System.Windows;
using sydetro.Wpf.Tool.UI;
using DevExpress.Xpf.Ribbon;
using System.IO;
using ICSharpCode.AvalonEdit;
using System.IO.Compression;
using System.Windows.Input;
using System.Windows.Media.Effects;
using GraphicDrawingPannelLibrary;
using DevExpress.Xpf.Docking;
using LibrarySolution;
using static GraphicDrawingPannelLibrary.MainDraw;
using System.Xml.Serialization;
using System.Windows.Controls;
using static LibrarySolution.ProjectData;
using System.Diagnostics;
using System.Security.Policy;
using static System.Net.Mime.MediaTypeNames;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using static LibrarySolution.ObjectFunc;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        public enum DataCopyLibTypes
        {
            GraphicsCommStruct,
            FillSetting
        }

        #region 랜지번역 DrawItemEventReceive
        public enum DrawItemFuncType
        {
            ItemNewAdd,
            ItemUpdate
        }
        #endregion

        /// <summary>
        /// ASCII control codes framing a packet (COMMDEFINE.STX/ETX).
        /// </summary>
        public enum ASCIICodes : byte
        {
            STX = 0x02,
            ETX = 0x03
        }

        public enum YesNoEnum : byte
        {
            No = 0,
            Yes = 1
        }

        public enum HelpTypes
        {
            Shape,
            Object,
            Commom
        }

        public enum ObjectCheckMode
        {
            InvaildCheck,
            FindAddress,
            Work1,
            Wokr2,
            Work3
        }

        public enum ProjectSaveType
        {
            None,
            Install,
            Simulation
        }

        public enum VectorCaseCheckTypes
        {
            Number,
            AlphabetsUpper,
            AlphabetsLower,
            Spceial,
            ForceContain
        }

        /// <summary>
        /// The key and mouse handlers below act on the panel being edited (the active document panel),
        /// its screen and project, and the object key ScreenInit tagged it with.
        /// </summary>
        private MainDraw DrawPannel => LastDrawPanel;
        /// <summary>
        /// Screen, PData and DrawKey read LastDrawPanel again on each access, so inside a handler
        /// they follow whichever panel is current at that moment rather than a value captured
        /// earlier.
        /// </summary>
        private ScreenData Screen => LastDrawPanel.Screen;
        private ProjectData PData => LastDrawPanel.SelectProjectData;
        /// <summary>
        /// The unboxing cast needs the "DrawKey" tag to hold a boxed int: a null tag throws
        /// NullReferenceException and a tag of another type throws InvalidCastException.
        /// DrawItemAdd reads the same tag through ExtensionObject.ToInteger instead.
        /// </summary>
        private int DrawKey => (int)LastDrawPanel.GetTag("DrawKey");

        #region 랜지번역 ObjectLibraryAdd
        /// <summary>
        /// Adds the objects of a library entry to the panel at point pt. Nothing happens in PLC
        /// simulation mode. Otherwise the entry must first pass ObjectLibraryAddCheck, and
        /// ObjectLibraryLoad then places the objects. If the check fails, a message is shown and
        /// nothing is loaded.
        /// </summary>
        private void ObjectLibraryAdd(ProjectData PData, ScreenData Screen, int DrawKey, MainDraw pannel, Point pt, ObjectLibrary objectlist)
        {
            if (pannel.SimulationMode == SimulationModes.SimulationPLC)
            {

            }
            else
            {
                string msg = "";
                // The check runs against the panel's own project and screen, and on failure it
                // fills msg with detail that is appended to the message box text.
                if (this.ObjectLibraryAddCheck(pannel.SelectProjectData, pannel.Screen, objectlist, ref msg))
                {
                    // The loop ends at the first item for which CheckFullObjectData returns true.
                    // Its result does not decide anything here, because ObjectLibraryLoad runs
                    // whether or not any item matched.
                    foreach (GraphicsCommStruct item in objectlist.Infos)
                    {
                        if (CheckFullObjectData(PData, Screen, item, false) == true)
                        {
                            break;
                        }
                    }
                    ObjectLibraryLoad(PData, Screen, DrawKey, pannel, pt, objectlist);
                }
                else
                {
                    // The wording depends on the entry size: an entry with exactly one object gets
                    // the single-object message, and any larger entry gets the message saying it
                    // contains an unsupported object.
                    if (objectlist.Infos.Count == 1) MessageBoxEx.Show(Module.GetAppResource("__SYS_0793", "지원하지 않는 오브젝트 입니다.") + "\r\n" + msg, MessageBoxButton.OK, MessageBoxImage.Hand);
                    else MessageBoxEx.Show(Module.GetAppResource("__SYS_0794", "지원하지 않는 오브젝트를 포함 하고 있습니다.") + "\r\n" + msg, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }
        #endregion

        #region 랜지번역 DrawItemAdd
        /// <summary>
        /// Pastes a list of ready-made shapes onto the panel, offset by margin. Printer screens get
        /// a limit check first. The panel's screen, project and key are read from pannel itself
        /// rather than from the current-panel properties.
        /// </summary>
        private void DrawItemAdd(MainDraw pannel, List<ShapeEx> objectlist, Point margin)
        {
            ScreenData Screen = pannel.Screen; ProjectData PData = pannel.SelectProjectData; int DrawKey = ExtensionObject.ToInteger(pannel.GetTag("DrawKey"));
            int AsciiCount = 0;
            bool check = true;
            // Example: a printer screen already holds one GraphicASCIIDisplay whose DisplayType is
            // Message, so AsciiCount becomes 1. If the incoming list holds another Message
            // display, check turns false, the limit message is shown and nothing is pasted. If the
            // screen holds none, the list is pasted whatever it contains.
            if (Screen.Type == ScreenType.Printer)
            {
                foreach (GraphicsCommStruct itemObj in Screen.AllObjects)
                {
                    if (itemObj.GetType() == typeof(GraphicASCIIDisplay))
                    {
                        if (((GraphicASCIIDisplay)itemObj).DisplayType == DisplayType.Message)
                        {
                            AsciiCount++;
                        }
                    }
                }
                if (AsciiCount >= 1)//문자 메세지는 1개만
                {
                    foreach (ShapeEx item in objectlist)
                    {
                        // The test is an exact type match, so subclasses of GraphicASCIIDisplay
                        // are not counted, either here or in the screen scan above.
                        if (item.ObjectData.GetType() == typeof(GraphicASCIIDisplay))
                        {
                            if (((GraphicASCIIDisplay)item.ObjectData).DisplayType == DisplayType.Message)
                            {
                                check = false;
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_3011", "[현재 입력값] 추가 할 수 있는 최대 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                break;
                            }
                        }
                    }
                }
            }
            // All shapes are pasted together or not at all; one Message display in the list blocks
            // the whole list.
            if (check) ContorlKey_Paste(PData, Screen, DrawKey, pannel, objectlist, margin);
        }
        #endregion

        #region 랜지번역 ImageItemAdd()
        /// <summary>
        /// Inserts the image file at path as a DrawImage shape whose top-left corner is at pt. It
        /// registers the image in the project's bitmap resources when the image is not already
        /// there, and then pastes the shape through Edit_Paste.
        /// </summary>
        private void ImageItemAdd(ProjectData PData, MainDraw pannel, ScreenData Screen, int DrawKey, Point pt, string path)
        {
            if (pannel.SimulationMode == SimulationModes.SimulationPLC)
            {

            }
            else
            {
                DrawImageEx Hidedrawobj = new DrawImageEx();
                Hidedrawobj.ObjectData = Hidedrawobj.DrawData = new DrawImage();
                ObjectInitFunc.init_DrawImage(PData, ReferenceFileFunc.GetKeyList(PData.TargetMachine, ObjectList.Bit), ref Hidedrawobj.DrawData);
                Hidedrawobj.DrawLargeType = InsertLargeTypes.Shape;
                Hidedrawobj.DrawType = InsertTypes.DrawImage;
                Hidedrawobj.Frmmain = pannel;
                // Size comes from a companion text file named path + ".txt" that holds
                // "width,height". The file must exist and contain at least two comma-separated
                // values, or the index access below fails.
                string[] widthheight = sydetro.iasm.File.OpenText(path + ".txt").Split(",");
                double modify_width = ExtensionString.ToDouble(widthheight[0]);//비트맵 파일 만들때 받아온 실제 이미지 크기 * 기준 배율 크기 * 준비해둔 이미지 scale 크기
                double modify_height = ExtensionString.ToDouble(widthheight[1]);

                // Example: pt (10,20) and a companion file reading "100,50" give corner points
                // (10,20) and (110,70).
                HwCommList<Point> listsize = new HwCommList<Point>() { new Point(pt.X, pt.Y), new Point(pt.X + modify_width, pt.Y + modify_height) };
                Hidedrawobj.DrawData.GraphicLayer.Point = PointFunc.PointTrans(listsize);//원본 크기를 저장
                Hidedrawobj.InitPointItem(listsize, GraphicDrawingPannelLibrary.GroupTypes.None, true, true);
                // The background is set to a hatch fill at actual image size, and the outline is
                // turned off, so only the image itself shows.
                Hidedrawobj.DrawData.GraphicLayer.Background[0].FillMode = FillMode.Hatch;
                Hidedrawobj.DrawData.GraphicLayer.Background[0].ImageLayout = ImageLayoutMode.Actual;
                Hidedrawobj.DrawData.GraphicLayer.OutLine[0].LineUse = false;

                //이미지 리소스에 추가
                bool checkExists = false;

                BitmapData imagingbitmap = new BitmapData();
                imagingbitmap.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                // When the check returns true, it replaces imagingbitmap by ref with the project's
                // existing entry, so the shape reuses that resource key and no file is written.
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(path, PData, ref imagingbitmap, true))
                {
                    checkExists = true;
                }
                else//없으면 리소스에 추가 하는데 추가 되면서 신호 저장
                {
                    checkExists = false;
                    // The new entry takes its number from AlignIMGNo. It is added to
                    // PData.AllBitmap before its key is read below, so the shape and the resource
                    // list agree.
                    imagingbitmap = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.Hatch, path);
                    // Set again because CreateBitmapData returns a new object that does not carry
                    // the value set on the earlier instance.
                    imagingbitmap.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                    PData.AllBitmap.Add(imagingbitmap);
                }
                Hidedrawobj.DrawData.GraphicLayer.Background[0].ResourceKey = imagingbitmap.ImageKey;
                if (checkExists == false)
                {
                    ProjectPathData locationPath = ProjectDataFuncEx.GetProjectPath(PData);
                    string fullpath = locationPath.Path_Image + (imagingbitmap.ImageFileName);
                    // Only newly added images are converted and written into the project image
                    // folder. They are saved with the project's image color setting and sized to
                    // the target machine's screen resolution.
                    LibrarySolution.LeadTools.ConvertImageSave(path, fullpath, PData.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size(PData.TargetMachine.ResolutionsWidth, PData.TargetMachine.ResolutionsHeight));
                }

                // The shape is wrapped as one non-group clipboard entry, so it takes the same
                // paste path as Ctrl+V, anchored at its top-left corner.
                ClipShapeExItems clipboardItems = new ClipShapeExItems();
                clipboardItems.items.Add(new ClipShapeExItem() { isGroup = false, items = new List<GraphicsCommStruct>() { Hidedrawobj.ObjectData } });


                Edit_Paste(PData, pannel, Screen, DrawKey, clipboardItems, true, CopyPointType.TopLeft);
            }
        }
        #endregion

        #region 랜지번역 KeyDown()
        /// <summary>
        /// Counts consecutive auto-repeat key events. A fresh, non-repeat key press resets it to 0.
        /// </summary>
        private int RepeatCount = 0;

        void EventKeyDown(KeyEventArgs e)
        {
            // Every fifth repeat is swallowed: repeats 5, 10, 15 and so on are marked handled and
            // do nothing, while the others run as normal key presses.
            if (e.IsRepeat)
            {
                RepeatCount++;
                if (RepeatCount % 5 == 0)
                {
                    e.Handled = true; // 키보드 반복 이벤트 처리 중지
                    return;
                }
            }
            else
                RepeatCount = 0;

            if (this.DrawPannel.SimulationMode == SimulationModes.SimulationPLC)
            {

            }
            else {
                // Shift is tested only on the same side as the held Ctrl. So Left Ctrl with Right
                // Shift lands in this Ctrl-only branch, not in the Ctrl+Shift one.
                if ((Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.LeftShift)) ||
                    (Keyboard.IsKeyDown(Key.RightCtrl) && !Keyboard.IsKeyDown(Key.RightShift)))
                {
                    if (e.Key == Key.C)
                    {
                        // Held-down Ctrl+C copies only once; repeat events are ignored.
                        if (e.IsRepeat)
                        {

                        }else if (Edit_Copy(PData, DrawPannel, Screen, this.DrawPannel.SelectedItem))
                        {
                            e.Handled = true; //이미 발생한 Key의 다른곳에 사용을 막는다
                            // After a successful copy or cut, the RB8_5 menu item is enabled.
                            SetMenuEnable(RB8_5, true, MenuEnableExtension);
                        }
                    }
                    else if (e.Key == Key.X)
                    {
                        if (Edit_Cut(PData, DrawPannel, Screen))
                        {
                            e.Handled = true; //이미 발생한 Key의 다른곳에 사용을 막는다
                            SetMenuEnable(RB8_5, true, MenuEnableExtension);
                        }
                    }
                    else if (e.Key == Key.V)
                    {
                        // This is the same one-message-display rule as DrawItemAdd, applied here
                        // to the clipboard contents instead of a shape list.
                        int AsciiCount = 0;
                        bool check = true;
                        if (Screen.Type == ScreenType.Printer)
                        {
                            foreach (GraphicsCommStruct itemObj in Screen.AllObjects)
                            {
                                if (itemObj.GetType() == typeof(GraphicASCIIDisplay))
                                {
                                    if (((GraphicASCIIDisplay)itemObj).DisplayType == DisplayType.Message)
                                    {
                                        AsciiCount++;
                                    }
                                }
                            }
                            if (AsciiCount >= 1)//문자 메세지는 1개만
                            {
                                ClipShapeExItems items = ClipBoardItemGet();
                                // With nothing on the clipboard the handler returns without
                                // setting Handled.
                                if (items == null) return;
                                foreach (ClipShapeExItem item in items.items)
                                {
                                    for (int i = 0; i < item.items.Count; i++)
                                    {
                                        GraphicsCommStruct itemObj = item.items[i];
                                        if (itemObj.GetType() == typeof(GraphicASCIIDisplay))
                                        {
                                            if (((GraphicASCIIDisplay)itemObj).DisplayType == DisplayType.Message)
                                            {
                                                check = false;
                                                MessageBoxEx.Show(Module.GetAppResource("__SYS_3011", "[현재 입력값] 추가 할 수 있는 최대 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                                // The break leaves only the inner loop. Later
                                                // clipboard entries are still scanned, and each one
                                                // holding a Message display shows the message again.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (check)
                        {
                            // The clipboard is read a second time here, because the earlier read
                            // happens only on printer screens.
                            Edit_Paste(PData, DrawPannel, Screen, DrawKey, ClipBoardItemGet(), true);
                        }
                        // Ctrl+V is marked handled even when the paste was blocked.
                        e.Handled = true;
                    }
                    else if (e.Key == Key.A)
                    {
                        this.DrawPannel.SelectAll();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Z)
                    {
                        Undo();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Y)
                    {
                        Redo();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.G)
                    {
                        // Ctrl+G groups the selection and Ctrl+Shift+G below ungroups it. Neither
                        // marks the key handled.
                        if (LastDrawPanel != null) ExcuteGroup(LastDrawPanel, LastScreenData);
                    }
                }
                else if ((Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift)) ||
                    (Keyboard.IsKeyDown(Key.RightCtrl) && Keyboard.IsKeyDown(Key.RightShift)))
                {
                    if (e.Key == Key.G)
                    {
                        if (LastDrawPanel != null) ExcuteUnGroup(LastDrawPanel);
                    }
                }
                else
                {
                    // Keys pressed without Ctrl. Delete removes the selected items from the panel.
                    if (e.Key == Key.Delete)
                    {
                        DrawPannel.itemSelectDelete();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.F1)
                    {
                        // F1 opens a modal 1000×1000 tool window. It has a button row 50 units
                        // high and a star-sized row below for the generated content.
                        System.Windows.Window win = new Window();
                        win.Width = 1000;
                        win.Height = 1000;
                        win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        win.WindowState = WindowState.Normal;
                        win.WindowStyle = WindowStyle.ToolWindow;

                        Grid layout = new Grid();
                        StackPanel spmain = new StackPanel();
                        layout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });//row definitions
                        layout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });//row aspect


                        Button tb = new Button();
                        // Each click clears the panel, builds 200 numeric TextBoxEx controls bound
                        // to the AddressInputFlag code list with Device preselected, and writes
                        // the elapsed time to the console.
                        tb.Click += (object sender, RoutedEventArgs exx) =>
                        {
                            spmain.Children.Clear();
                            var watch1 = new Stopwatch();
                            watch1.Start();
                            var list = COMMCODEINFO.GetCommCodeListNameValue(typeof(AddressInputFlag));
                            for (int i = 0; i < 200; i++)
                            {
                                TextBoxEx infoBox = new TextBoxEx();
                                infoBox.TextInputMode = sydetro.Type.InputMode.NUMBER_ALL_USE_INT;
                                infoBox.HeaderTitle = i.ToString() + "번째 정보";
                                infoBox.ListData = list;
                                infoBox.EventTextChanged = new Action<TextBoxEx>((box) =>
                                {
                                });
                                infoBox.Text = ExtensionObject.ToInteger(AddressInputFlag.Device).ToString();
                                spmain.Children.Add(infoBox);
                            }
                            watch1.Stop();
                            Console.WriteLine("Time elapsed: {0}", watch1.Elapsed);
                        };
                        layout.Children.Add(tb);
                        Grid.SetRow(tb, 0);

                        layout.Children.Add(spmain);
                        Grid.SetRow(spmain, 1);
                        
                        win.Content = layout;
                        win.ShowDialog();
                    }
                    else if (e.Key == Key.F8)
                    {
                        // F8 flips the last BarCheckItem found in menu R190 and passes the new
                        // state on through MenuLinkCheck. If menu R190 is not found, nothing
                        // happens.
                        BarCheckItem itemFULLSIZEDRAM = null;
                        MENUDATA mu = GetMenuData("R190");
                        if (mu == null) return;
                        for (int i = 0; i < mu.MenuItem.Count; i++)
                        {
                            var item = mu.MenuItem[i];
                            Type t = item.GetType();
                            if (t == typeof(BarCheckItem))
                            {
                                itemFULLSIZEDRAM = (BarCheckItem)item;
                            }
                        }
                        itemFULLSIZEDRAM.IsChecked = !itemFULLSIZEDRAM.IsChecked;
                        MenuLinkCheck(itemFULLSIZEDRAM, "R190", itemFULLSIZEDRAM.IsChecked);
                    }
                    else if (e.Key == Key.F9)
                    {
                        // F9 toggles the panel's drag mode between Mode0 and Mode1. It keeps the
                        // RB15_10 check state and menu R189 in step, and set is true only when
                        // switching to Mode1.
                        bool set = false;
                        if (LastDrawPanel.MouseDragMode == MainDraw.MouseDragModes.Mode1)
                        {
                            LastDrawPanel.MouseDragMode = MainDraw.MouseDragModes.Mode0;
                        }
                        else
                        {
                            set = true;
                            LastDrawPanel.MouseDragMode = MainDraw.MouseDragModes.Mode1;
                        }
                        SetMenuChecked(RB15_10, set);
                        MenuLinkCheck(null, "R189", set);
                    }
                    #region 개발자 + F1~4 타이머..역활
                    // This block runs after the key chain above for any non-Ctrl key, so F1 here
                    // also opens the window above. It applies only when exactly one shape is
                    // selected and that shape is a DrawLineEx: F1 and F2 start and stop its path
                    // animation, and F3 and F4 start and stop its rotation.
                    if (PROJECTDEFINE.isFenbemexDeveloper == true)
                    {
                        if (this.DrawPannel.SelectedItem.Count == 1)
                        {
                            if (this.DrawPannel.SelectedItem[0].DrawLargeType == InsertLargeTypes.Shape)
                            {
                                DrawLineEx drbase = this.DrawPannel.SelectedItem[0] as DrawLineEx;
                                if (drbase != null)
                                {
                                    if (e.Key == Key.F1)
                                    {
                                        drbase.StartAnimationPath();
                                    }
                                    else if (e.Key == Key.F2)
                                    {
                                        drbase.AnimationPathStop();
                                    }
                                    else if (e.Key == Key.F3)
                                    {
                                        drbase.StartAnimationAngle();
                                    }
                                    else if (e.Key == Key.F4)
                                    {
                                        drbase.AnimationRotationStop();
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }
        #endregion

        #region 랜지번역 KeyUp()
        void EventKeyUp(KeyEventArgs e)
        {
            // Releasing either Ctrl key returns the drag mode to Mode0, unless RB15_10 is checked,
            // which is the state F9 turns on.
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {
                if (!GetMenuChecked(RB15_10).Value) LastDrawPanel.MouseDragMode = MainDraw.MouseDragModes.Mode0;
            }
        }
        #endregion

        #region 랜지번역 MouseMove()
        /// <summary>
        /// Outside PLC simulation, passes the current point to MousePosAndShapeExInfo for the
        /// panel's position and shape display.
        /// </summary>
        public void EventMouseMove(Point totalpt, Point curpt)
        {
            if (this.DrawPannel.SimulationMode == SimulationModes.SimulationPLC)
            {

            }
            else
            {
                MousePosAndShapeExInfo(DrawPannel, curpt);
            }
        }
        #endregion

        #region 랜지번역 EventZoom()
        /// <summary>
        /// Snaps a zoom factor to a fixed step and shows it in the percent box, the status bar and
        /// the track bar. It then applies the same percent to every other open drawing panel in all
        /// projects.
        /// </summary>
        public void EventZoom(double value)
        {
            if (this.DrawPannel.SimulationMode == SimulationModes.SimulationPLC)
            {

            }
            else
            {
                // The flag is set for the whole update, so any nested call to EventZoom made while
                // this one runs returns at once instead of starting the update again.
                if (ZoomChangedByDrawPanel) return;//신호 받았는데 타임차 발생했으면 그면 작업 하지 않음
                ZoomChangedByDrawPanel = true;
                // Example: 0.8 becomes 80, which falls in the band above 62.5 up to 87.5 and
                // becomes 75. 2.5 becomes 250, which falls in the band above 175 up to 300 and
                // becomes 200. Anything above 300 becomes 400.
                int val = (int)(value * 100);
                if (val <= 62.5) val = 50;
                else if (val > 62.5 && val <= 87.5) val = 75;
                else if (val > 87.5 && val <= 125) val = 100;
                else if (val > 125 && val <= 175) val = 150;
                else if (val > 175 && val <= 300) val = 200;
                else if (val > 300) val = 400;
                else val = 100;
                biZoomPercentDirect.EditValue = val.ToString() + "%";
                StatusBarReceive = "ZOOM : " + val.ToString() + "%";
                // The track bar positions follow the snapped steps: 50→0, 75→20, 100→40, 150→60,
                // 200→80, 400→100.
                if (val == 50) biTrackBarZoom.EditValue = 0;
                else if (val == 75) biTrackBarZoom.EditValue = 20;
                else if (val == 100) biTrackBarZoom.EditValue = 40;
                else if (val == 150) biTrackBarZoom.EditValue = 60;
                else if (val == 200) biTrackBarZoom.EditValue = 80;
                else if (val == 400) biTrackBarZoom.EditValue = 100;
                else biTrackBarZoom.EditValue = 50;
                // Only screens docked as a DocumentPanel whose content is exactly a MainDraw are
                // updated. Screens without a docked panel are skipped.
                foreach (ProjectData PData in ALLPROJECT)
                {
                    foreach (ScreenData Screen in PData.AllScreens)
                    {
                        object obj = DockMain_GetScreenData(PData, Screen);
                        if (obj == null) continue;
                        {
                            if (obj.GetType() == typeof(DocumentPanel))
                            {
                                DocumentPanel panel = obj as DocumentPanel;
                                if (panel == null) continue;
                                object objDraw = panel.Content;
                                if (objDraw == null) continue;

                                if (objDraw.GetType() == typeof(MainDraw))
                                {
                                    MainDraw draw = (MainDraw)objDraw;
                                    // The panel that raised the zoom is skipped, since it already
                                    // shows the new scale.
                                    if (DrawPannel == draw) continue;//마우스 처리를 한 드로우 파일은 타임차를 두고 처리

                                    if (draw != null)
                                        draw.ZoomPercent((int)val);
                                }
                            }
                        }
                    }
                }
                // The flag is cleared only after all panels are updated, so later zoom events are
                // processed again.
                ZoomChangedByDrawPanel = false;
            }
        }
        #endregion

        #region 랜지번역 biZoomPercentDirect_EditValueChanged
        /// <summary>
        /// Applies the percent typed into the zoom box to the current panel after stripping "%", so
        /// "150%" becomes ZoomPercent(150). This path does not snap the value to the steps used by
        /// EventZoom.
        /// </summary>
        private void biZoomPercentDirect_EditValueChanged()
        {
            DrawPannel.ZoomPercent(ExtensionString.ToDouble(biZoomPercentDirect.EditValue.ToString().Replace("%", "")));
        }
        #endregion
    }
}
