/*
 * Builds the settings pages and live previews for two chart elements edited in the FrmSet window:
 * a timebase XY graph and a shaft center line. Each Load method registers four tabs and assigns
 * one selection delegate that, the first time a tab is chosen, fills that tab's Border host (Menu1
 * to Menu4) with a scrollable stack of editor controls bound to the element held in Data. Every
 * editor's change callback calls IMGPreview.Refresh(), which repaints through the LowPaint handler
 * that the matching Preview method attaches. The last chosen tab key is saved as a tag on the
 * element and read back on the next Load. The Check methods return false in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// Interaction logic for FrmSet.xaml
    /// </summary>
    public partial class FrmSet : CustomWindows
    {
        // 1)framewrok type1
        private void BD_TimebaseXYGraph_Load()
        {
            // The keys Tab_BASE, "xr", "yr" and "back" must match the strings the selection
            // delegate compares against. A key with no matching branch builds no page, but it is
            // still saved as itemPos.
            List<TabTreeItem> List = new List<TabTreeItem>();
            List.Add(this.CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본", "", "", ""), true));
            List.Add(this.CreateTabTreeItem("xr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "X축", "", "", ""), true));
            List.Add(this.CreateTabTreeItem("yr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "Y축", "", "", ""), true));
            List.Add(this.CreateTabTreeItem("back", drawEditor.Tab_BACK, iasm.Module.GetAppResource("", "배경", "", "", ""), true));

            // The cast gives null when Data holds another type, and both the delegate and the
            // lines after it use DrawData without a null check. This method therefore needs Data
            // to be a BD_TimebaseXYGraph. The delegate captures this one reference, so every page
            // edits the same object that the preview draws.
            sydetro.Type.BD_TimebaseXYGraph DrawData = Data as sydetro.Type.BD_TimebaseXYGraph;

            //-- 컨텐츠 표시
            TabTreeItems.TabItemSelectEvent = delegate (string pos)
            {
                // Every branch follows the same steps: pick the host Border, switch the shown
                // host, then build content only if the host is still empty. Later selections of a
                // tab reuse the controls already built, with whatever values they hold.
                if (pos == drawEditor.Tab_BASE)
                {
                    System.Windows.Controls.Border EndSelect = this.Menu1;
                    // ShowUserControl is passed by ref so the call can update the window-level
                    // field that all four branches share.
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    // Lazy-build guard: once Child is set at the end of this block, choosing this
                    // tab again only shows the existing page.
                    if (EndSelect.Child == null)
                    {
                        //기본 컨텐츠를 그린다...
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        User_BD_DataType User_BD_DataType = new User_BD_DataType();
                        User_BD_DataType.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        // The title editor is bound to GraphicLayer, the same layer whose
                        // FigureFill and OutLine the "back" page edits.
                        User_BD_DataType.LoadData_Title(DrawData.GraphicLayer);
                        spanel.Children.Add(User_BD_DataType);

                        spanel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "X축", "", "", ""), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                        // The X and Y key pickers are separate instances. Both receive the project
                        // data held in drawEditor.LastProjectData.
                        User_KeySelected User_KeySelectedX = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);

                        User_KeySelectedX.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        // The list limits which point-data classifications the picker offers. Here
                        // it is only Timebase; the shaft center line page passes AxialDeflection
                        // instead.
                        User_KeySelectedX.LoadData(DrawData.KeyinfoX, new List<sydetro.Type.PointDataClassify>() { sydetro.Type.PointDataClassify.Timebase });

                        spanel.Children.Add(User_KeySelectedX);


                        spanel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "Y축", "", "", ""), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                        User_KeySelected User_KeySelectedY = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        User_KeySelectedY.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        User_KeySelectedY.LoadData(DrawData.KeyinfoY, new List<sydetro.Type.PointDataClassify>() { sydetro.Type.PointDataClassify.Timebase });
                        spanel.Children.Add(User_KeySelectedY);

                        // 데이터 출력
                        sydetro.Type.BD_TimebaseXYGraph Sample = DrawData;
                        // Sample above is the same reference as DrawData, so edits made in this
                        // control land on the element that the preview draws.
                        User_BD_TimebaseXYGraph User_BD_TimebaseXYGraph = new User_BD_TimebaseXYGraph();
                        User_BD_TimebaseXYGraph.LoadData(Sample);
                        // The handler is assigned, not added, so it replaces any callback the
                        // control already held. Refreshing IMGPreview reruns the LowPaint handler
                        // set in BD_TimebaseXYGraph_Preview.
                        User_BD_TimebaseXYGraph.EventPropertyChanged = (ex) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_TimebaseXYGraph);

                        // Wrapping the panel in a scroll viewer lets tall pages scroll. Setting
                        // Child here is what makes the null check fail on later visits.
                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }
                else if (pos == "xr")
                {
                    System.Windows.Controls.Border EndSelect = this.Menu2;
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    if (EndSelect.Child == null)
                    {
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        User_BD_LineGraphRuler User_BD_LineGraphRuler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // The X page passes XScale, XLargeRuler, XSmallRuler and true. The Y page
                        // passes the Y members and false. Apart from the host Border, these
                        // arguments are the only difference between the two ruler pages.
                        User_BD_LineGraphRuler.LoadData(DrawData.Axis.XScale, DrawData.Axis.XLargeRuler, DrawData.Axis.XSmallRuler, true);
                        User_BD_LineGraphRuler.EventPropertyChanged = (ee) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_LineGraphRuler);

                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }
                else if (pos == "yr")
                {
                    System.Windows.Controls.Border EndSelect = this.Menu3;
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    if (EndSelect.Child == null)
                    {
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        User_BD_LineGraphRuler User_BD_LineGraphRuler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        User_BD_LineGraphRuler.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        User_BD_LineGraphRuler.EventPropertyChanged = (ee) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_LineGraphRuler);

                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }
                else if (pos == "back")
                {
                    System.Windows.Controls.Border EndSelect = this.Menu4;
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    if (EndSelect.Child == null)
                    {
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        User_BD_FillSetting User_BD_FillSetting = new User_BD_FillSetting();
                        // The fill editor takes a list, so the single FigureFill is wrapped in a
                        // one-element list.
                        User_BD_FillSetting.LoadData(this, drawEditor, new List<sydetro.Type.BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        User_BD_FillSetting.EventPropertyChanged = (item) =>
                        {
                            this.IMGPreview.Refresh();
                        };

                        spanel.Children.Add(User_BD_FillSetting);

                        // The outline editor edits GraphicLayer.OutLine directly. Its change
                        // callback only refreshes the preview.
                        User_BD_LineSetting User_BD_LineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리", "", "", ""), false);
                        User_BD_LineSetting.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        User_BD_LineSetting.EventPropertyChanged = (item) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_LineSetting);

                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }

                // Runs after every selection, including keys that matched no branch. Load reads
                // this tag back so reopening the window returns to the same tab.
                DrawData.SetTag("itemPos", pos);
            };
            //초기 보여줄 값 설정
            string FirstPos = drawEditor.Tab_BASE;
            // An empty or missing tag leaves the default Tab_BASE in place.
            string ItemPos = DrawData.GetTagString("itemPos");
            if (ItemPos.IsNullOrEmpty() == false) FirstPos = ItemPos;
            // Load receives the tab list together with the key of the tab to show first.
            TabTreeItems.Load(List, FirstPos);
        }

        /// <summary>
        /// IsFail is never set to true, so this check reports no failure for any timebase XY graph.
        /// </summary>
        private bool BD_TimebaseXYGraph_Check()
        {
            bool IsFail = false;

            return IsFail;
        }

        private void BD_TimebaseXYGraph_Preview()
        {
            // A separate renderer object draws the preview. Its DrawData is the same Data instance
            // the editor pages change, so edits show up on refresh with no copying.
            BD_TimebaseXYGraphEx DrawDataExPreview = new BD_TimebaseXYGraphEx();

            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as sydetro.Type.BD_TimebaseXYGraph;

            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;

            // The drawing rectangle is inset by PreviewMargin / 2 on each side. For a 300 by 200
            // preview that gives Rect(5, 5, 290, 190). Each actual dimension must be at least 10,
            // because a negative width or height makes the Rect constructor throw. The handler is
            // added with +=, so each call to this method adds one more drawing pass.
            IMGPreview.LowPaint += (e) => DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), sydetro.Type.BDEditorViewTypes.Thumbnail);

            // Registers IMGPreview as the single preview area of the tab tree.
            this.TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }



        // 2) Shaft CenterLine
        private void BD_ShaftCenterLine_Load()
        {
            // Same four tab keys as the timebase graph. Only the label of the last tab differs:
            // here it is the format label instead of the background label.
            List<TabTreeItem> List = new List<TabTreeItem>();
            List.Add(this.CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본", "", "", ""), true));
            List.Add(this.CreateTabTreeItem("xr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "X축", "", "", ""), true));
            List.Add(this.CreateTabTreeItem("yr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "Y축", "", "", ""), true));
            List.Add(this.CreateTabTreeItem("back", drawEditor.Tab_BACK, iasm.Module.GetAppResource("", "서식", "", "", ""), true));

            // Same precondition as the other Load: Data must be a BD_ShaftCenterLine, since the
            // code below uses DrawData without a null check.
            sydetro.Type.BD_ShaftCenterLine DrawData = Data as sydetro.Type.BD_ShaftCenterLine;
            //-- 컨텐츠 표시
            TabTreeItems.TabItemSelectEvent = delegate (string pos)
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    System.Windows.Controls.Border EndSelect = this.Menu1;
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    if (EndSelect.Child == null)
                    {
                        //기본 컨텐츠를 그린다...
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        User_BD_DataType User_BD_DataType = new User_BD_DataType();
                        User_BD_DataType.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        User_BD_DataType.LoadData_Title(DrawData.GraphicLayer);
                        spanel.Children.Add(User_BD_DataType);

                        spanel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "X축", "", "", ""), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                        User_KeySelected User_KeySelectedX = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);

                        User_KeySelectedX.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        // The X and Y key pickers here only offer AxialDeflection point data.
                        User_KeySelectedX.LoadData(DrawData.KeyinfoX, new List<sydetro.Type.PointDataClassify>() { sydetro.Type.PointDataClassify.AxialDeflection });

                        spanel.Children.Add(User_KeySelectedX);


                        spanel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "Y축", "", "", ""), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                        User_KeySelected User_KeySelectedY = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        User_KeySelectedY.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        User_KeySelectedY.LoadData(DrawData.KeyinfoY, new List<sydetro.Type.PointDataClassify>() { sydetro.Type.PointDataClassify.AxialDeflection });
                        spanel.Children.Add(User_KeySelectedY);

                        User_BD_ShaftCenterLine User_BD_ShaftCenterLine = new User_BD_ShaftCenterLine();
                        // Unlike the timebase graph control, this one also receives drawEditor and
                        // the window itself along with the element.
                        User_BD_ShaftCenterLine.LoadData(DrawData, drawEditor, this);
                        User_BD_ShaftCenterLine.EventPropertyChanged = (ex) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_ShaftCenterLine);

                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }
                else if (pos == "xr")
                {
                    System.Windows.Controls.Border EndSelect = this.Menu2;
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    if (EndSelect.Child == null)
                    {
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        User_BD_LineGraphRuler User_BD_LineGraphRuler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // Same ruler pages as the timebase graph, bound to this element's Axis
                        // members. The flag is true for X and false for Y.
                        User_BD_LineGraphRuler.LoadData(DrawData.Axis.XScale, DrawData.Axis.XLargeRuler, DrawData.Axis.XSmallRuler, true);
                        User_BD_LineGraphRuler.EventPropertyChanged = (ee) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_LineGraphRuler);

                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }
                else if (pos == "yr")
                {
                    System.Windows.Controls.Border EndSelect = this.Menu3;
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    if (EndSelect.Child == null)
                    {
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        User_BD_LineGraphRuler User_BD_LineGraphRuler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        User_BD_LineGraphRuler.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        User_BD_LineGraphRuler.EventPropertyChanged = (ee) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_LineGraphRuler);

                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }
                else if (pos == "back")
                {
                    System.Windows.Controls.Border EndSelect = this.Menu4;
                    this.IsShowUserControl(EndSelect, ref ShowUserControl);

                    if (EndSelect.Child == null)
                    {
                        System.Windows.Controls.StackPanel spanel = new System.Windows.Controls.StackPanel();
                        this.UserControlSET(spanel);
                        spanel.Orientation = System.Windows.Controls.Orientation.Vertical;

                        // The fill and outline editors match the timebase graph's format page. The
                        // line style and circle diameter style sections below are added only for
                        // the shaft center line.
                        User_BD_FillSetting User_BD_FillSetting = new User_BD_FillSetting();
                        User_BD_FillSetting.LoadData(this, drawEditor, new List<sydetro.Type.BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        User_BD_FillSetting.EventPropertyChanged = (item) =>
                        {
                            this.IMGPreview.Refresh();
                        };

                        spanel.Children.Add(User_BD_FillSetting);

                        User_BD_LineSetting User_BD_LineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리", "", "", ""), false);
                        User_BD_LineSetting.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        User_BD_LineSetting.EventPropertyChanged = (item) =>
                        {
                            this.IMGPreview.Refresh();
                        };
                        spanel.Children.Add(User_BD_LineSetting);

                        // The three text boxes are created first so they can be placed in group
                        // rows before TextBoxExStyle gives them labels, input modes and widths.
                        var LineColor = new sydetro.Wpf.Tool.UI.TextBoxEx();
                        var LineSize = new sydetro.Wpf.Tool.UI.TextBoxEx();
                        var LineType = new sydetro.Wpf.Tool.UI.TextBoxEx();

                        spanel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "선 스타일", "", "", ""), DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                        // The first row holds color and width side by side. The second row holds
                        // only the dash selector.
                        spanel.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new System.Windows.Thickness(5, 0, 0, 0), LineColor, LineSize));
                        spanel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new System.Windows.Thickness(5, 0, 0, 0), LineType));

                        DrawEditorStyle.TextBoxExStyle(LineColor, iasm.Module.GetAppResource("", "색상", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.HEXColor, DrawEditorStyle.Style_SettingTextboxWidth);
                        LineColor.EventTextChanged = (e) =>
                        {
                            // Text entered in HEXColor mode is converted from its ARGB form into a
                            // color and stored on the element straight away, then the preview is
                            // refreshed.
                            DrawData.LineColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        };
                        // The box starts from the element's current color, converted to text.
                        LineColor.Text = DrawData.LineColor.ToSystemColorTransMediaColor();

                        DrawEditorStyle.TextBoxExStyle(LineSize, iasm.Module.GetAppResource("", "두께", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.MDLineSize, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Gives the width box a range of 0.1 to 20.
                        LineSize.NumberArea = new double[] { 0.1, 20 };
                        LineSize.EventTextChanged = (e) =>
                        {
                            DrawData.LineWidth = e.Text.ToDouble();
                            IMGPreview.Refresh();
                        };
                        LineSize.Text = DrawData.LineWidth.ToString();

                        DrawEditorStyle.TextBoxExStyle(LineType, iasm.Module.GetAppResource("", "대시", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.MDLineDash, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Custom combo mode lets the dash selector list images instead of text
                        // entries.
                        LineType.IsComboxCustomMode = true;
                        // If the resource is not found, TryFindResource returns null and the combo
                        // box keeps its default item style.
                        LineType.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as System.Windows.Style;

                        ///데이턱ㄴ 입력
                        var linedataMD = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(sydetro.Type.BD_LineDashTypes));

                        // One ItemPaintArgs instance is reused to build the pen for every dash
                        // type.
                        sydetro.Type.ItemPaintArgs LineSettingInfo = new sydetro.Type.ItemPaintArgs();

                        for (int ii = 0; ii < linedataMD.Count; ii++)
                        {
                            sydetro.Type.BD_LineDashTypes State = (sydetro.Type.BD_LineDashTypes)linedataMD[ii].Value.ToInteger();

                            var drawingVisual = new System.Windows.Media.DrawingVisual();
                            using (var dc = drawingVisual.RenderOpen())
                            {
                                // Each sample uses a black pen of width 1, so the dash pattern is
                                // the only thing that changes between items.
                                var pen = LineSettingInfo.GetWPFLineDashStyle(System.Drawing.Color.Black, 1, State);

                                dc.DrawLine(pen, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                            }
                            // DrawingImage takes its size from the drawing's bounds, so the image
                            // is as wide as the line and only about as tall as the pen.
                            var renderBitmap = new System.Windows.Media.DrawingImage(drawingVisual.Drawing);

                            var image = new System.Windows.Controls.Image();

                            image.Stretch = System.Windows.Media.Stretch.Uniform;
                            image.Source = renderBitmap;
                            // Adds 5 to the drawing's height so each thin line sits in a row tall
                            // enough to pick.
                            image.Height = renderBitmap.Height + 5;

                            // The enum value is stored in Tag. Both the selection handler and the
                            // preselect loop read the dash type back from here, so Tag is the only
                            // link between an item and its value.
                            image.Tag = State;

                            LineType.Control_ComboBox.Items.Add(image);

                        }
                        LineType.EventTextChanged = (e) =>
                        {
                            // A null selection, such as after the selection is cleared, leaves
                            // LineDash unchanged.
                            if (e.Control_ComboBox.SelectedItem != null)
                            {
                                DrawData.LineDash = (sydetro.Type.BD_LineDashTypes)(e.Control_ComboBox.SelectedItem as System.Windows.Controls.Image).Tag;
                                IMGPreview.Refresh();
                            }
                        };
                        //선택값 표시
                        for (int ii = 0; ii < LineType.Control_ComboBox.Items.Count; ii++)
                        {
                            sydetro.Type.BD_LineDashTypes Code = (sydetro.Type.BD_LineDashTypes)(LineType.Control_ComboBox.Items[ii] as System.Windows.Controls.Image).Tag;

                            if (Code == DrawData.LineDash)
                            {
                                LineType.Control_ComboBox.SelectedIndex = ii;
                                break;
                            }
                        }
                        // If no item matched, the first item is selected instead. With an empty
                        // list the index stays -1.
                        if (LineType.Control_ComboBox.SelectedIndex == -1)
                        {
                            if (LineType.Control_ComboBox.Items.Count > 0) LineType.Control_ComboBox.SelectedIndex = 0;
                        }
                        // Switches on line use for the boundary style before its editor loads.
                        // This changes the element even if the user never edits this section.
                        if (DrawData.BoundariStyle.LineUse == false) DrawData.BoundariStyle.LineUse = true;

                        // The circle diameter style editor edits BoundariStyle directly. Its
                        // callback only refreshes the preview.
                        User_BD_LineSetting w = new User_BD_LineSetting(this, drawEditor, DrawData.BoundariStyle, iasm.Module.GetAppResource("", "원 지름 스타일", "", "", ""), false);
                        w.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        w.EventPropertyChanged = (item) =>
                        {
                            this.IMGPreview.Refresh();
                        };

                        spanel.Children.Add(w);

                        EndSelect.Child = CreateScrollViwer(spanel);
                    }
                }

                // Saves the chosen tab on the element, as in the timebase graph, so the next Load
                // reopens it.
                DrawData.SetTag("itemPos", pos);
            };
            //초기 보여줄 값 설정
            string FirstPos = drawEditor.Tab_BASE;
            string ItemPos = DrawData.GetTagString("itemPos");
            if (ItemPos.IsNullOrEmpty() == false) FirstPos = ItemPos;
            TabTreeItems.Load(List, FirstPos);
        }

        /// <summary>
        /// Always returns false, so no shaft center line is reported as failing the check.
        /// </summary>
        private bool BD_ShaftCenterLine_Check()
        {
            bool IsFail = false;

            return IsFail;
        }

        private void BD_ShaftCenterLine_Preview()
        {
            // A renderer separate from the editors draws the element held in Data, the same
            // instance the pages modify.
            BD_ShaftCenterLineEx DrawDataExPreview = new BD_ShaftCenterLineEx();

            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as sydetro.Type.BD_ShaftCenterLine;

            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;

            // Same 5-unit inset as the timebase preview. The preview must be at least 10 wide and
            // 10 high for the Rect to be valid, and each call adds one more LowPaint handler.
            IMGPreview.LowPaint += (e) => DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), sydetro.Type.BDEditorViewTypes.Thumbnail);

            this.TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
    }
}
