/*
 * Builds the settings dialog for one drawing item of the editor, choosing per-type setup routines
 * by reflection. The constructor snapshots the item (except screen data), sizes the window from
 * its runtime type, and binds methods named after that type with the suffixes _Load, _Check and
 * _Preview from a static name-to-method cache. On Loaded, the _Load method fills the tab tree and
 * wires each tab to build its controls lazily. Then the OK/Cancel buttons are added, and the
 * _Preview method attaches the item's renderer to the shared preview canvas. Edits in the tab
 * controls write straight into the item and refresh the preview; OK closes with a true result and
 * Cancel restores the snapshot.
 */
using HelixToolkit.Wpf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using sydetro.Type;
using static System.Net.Mime.MediaTypeNames;
using static sydetro.Wpf.Tool.BDEditor.WindowsTabTreeview;
using InputMode = sydetro.Type.InputMode;
namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        /// <summary>
        /// Owning editor: it supplies tab keys, icon paths, project data and the drawing panel the
        /// previews render against. Its isSettingShow flag is raised while this dialog is open.
        /// </summary>
        private DrawEditor drawEditor;
        /// <summary>
        /// Item being edited. Every tab control writes into this object directly, so undoing
        /// changes relies only on the snapshot taken in the constructor and restored in RunCancel.
        /// </summary>
        private HwCommStruct Data;
        public bool isScript = false;
        /// <summary>
        /// Takes the owning editor and the item to edit. The sizing, title and reflection lookup
        /// below all depend on the item's runtime type.
        /// </summary>
        public FrmSet(DrawEditor m_drawEditor, HwCommStruct m_item)
        {
            this.drawEditor = m_drawEditor;

            // Display names for the tab tree's default and expander groups are set before any tab
            // items are loaded.
            TabTreeItems.DefaultName = "기본".AppResource();
            TabTreeItems.Expandername = "확장".AppResource();

            if (m_item != null) this.Data = m_item;

            // The runtime type drives the window size, the dialog title and which _Load, _Check
            // and _Preview methods are bound.
            System.Type type = Data.GetType();

            // Screen data takes no snapshot here, and in FrmSet_Loaded it also gets no Cancel
            // button; every other type saves its current state first.
            if (type == typeof(BD_ScreenData))
            {

            }
            else
            {
                //미리보기에 그려무 항목을 나타내기 위해 데이터 이전에 원본을 저장해 놓.
                Data.SaveTempData();
            }

            string title = "";

            Size size = new Size();

            // Line, trend, orbit and XY graphs get a wider window (840 instead of 740) and a wider
            // tree (250 instead of 150). The height is 540 in both cases.
            if (type == typeof(BD_LineGraph) ||
                type == typeof(BD_TrendGraph) ||
                type == typeof(BD_OrbitGraph) ||
                type == typeof(BD_XYGraph)
                )
            {
                size = new Size(840, 540);
                TreeviewWidthSize = 250;
            }
            else
            {
                size = new Size(740, 540);
                TreeviewWidthSize = 150;
            }


            // TotalMethod is accessed through the class name and filled only while empty. It maps
            // each non-public instance method name of this class to its MethodInfo. When a name
            // repeats, as with the two CreateTabTreeItem overloads, the first entry returned by
            // reflection is kept and later ones are skipped.
            if (FrmSet.TotalMethod.Count == 0)
            {
                var methods = this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (var method in methods)
                {
                    if (TotalMethod.ContainsKey(method.Name)) continue;
                    TotalMethod.Add(method.Name, method);
                }
            }
            // Binding by naming convention: for an item of type BD_LineGraph the keys are
            // BD_LineGraph_Load, BD_LineGraph_Check and BD_LineGraph_Preview. A suffix with no
            // matching method leaves its field null, and a message box reports it when that method
            // is needed.
            if (TotalMethod.ContainsKey(type.Name + "_Load")) LoadDataMethod = TotalMethod[type.Name + "_Load"];
            if (TotalMethod.ContainsKey(type.Name + "_Check")) LoadCheckMethod = TotalMethod[type.Name + "_Check"];
            if (TotalMethod.ContainsKey(type.Name + "_Preview")) LoadPreviewMethod = TotalMethod[type.Name + "_Preview"];



            // The window title is the editor's key text for the item type.
            title = drawEditor.GetKeyText(type);

            WindowsBorderColor = new SolidColorBrush(DrawEditorStyle.Style_SettingMainBorder);
            WindowsBackColor = new SolidColorBrush(DrawEditorStyle.Style_SettingMainBack);

            this.FormInit(title, size);

            // Marks the editor as having an open settings dialog. RunOkay and RunCancel clear the
            // flag again before closing.
            drawEditor.SetOwner(this);
            drawEditor.isSettingShow = true;

            // The reflected _Load and _Preview methods run only from this handler, not from the
            // constructor.
            Loaded += FrmSet_Loaded;


        }
        #region "사용자 정의 Data Interface"
        /// <summary>
        /// 기능 : LoadDataMethod에 함수 포인터 대입
        /// </summary>
        public System.Reflection.MethodInfo LoadDataMethod = null;

        /// <summary>
        /// 기능 : LoadCheckMethod에 함수 포인터 대입
        /// </summary>
        public System.Reflection.MethodInfo LoadCheckMethod = null;
        /// <summary>
        /// 기능 : LoadPreviewMethod에 함수 포인터 대입
        /// </summary>
        public System.Reflection.MethodInfo LoadPreviewMethod = null;

        /// <summary>
        /// Single preview canvas shared by all tabs. The _Preview method adds the renderer to its
        /// LowPaint event, and the tab controls call Refresh on it after each change.
        /// </summary>
        public sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();
        #endregion

        /// <summary>
        /// Runs the type's _Load method first, which sets the tab selection handler and loads the
        /// tabs. It then adds the buttons and finally runs _Preview. Invoke passes no arguments, so
        /// every bound method must take no parameters.
        /// </summary>
        private void FrmSet_Loaded(object sender, RoutedEventArgs e)
        {
            if(LoadDataMethod != null)
            {
                LoadDataMethod.Invoke(this, null);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("에러 LoadDataMethod 값이 NULL임... 함수 이름 확인");
            }
            System.Type type = Data.GetType();

            List<NameValue> ButtonList = new List<NameValue>();

            // OK is always the first button. Cancel is added for every type except BD_ScreenData.
            ButtonList.Add(new NameValue("확인".AppResource(), 0));             //0
            if (type == typeof(BD_ScreenData))
            {
            }
            else
            {
                ButtonList.Add(new NameValue("취소".AppResource(), 1));
            }

            Buttons.Load(ButtonList);
            // Index 0 runs RunOkay and index 1 runs RunCancel; index 2 has no action. The return
            // value of RunOkay only ends the handler early.
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    if (!RunOkay()) return;
                }
                else if (btnindex == 1)
                {
                    RunCancel();
                }
                else if (btnindex == 2)
                {

                }
            };

            if (LoadPreviewMethod != null)
            {
                LoadPreviewMethod.Invoke(this, null);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("에러 LoadPreviewMethod 값이 NULL임... 함수 이름 확인");
            }
        }

        /// <summary>
        /// The result of the type's _Check method is stored in isOkay. A true result keeps the
        /// dialog open and is returned. A false result clears the editor's flag, sets DialogResult
        /// to true and closes the window. Every _Check method shown returns false, so OK closes for
        /// these types. When no _Check method is bound, the message box is shown and the dialog
        /// still closes, because isOkay stays false.
        /// </summary>
        private bool RunOkay()
        {
            bool isOkay = false;

            if (LoadCheckMethod != null)
            {
            isOkay = LoadCheckMethod.Invoke(this, null).ToBool();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("에러 LoadCheckMethod 값이 NULL임... 함수 이름 확인");
            }
            if (isOkay) return isOkay;

            if (drawEditor != null) drawEditor.isSettingShow = false;
            this.DialogResult = true;
            this.Close();

            return isOkay;


        }
        /// <summary>
        /// Restores the item from the copy saved by SaveTempData in the constructor, so edits made
        /// through the tab controls are undone before the dialog closes with a false result.
        /// </summary>
        private void RunCancel()
        {
            Data.SaveTempRestore();


                if (drawEditor != null) drawEditor.isSettingShow = false;
            this.DialogResult = false;
            this.Close();
        }


        /// <summary>
        /// Alt combinations arrive as system keys, so the handler reads e.SystemKey while either
        /// Alt key is held. Alt+D acts as OK and Alt+E acts as Cancel. The base handler runs
        /// afterwards in every case.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
            {
                if (e.SystemKey == Key.D)
                {
                    RunOkay();
                }
                else if (e.SystemKey == Key.E)
                {
                    RunCancel();
                }
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// The tab key doubles as the icon name. The overload below takes a separate image name,
        /// which lets several tabs share one icon, such as the X and Y axis tabs.
        /// </summary>
        private TabTreeItem CreateTabTreeItem(string Key, string Text, bool isDefault = true)
        {
            return new TabTreeItem(Key, Text, new BitmapImage(new Uri(drawEditor.IconTreeLocation(Key), UriKind.RelativeOrAbsolute)), isDefault);
        }
        private TabTreeItem CreateTabTreeItem(string Key, string ImageName, string Text, bool isDefault = true)
        {
            return new TabTreeItem(Key, Text, new BitmapImage(new Uri(drawEditor.IconTreeLocation(ImageName), UriKind.RelativeOrAbsolute)), isDefault);
        }

        #region "3DGraph"
        /// <summary>
        /// Lists three tabs for a 3D graph: base data and chart type, format, and scale. Each
        /// branch of the selection handler builds its panel only while the menu has no child. As a
        /// result, a tab's controls are created once and reused on later selections, keeping their
        /// state.
        /// </summary>
        void BD_3DGraph_Load()
        {
            var tabItems = new List<TabTreeItem>();
            tabItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".AppResource(), true));
            tabItems.Add(CreateTabTreeItem("base", drawEditor.Tab_BASE, "서식".AppResource(), true));
            tabItems.Add(CreateTabTreeItem("x", drawEditor.Tab_Ruler, "눈금".AppResource(), true));


            #region User Control 객체
            // Captured by the selection handler. It stays null until the format tab is first
            // opened, which is why the chart type handler checks it before calling ChangeCasCade.
            User_BD_3DGraphBase userbase = null; 
            #endregion
            // This method is bound only when the item's runtime type name is BD_3DGraph, which is
            // the type this cast expects.
            var DrawData = Data as BD_3DGraph;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var menu = Menu1;
                    // Runs on every selection, including when the panel already exists.
                    // ShowUserControl is updated through ref.
                    IsShowUserControl(menu, ref ShowUserControl, Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        var DataType = new User_BD_DataType();
                        DataType.Margin = new Thickness(0, 0, 0, 5);
                        DataType.LoadData_Title(DrawData.GraphicLayer);
                        CreatePanel.Children.Add(DataType);

                        var keys = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        keys.Margin = new Thickness(0, 0, 0, 3);
                        keys.LoadData(DrawData.Keyinfo, new List<PointDataClassify>() { PointDataClassify.Waveform });
                        CreatePanel.Children.Add(keys);

                        CreatePanel.Children.Add(DrawEditorStyle.GroupCreate("차트".AppResource(), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                            DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                            1, new Thickness(0, 0, 0, 5)));
                        // An item without an RPM scale gets a new one set to automatic before the
                        // text boxes read and bind its Min and Max.
                        if (DrawData.RpmScale == null)
                        {
                            DrawData.RpmScale = new BD_AxisScale();
                            DrawData.RpmScale.ScaleType = BD_AxisScaleTypes.Automatic;

                        }
                        var RpmScaleSp = new StackPanel() { Orientation = Orientation.Vertical };
                        var RpmScaleStMin = new sydetro.Wpf.Tool.UI.TextBoxEx();
                        var RpmScaleStMax = new sydetro.Wpf.Tool.UI.TextBoxEx();
                        DrawEditorStyle.TextBoxExStyle(RpmScaleStMin, "최소값".AppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.PositiveDecimalPoint, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Limits input to the range 0 to double.MaxValue.
                        RpmScaleStMin.NumberArea = new double[] { 0, double.MaxValue };
                        // Each edit writes straight into the item with no separate commit step, so
                        // only the restore in RunCancel undoes it.
                        RpmScaleStMin.EventTextChanged = (e) => { DrawData.RpmScale.Min = e.Text.ToDouble(); };
                        RpmScaleStMin.Text = DrawData.RpmScale.Min.ToString();

                        DrawEditorStyle.TextBoxExStyle(RpmScaleStMax, "최대값".AppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.PositiveDecimalPoint, DrawEditorStyle.Style_SettingTextboxWidth);
                        RpmScaleStMax.NumberArea = new double[] { 0, double.MaxValue };
                        RpmScaleStMax.EventTextChanged = (e) => { DrawData.RpmScale.Max = e.Text.ToDouble(); };
                        RpmScaleStMax.Text = DrawData.RpmScale.Max.ToString();

                        RpmScaleSp.Children.Add(DrawEditorStyle.GroupCreate("RPM 스케일".AppResource(), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                            DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                            1, new Thickness(0, 0, 0, 5)));
                        RpmScaleSp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true,
                            DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                            1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5),
                            RpmScaleStMin, RpmScaleStMax));


                        var reverseDirection = new sydetro.Wpf.Tool.UI.TextBoxEx();
                        DrawEditorStyle.TextBoxExStyle(reverseDirection, "종류".AppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Integer, DrawEditorStyle.Style_SettingTextboxWidth);
                        // The box offers the BD_Chart3DTypes codes, and its text holds the chosen
                        // value as an integer that is cast back to the enum.
                        reverseDirection.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_Chart3DTypes));
                        reverseDirection.EventTextChanged = (e) =>
                        {
                            DrawData.Type = (BD_Chart3DTypes)e.Text.ToInteger();

                            // Tetris shows the RPM scale group and Torus collapses it. Any other
                            // chart type leaves the current visibility unchanged.
                            switch (DrawData.Type)
                            {
                                case BD_Chart3DTypes.Tetris:
                                    RpmScaleSp.Visibility = Visibility.Visible;
                                    break;
                                case BD_Chart3DTypes.Torus:
                                    RpmScaleSp.Visibility = Visibility.Collapsed;
                                    break;
                            }
                            if (userbase != null) userbase.ChangeCasCade(DrawData.Type);

                        };
                        // The initial text is the item's current chart type as an integer, set
                        // after the handler is attached.
                        reverseDirection.Text = DrawData.Type.ToInteger().ToString();
                        CreatePanel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true,
                            DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                            1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5),
                            reverseDirection));


                        var spectrum = new User_BD_SpectrumGraph();
                        spectrum.LoadData(DrawData.Calculinfo, this, drawEditor);
                        CreatePanel.Children.Add(spectrum);

                        // The RPM scale group is added last, below the spectrum settings; its
                        // visibility follows the chart type chosen above.
                        CreatePanel.Children.Add(RpmScaleSp);

                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }
                else if (pos == "base")
                {
                    var menu = Menu2;
                    IsShowUserControl(menu, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        // Assigning the captured userbase here lets later chart type changes on
                        // the base tab reach this control.
                        userbase = new User_BD_3DGraphBase();
                        userbase.LoadData(DrawData, this, drawEditor);
                        userbase.EventPropertyChanged = (aa) =>
                        {
                            IMGPreview.Refresh();
                        };
                        CreatePanel.Children.Add(userbase);

                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }
                else if (pos == "x")
                {
                    var menu = Menu3;
                    IsShowUserControl(menu, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        var axis = new User_BD_3DGraph();
                        axis.LoadData(DrawData, this, drawEditor);
                        axis.EventPropertyChanged = (aa) =>
                        {
                            IMGPreview.Refresh();
                        };
                        CreatePanel.Children.Add(axis);



                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    var menu = Menu_SCRIPT;
                    IsShowUserControl(menu, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;
                        var common = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        CreatePanel.Children.Add(common);

                        menu.Child = CreateScrollViwer(CreatePanel);


                    }
                }

                // Stores the last selected tab on the item, so a later dialog for the same item
                // starts on that tab through GetTagString below.
                DrawData.SetTag("itemPos", pos);


            };
            // Falls back to the base tab when no tab key is stored or the stored one is empty.
            var DefaultPos = drawEditor.Tab_BASE;
            var itemPos = DrawData.GetTagString("itemPos");
            if (!itemPos.IsNullOrEmpty()) DefaultPos = itemPos;
            TabTreeItems.Load(tabItems, DefaultPos);
        }
        /// <summary>
        /// No validation for 3D graphs: returning false lets RunOkay close the dialog.
        /// </summary>
        bool BD_3DGraph_Check()
        {
            bool isErr = false;
            return isErr;
        }

        void BD_3DGraph_Preview()
        {
            // The wrapper is given the edited item itself as DrawData, so tab edits appear on the
            // next Refresh.
            var DrawDataExPreview = new BD_3DGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_3DGraph;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            // The drawing rectangle is inset by half the margin on each side. For example, a 400 x
            // 300 canvas with margin 10 gives Rect(5, 5, 390, 290).
            double PreviewMargin = 10;
            // Subscribed with +=, once per run of this method, which FrmSet_Loaded calls.
            IMGPreview.LowPaint += (e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.BDDesignSettinMode);
            };
            // Hands the canvas to the tab tree as its single preview area.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }
        #endregion


        #region BD_BodeGraph
        /// <summary>
        /// Only the base tab is listed for Bode graphs. The handler also has a branch for the
        /// common tab, which builds the shared common settings panel.
        /// </summary>
        void BD_BodeGraph_Load()
        {
            var tabItems = new List<TabTreeItem>()
            {
                CreateTabTreeItem(drawEditor.Tab_BASE, "기본".AppResource(), true),
            };
            var DrawData = Data as BD_BodeGraph;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var menu = Menu1;
                    IsShowUserControl(menu, ref ShowUserControl, Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        var DataType = new User_BD_DataType();
                        DataType.Margin = new Thickness(0, 0, 0, 5);
                        DataType.LoadData_Title(DrawData.GraphicLayer);
                        CreatePanel.Children.Add(DataType);

                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    var menu = Menu_SCRIPT;
                    IsShowUserControl(menu, ref ShowUserControl, Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;
                        var common = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        CreatePanel.Children.Add(common);

                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }

                // Same tab memory as the other types: the selected tab key is stored on the item
                // and read back below.
                DrawData.SetTag("itemPos", pos);

            };
            var DefaultPos = drawEditor.Tab_BASE;
            var itemPos = DrawData.GetTagString("itemPos");
            if (!itemPos.IsNullOrEmpty()) DefaultPos = itemPos;
            TabTreeItems.Load(tabItems, DefaultPos);
        }

        /// <summary>
        /// No validation for Bode graphs; returning false lets the dialog close on OK.
        /// </summary>
        private bool BD_BodeGraph_Check()
        {
            bool isErr = false;
            return isErr;
        }

        /// <summary>
        /// Renders the Bode graph into the shared canvas with the same 10-unit margin as the 3D
        /// preview.
        /// </summary>
        void BD_BodeGraph_Preview()
        {
            var DrawDataExPreview = new BD_BodeGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_BodeGraph;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.BDDesignSettinMode);
            };
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }
        #endregion

        #region BD_LineGraph
        /// <summary>
        /// Four tabs: base data and keys, X axis, Y axis and background. The X and Y tabs share the
        /// axis icon through the image-name overload.
        /// </summary>
        void BD_LineGraph_Load()
        {
            var tabItems = new List<TabTreeItem>()
            {
                CreateTabTreeItem(drawEditor.Tab_BASE, "기본".AppResource(), true),
                CreateTabTreeItem("xr", drawEditor.Tab_Axis, "X축".AppResource(), true),
                CreateTabTreeItem("yr", drawEditor.Tab_Axis, "Y축".AppResource(), true),
                CreateTabTreeItem("back", drawEditor.Tab_BACK, "배경".AppResource(), true),
            };
            var DrawData = Data as BD_LineGraph;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var menu = Menu1;
                    IsShowUserControl(menu, ref ShowUserControl, Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        var DataType = new User_BD_DataType();
                        DataType.Margin = new Thickness(0, 0, 0, 5);
                        DataType.LoadData_Title(DrawData.GraphicLayer);
                        CreatePanel.Children.Add(DataType);

                        CreatePanel.Children.Add(DrawEditorStyle.GroupCreate("키".AppResource(), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                            DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                            1, new Thickness(0, 0, 0, 5)));

                        // Key selection is limited to point data with the normal key type, and the
                        // key list writes into DrawData.Keyinfos.
                        var keys = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);
                        keys.Load(DrawData.Keyinfos, 320, new List<PointDataClassify>() { PointDataClassify.Point }, User_BD_GraphKeys.keyTypes.Normal);
                        // Every key change redraws the preview.
                        keys.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        CreatePanel.Children.Add(keys);



                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }
                else if (pos == "xr")
                {
                    var menu = Menu2;
                    IsShowUserControl(menu, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        var axis = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // For the X axis, the max, min, scale type and unit fields are hidden
                        // before LoadData, and true is passed as the last argument. The Y axis tab
                        // below keeps them visible and passes false.
                        axis.Max.Visibility = Visibility.Collapsed;
                        axis.Min.Visibility = Visibility.Collapsed;
                        axis.ScaleType.Visibility = Visibility.Collapsed;
                        axis.UsedUnit.Visibility = Visibility.Collapsed;
                        axis.Unit.Visibility = Visibility.Collapsed;
                        axis.LoadData(DrawData.Axis.XScale, DrawData.Axis.XLargeRuler, DrawData.Axis.XSmallRuler, true);
                        axis.EventPropertyChanged = ((ee) =>
                        {
                            IMGPreview.Refresh();
                        });
                        CreatePanel.Children.Add(axis);



                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }
                else if (pos == "yr")
                {
                    var menu = Menu3;
                    IsShowUserControl(menu, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        var axis = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // Binds the Y scale and both Y rulers, which are separate objects from the
                        // X ones, so the two tabs edit independent settings.
                        axis.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        axis.EventPropertyChanged = ((ee) =>
                        {
                            IMGPreview.Refresh();
                        });
                        CreatePanel.Children.Add(axis);


                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }
                else if (pos == "back")
                {
                    var menu = Menu4;
                    IsShowUserControl(menu, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menu.Child == null)
                    {
                        var CreatePanel = new StackPanel();
                        UserControlSET(CreatePanel);
                        CreatePanel.Orientation = Orientation.Vertical;

                        var fill = new User_BD_FillSetting();
                        // The fill control takes a list, here with the figure fill as its only
                        // entry.
                        fill.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        fill.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        CreatePanel.Children.Add(fill);

                        // The outline is edited as a line setting labelled with the border text,
                        // and each change refreshes the preview.
                        var Border = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, "테두리".AppResource(), false);
                        Border.Margin = new Thickness(0, 0, 0, 5);
                        Border.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        CreatePanel.Children.Add(Border);

                        menu.Child = CreateScrollViwer(CreatePanel);
                    }
                }

                // Remembers the selected tab on the item for the next time the dialog opens.
                DrawData.SetTag("itemPos", pos);
            };
            var DefaultPos = drawEditor.Tab_BASE;
            var itemPos = DrawData.GetTagString("itemPos");
            if (!itemPos.IsNullOrEmpty()) DefaultPos = itemPos;
            TabTreeItems.Load(tabItems, DefaultPos);
        }

        /// <summary>
        /// No validation for line graphs; returning false lets RunOkay close the dialog.
        /// </summary>
        private bool BD_LineGraph_Check()
        {
            bool isErr = false;
            return isErr;
        }
        void BD_LineGraph_Preview()
        {
            var DrawDataExPreview = new BD_LineGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_LineGraph;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            // Line graphs use a larger margin of 25. For example, a 400 x 300 canvas gives
            // Rect(12.5, 12.5, 375, 275).
            double PreviewMargin = 25;
            IMGPreview.LowPaint += (e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.BDDesignSettinMode);
            };
            // Unlike the 3D and Bode previews, this call also passes null and 140 as extra preview
            // settings.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 140);
        }
        #endregion
        
    }
}
