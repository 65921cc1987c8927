/*
 * Builds the settings pages and the live preview for three kinds of graph drawing in the FrmSet
 * window: an orbit graph, a panel graph and a pie graph. Each kind has a Load method that
 * registers a tab list and a selection handler, a Check method, and a Preview method that hooks a
 * render callback onto IMGPreview. The first time a tab is selected, the handler builds its page
 * into that tab's host control (Menu1 to Menu4, or Menu_SCRIPT). It wires each editor's change
 * event to IMGPreview.Refresh so the preview repaints. The selected tab id is stored on the
 * drawing data under the "itemPos" tag and reopens that tab on the next Load.
 */
using sydetro.Type;
using sydetro.Wpf.Graph;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        #region OrbitGraph
        /// <summary>
        /// Sets up the orbit graph editor with base, X axis, Y axis and background tabs. A
        /// selection handler builds each page when it is first needed, and the tab to open is
        /// restored from the data's "itemPos" tag.
        /// </summary>
        private void BD_OrbitGraph_Load()
        {
            // The base entry passes Tab_BASE alone, while the others pass a literal id before a
            // Tab_* value. The handler below compares pos against Tab_BASE, "xr", "yr" and "back",
            // so those are the ids that must stay in step.
            var Items = new List<TabTreeItem>();
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("기본", "기본", "basic", "basic", "basic"), true));
            Items.Add(CreateTabTreeItem("xr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("X축", "X축", "x", "x", "x"), true));
            Items.Add(CreateTabTreeItem("yr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("Y축", "Y축", "y", "y", "y"), true));
            Items.Add(CreateTabTreeItem("back", drawEditor.Tab_BACK, iasm.Module.GetAppResource("배경", "배경", "background", "background", "background"), true));
            // Cast once and captured by the handler and every closure inside it, so each page
            // works on the same instance that Data refers to.
            var DrawData = Data as BD_OrbitGraph;
            // Runs with the tab id on each selection. Each branch first shows its host through
            // IsShowUserControl, then builds content only while the host's Child is still null. A
            // page is therefore created once and reused on later selections rather than rebuilt.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                // Base page: the title editor, the X and Y key pickers and then the orbit
                // settings, stacked top to bottom in that order.
                if (pos == drawEditor.Tab_BASE)
                {
                    var temp = Menu1;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        // UserControlSET runs before Orientation is assigned, so the vertical
                        // orientation set on the next line is the value the stack keeps.
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;
                        var userBD_DataType = new User_BD_DataType() { Margin = new Thickness(0, 0, 0, 5) };
                        userBD_DataType.LoadData_Title(DrawData.GraphicLayer);
                        sp.Children.Add(userBD_DataType);

                        {
                            // The two braced blocks repeat the same pattern, X then Y: a group
                            // title followed by a key picker. Each block scopes its own
                            // userKeySelected variable, so the name can be reused.
                            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("X축", "X축", "x", "x", "x"),
                            DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                            var userKeySelected = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData) { Margin = new Thickness(0, 0, 0, 5) };
                            // Orbit axis pickers get a one-entry list holding HwMem_N_Point_Long,
                            // whereas the panel and pie pickers pass HwMem_N_Point_Int.
                            userKeySelected.LoadData(DrawData.KeyinfoX, new List<PointDataClassify>() { PointDataClassify.HwMem_N_Point_Long });
                            sp.Children.Add(userKeySelected);
                        }
                        {
                            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("Y축", "Y축", "y", "y", "y"),
                            DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                            var userKeySelected = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData) { Margin = new Thickness(0, 0, 0, 5) };
                            userKeySelected.LoadData(DrawData.KeyinfoY, new List<PointDataClassify>() { PointDataClassify.HwMem_N_Point_Long });
                            sp.Children.Add(userKeySelected);
                        }
                        // Orbit-specific settings control; its change callback repaints the
                        // preview so edits show at once.
                        var userDrawingConnectorSetting = new User_BD_OrbitGraph();
                        userDrawingConnectorSetting.LoadData(DrawData);
                        userDrawingConnectorSetting.EventPropertyChanged = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(userDrawingConnectorSetting);
                        // Assigning Child here is what marks the page as built; afterwards the
                        // null check above skips this whole block.
                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                else if (pos == "xr")
                {
                    // Menu2 hosts the X axis page. Because each tab has its own host, pages built
                    // earlier stay in place when the user switches tabs.
                    var temp = Menu2;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;
                        // The same ruler editor serves both axes. The X branch passes XScale,
                        // XLargeRuler, XSmallRuler and true; the Y branch passes the Y members and
                        // false.
                        var tempd = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        tempd.LoadData(DrawData.Axis.XScale, DrawData.Axis.XLargeRuler, DrawData.Axis.XSmallRuler, true);
                        tempd.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(tempd);
                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                else if (pos == "yr")
                {
                    var temp = Menu3;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;
                        var tempd = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // Mirror of the X branch, using the Y axis members and false as the last
                        // argument.
                        tempd.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        tempd.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(tempd);
                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                else if (pos == "back")
                {
                    var temp = Menu4;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        var userBD_FillSetting = new User_BD_FillSetting();
                        // The fill editor takes a list; here it holds only
                        // GraphicLayer.FigureFill, so the orbit background tab edits the figure
                        // fill.
                        userBD_FillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill }, null, "");
                        userBD_FillSetting.EventPropertyChanged = (BD_FillSetting) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(userBD_FillSetting);



                        // Border settings edit GraphicLayer.OutLine. Only the orbit background tab
                        // has this outline editor; the panel and pie background tabs show fill
                        // settings alone.
                        var userLineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("테두리", "테두리", "Border", "Border", "Border"), false) { Margin = new Thickness(0, 0, 0, 5) };
                        userLineSetting.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(userLineSetting);

                        temp.Child = CreateScrollViwer(sp);

                    }

                }
                // Written after whichever branch ran, and also for an id that matched no branch.
                // The next Load then reopens the last tab selected for this drawing.
                DrawData.SetTag("itemPos", pos);
            };
            // Defaults to Tab_BASE. A stored id that is null or empty keeps that default;
            // otherwise the saved id is passed to Load as the tab to open.
            var SelectItem = drawEditor.Tab_BASE;
            var SelectItem_Data = DrawData.GetTagString("itemPos");
            if (!SelectItem_Data.IsNullOrEmpty()) SelectItem = SelectItem_Data;
            // The handler is assigned above, before Load receives the item list and the tab to
            // open.
            TabTreeItems.Load(Items, SelectItem);
        }
        /// <summary>
        /// Returns false without inspecting the data.
        /// </summary>
        private bool BD_OrbitGraph_Check()
        {
            return false;
        }
        /// <summary>
        /// Creates the renderer and hooks it into IMGPreview's LowPaint. Its DrawData is cast from
        /// the same Data that the Load pages edit, so each Refresh call from those pages draws the
        /// current settings.
        /// </summary>
        private void BD_OrbitGraph_Preview()
        {
            var DrawDataExPreview = new BD_OrbitGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_OrbitGraph;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            // Half the margin becomes the offset on each side, and the full margin is taken off
            // width and height. For a 300 by 200 canvas this gives Rect(12.5, 12.5, 275, 175), a
            // 12.5 unit border all round.
            double PreviewMargin = 25;
            // ActualWidth and ActualHeight are read at each paint, so the drawing area follows the
            // canvas when it is resized.
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.PlanView);
            };

            // Single preview mode on IMGPreview, with 140 as the last argument against 100 in the
            // panel and pie previews.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 140);
        }
        #endregion
        #region PannelGraph

        /// <summary>
        /// Panel graph editor with base, scale, needle and background tabs, built on demand like
        /// the orbit editor. The base page has a single key picker instead of one per axis.
        /// </summary>
        private void BD_PannelGraph_Load()
        {
            var Items = new List<TabTreeItem>();
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("기본", "기본", "basic", "basic", "basic"), true));
            Items.Add(CreateTabTreeItem(drawEditor.Tab_Ruler, iasm.Module.GetAppResource("눈금", "눈금", "Scale", "Scale", "Scale"), true));
            Items.Add(CreateTabTreeItem(drawEditor.Tab_Niddle, iasm.Module.GetAppResource("바늘", "바늘", "Needle", "Needle", "Needle"), true));
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BACK, iasm.Module.GetAppResource("배경", "배경", "background", "background", "background"), true));
            var DrawData = Data as BD_PannelGraph;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var temp = Menu1;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;
                        var userBD_DataType = new User_BD_DataType() { Margin = new Thickness(0, 0, 0, 5) };
                        userBD_DataType.LoadData_Title(DrawData.GraphicLayer);
                        sp.Children.Add(userBD_DataType);


                        // One key, filtered through a one-entry list holding HwMem_N_Point_Int.
                        // The same KeyInfo is passed again to the axis scale editor below.
                        var userKeySelected = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData) { Margin = new Thickness(0, 0, 0, 5) };
                        userKeySelected.LoadData(DrawData.KeyInfo, new List<PointDataClassify>() { PointDataClassify.HwMem_N_Point_Int });
                        sp.Children.Add(userKeySelected);



                        // The data transform editor receives the layer, the editor and the drawing
                        // data; no preview refresh callback is attached to it.
                        var userBD_DataTrans = new User_BD_DataTrans();
                        userBD_DataTrans.LoadData(DrawData.GraphicLayer, drawEditor, DrawData);
                        sp.Children.Add(userBD_DataTrans);


                        var userBD_AxisScale = new User_BD_AxisScale();
                        // Loaded with both Scale and KeyInfo. This control's change callback is
                        // named EventPropertiChange rather than EventPropertyChanged like the
                        // other editors.
                        userBD_AxisScale.LoadScaleKeyValue(DrawData.Scale, DrawData.KeyInfo);
                        userBD_AxisScale.EventPropertiChange = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(userBD_AxisScale);
                        temp.Child = CreateScrollViwer(sp);
                    }
                }

                else if (pos == drawEditor.Tab_Ruler)
                {
                    var temp = Menu2;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;
                        // The ruler editor reads RulerInfo and Format from the drawing data and
                        // repaints the preview on change; the pie graph's scale tab uses the same
                        // control.
                        var semicircleRuler = new User_BD_PiePanelRuler();
                        semicircleRuler = new User_BD_PiePanelRuler();
                        semicircleRuler.LoadData(this, drawEditor, DrawData.RulerInfo, DrawData.Format, DrawData);
                        semicircleRuler.EventPropertyChanged = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(semicircleRuler);

                        temp.Child = CreateScrollViwer(sp);
                    }
                }



                else if (pos == drawEditor.Tab_Niddle)
                {
                    var temp = Menu3;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        // The needle editor takes the whole drawing data rather than a sub-object,
                        // and repaints the preview on change.
                        var tooltip = new User_BD_PieGraph_Niddle();
                        tooltip.LoadData(DrawData);
                        tooltip.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(tooltip);

                        temp.Child = CreateScrollViwer(sp);
                    }
                }

                else if (pos == drawEditor.Tab_BACK)
                {
                    var temp = Menu4;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        var userBD_FillSetting = new User_BD_FillSetting();
                        // As on the orbit graph, the background tab edits GraphicLayer.FigureFill.
                        userBD_FillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill }, null, "");
                        userBD_FillSetting.EventPropertyChanged = (BD_FillSetting) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(userBD_FillSetting);

                        temp.Child = CreateScrollViwer(sp);

                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    // Common settings go into Menu_SCRIPT, a host separate from Menu1 to Menu4.
                    // The editor receives GraphicLayer.Common together with the drawing data, and
                    // no preview refresh is attached.
                    var temp = Menu_SCRIPT;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        var BD_Common = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        sp.Children.Add(BD_Common);
                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                // Same persistence as the orbit editor. Because the tag is written on the drawing
                // data itself, each graph instance remembers its own last tab.
                DrawData.SetTag("itemPos", pos);
            };
            var SelectItem = drawEditor.Tab_BASE;
            var SelectItem_Data = DrawData.GetTagString("itemPos");
            if (!SelectItem_Data.IsNullOrEmpty()) SelectItem = SelectItem_Data;
            TabTreeItems.Load(Items, SelectItem);
        }
        /// <summary>
        /// Returns false without inspecting the data.
        /// </summary>
        private bool BD_PannelGraph_Check()
        {
            return false;
        }
        /// <summary>
        /// Same preview wiring as the orbit graph, but with a 10 unit margin. On a 300 by 200
        /// canvas the drawing area is Rect(5, 5, 290, 190).
        /// </summary>
        private void BD_PannelGraph_Preview()
        {
            var DrawDataExPreview = new BD_PannelGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_PannelGraph;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.PlanView);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
        #endregion
        #region PieGraph

        /// <summary>
        /// Pie graph editor. Like the panel graph it has base and scale tabs, but it splits filling
        /// into two tabs, "fill" and "back", which edit two different fill members.
        /// </summary>
        private void BD_PieGraph_Load()
        {
            var Items = new List<TabTreeItem>();
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("기본", "기본", "basic", "basic", "basic"), true));
            Items.Add(CreateTabTreeItem(drawEditor.Tab_Ruler, iasm.Module.GetAppResource("눈금", "눈금", "Scale", "Scale", "Scale"), true));
            // The "fill" and "back" entries both pass Tab_BACK as the second argument and are told
            // apart only by their literal ids, which the handler matches.
            Items.Add(CreateTabTreeItem("fill", drawEditor.Tab_BACK, iasm.Module.GetAppResource("배경", "채우기", "fill", "fill", "fill"), true));
            Items.Add(CreateTabTreeItem("back", drawEditor.Tab_BACK, iasm.Module.GetAppResource("배경", "배경", "background", "background", "background"), true));
            var DrawData = Data as BD_PieGraph;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var temp = Menu1;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;
                        var userBD_DataType = new User_BD_DataType() { Margin = new Thickness(0, 0, 0, 5) };
                        userBD_DataType.LoadData_Title(DrawData.GraphicLayer);
                        sp.Children.Add(userBD_DataType);






                        var userKeySelected = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData) { Margin = new Thickness(0, 0, 0, 5) };
                        // The pie picker uses the member Keyinfo, spelled differently from the
                        // panel graph's KeyInfo, with the same HwMem_N_Point_Int filter; the scale
                        // editor below gets the same Keyinfo.
                        userKeySelected.LoadData(DrawData.Keyinfo, new List<PointDataClassify>() { PointDataClassify.HwMem_N_Point_Int });
                        sp.Children.Add(userKeySelected);



                        var userBD_DataTrans = new User_BD_DataTrans();
                        userBD_DataTrans.LoadData(DrawData.GraphicLayer, drawEditor, DrawData);
                        sp.Children.Add(userBD_DataTrans);

                        var userBD_AxisScale = new User_BD_AxisScale();
                        userBD_AxisScale.LoadScaleKeyValue(DrawData.Scale, DrawData.Keyinfo);
                        userBD_AxisScale.EventPropertiChange = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(userBD_AxisScale);

                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                else if (pos == drawEditor.Tab_Ruler)
                {
                    var temp = Menu2;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;
                        var semicircleRuler = new User_BD_PiePanelRuler();
                        semicircleRuler = new User_BD_PiePanelRuler();
                        semicircleRuler.LoadData(this, drawEditor, DrawData.RulerInfo, DrawData.Format, DrawData);
                        semicircleRuler.EventPropertyChanged = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(semicircleRuler);

                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                else if (pos == "fill")
                {
                    var temp = Menu3;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        var pi = new User_BD_FillSetting();
                        // The "fill" tab edits GraphicLayer.FigureFill, the member that the orbit
                        // and panel background tabs edit.
                        pi.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill }, null, "");
                        pi.EventPropertyChanged = (BD_FillSetting) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(pi);

                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                else if (pos == "back")
                {
                    var temp = Menu4;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        var pi = new User_BD_FillSetting();
                        // The "back" tab edits GraphicLayer.Background, a member no other tab in
                        // this file touches.
                        pi.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.Background }, null, "");
                        pi.EventPropertyChanged = (BD_FillSetting) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(pi);

                        temp.Child = CreateScrollViwer(sp);

                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    // Same common-settings page as the panel graph, hosted in Menu_SCRIPT and
                    // built once.
                    var temp = Menu_SCRIPT;
                    IsShowUserControl(temp, ref ShowUserControl);
                    if (temp.Child == null)
                    {
                        var sp = new StackPanel();
                        UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        var BD_Common = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        sp.Children.Add(BD_Common);
                        temp.Child = CreateScrollViwer(sp);
                    }
                }
                DrawData.SetTag("itemPos", pos);
            };
            var SelectItem = drawEditor.Tab_BASE;
            var SelectItem_Data = DrawData.GetTagString("itemPos");
            if (!SelectItem_Data.IsNullOrEmpty()) SelectItem = SelectItem_Data;
            TabTreeItems.Load(Items, SelectItem);
        }
        private bool BD_PieGraph_Check()
        {
            // Starts at false and is returned unchanged.
            var func = false;


            return func;
        }
        /// <summary>
        /// Same preview wiring as the panel graph, including the 10 unit margin and 100 as the last
        /// PreviewSetting argument.
        /// </summary>
        private void BD_PieGraph_Preview()
        {
            var DrawDataExPreview = new BD_PieGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_PieGraph;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.PlanView);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
        #endregion
    }
}
