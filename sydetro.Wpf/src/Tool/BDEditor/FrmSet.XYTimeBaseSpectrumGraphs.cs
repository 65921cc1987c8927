/*
 * Builds the property-editor tabs and the live preview canvas for the XY, time-base and spectrum
 * graph elements, plus a preview for the trend graph. Each Load method registers four tab items
 * and a selection callback. The first time a tab is chosen, that callback fills one of the four
 * shared hosts (Menu1 to Menu4) with a scrollable stack of editor controls loaded from the element
 * in this.Data. Each Preview method attaches a LowPaint handler to IMGPreview that draws the same
 * element object through its Ex renderer. Editor change callbacks call IMGPreview.Refresh so the
 * canvas repaints. The chosen tab is written to the element's "itemPos" tag, and the next Load
 * reads it to reopen that tab.
 */
using sydetro.Type;
using sydetro.Wpf.Graph;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static sydetro.Wpf.Graph.ImageCanvas;
using Button = System.Windows.Controls.Button;
using Color = System.Windows.Media.Color;
using Drawing = System.Drawing;
using Grid = System.Windows.Controls.Grid;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet
    {
        /// <summary>
        /// Sets up the preview canvas for a trend graph. It builds a renderer bound to the editor's
        /// last draw panel and to this.Data cast to BD_TrendGraph. It then adds a paint handler
        /// that redraws the graph inside an inset rectangle each time the canvas paints.
        /// </summary>
        private void BD_TrendGraph_Preview()
        {
            BD_TrendGraphEx DrawDataExPreview = new BD_TrendGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            // The cast uses `as`, so data of another type leaves DrawData null rather than
            // throwing here.
            DrawDataExPreview.DrawData = this.Data as BD_TrendGraph;

            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;

            // The margin is split evenly on both sides. With a 300 x 200 canvas the graph is drawn
            // in Rect(12.5, 12.5, 275, 175).
            double PreviewMargin = 25.0;

            // The handler is added with +=, not assigned, so it runs alongside any handlers
            // already on LowPaint. It reads ActualWidth and ActualHeight at paint time, so the
            // drawing rectangle follows later resizes of the canvas.
            IMGPreview.LowPaint += (ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Normal);
            };

            // Hands the configured canvas to the tab tree in single-preview mode. The trend and XY
            // previews pass 140 here, while the time-base and spectrum previews pass 100.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 140);
        }

        /// <summary>
        /// Builds the tab list for an XY graph and the callback that fills each tab's host on first
        /// use, then opens the tab that was last selected for this element.
        /// </summary>
        private void BD_XYGraph_Load()
        {
            List<TabTreeItem> Tabmode = new List<TabTreeItem>();

            // The base tab's key is drawEditor.Tab_BASE, and the other three use the literal keys
            // "xr", "yr" and "back". The selection callback below compares against these exact
            // strings, so a key changed here must also change there. The X and Y axis tabs share
            // drawEditor.Tab_Axis as their second argument.
            Tabmode.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));
            Tabmode.Add(CreateTabTreeItem("xr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "X축"), true));
            Tabmode.Add(CreateTabTreeItem("yr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "Y축"), true));
            Tabmode.Add(CreateTabTreeItem("back", drawEditor.Tab_BACK, iasm.Module.GetAppResource("", "배경"), true));

            // Captured by the selection callback, so every tab edits this one object. The preview
            // renderer is bound to the same object through this.Data.
            BD_XYGraph DrawData = this.Data as BD_XYGraph;

            // Replaces any earlier selection callback on the tab tree. Each branch picks a fixed
            // host, so the base tab always uses Menu1, X axis Menu2, Y axis Menu3 and background
            // Menu4.
            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var VP = Menu1;
                    // Runs on every selection, including ones where the host was already built.
                    // The shared ShowUserControl field is passed by reference so the call can
                    // update it.
                    IsShowUserControl(VP, ref ShowUserControl);

                    // The controls are built only when the host is still empty. Selecting the tab
                    // again reuses the existing controls and does not reload them from DrawData.
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_DataType BDD = new User_BD_DataType();
                        BDD.Margin = new Thickness(0, 0, 0, 5);
                        // The title editor is loaded from the element's GraphicLayer, the same
                        // layer whose FigureFill and OutLine the background tab edits.
                        BDD.LoadData_Title(DrawData.GraphicLayer);
                        SP.Children.Add(BDD);

                        SP.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "X축"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        User_KeySelected KeysX = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        KeysX.Margin = new Thickness(0, 0, 0, 5);
                        // Both key pickers are limited to the Analog classification. X keys come
                        // from KeyinfoX and Y keys from KeyinfoY.
                        KeysX.LoadData(DrawData.KeyinfoX, new List<PointDataClassify>() { PointDataClassify.Analog });
                        SP.Children.Add(KeysX);

                        SP.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "Y축"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        User_KeySelected KeysY = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        KeysY.Margin = new Thickness(0, 0, 0, 5);
                        KeysY.LoadData(DrawData.KeyinfoY, new List<PointDataClassify>() { PointDataClassify.Analog });
                        SP.Children.Add(KeysY);

                        User_BD_XYGraph BDDD = new User_BD_XYGraph();
                        BDDD.LoadData(DrawData);
                        // The integer argument is ignored. Any change reported by the XY settings
                        // control only triggers a repaint of the preview.
                        BDDD.EventPropertyChanged = (int ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        SP.Children.Add(BDDD);
                        // The stack is wrapped before it is set as the host's child. After this
                        // line VP.Child is non-null, which stops a rebuild on the next selection.
                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "xr")
                {
                    var VP = Menu2;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_LineGraphRuler BDR = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // X and Y use the same ruler control. The final argument is true for the X
                        // axis here and false for the Y axis in the "yr" branch.
                        BDR.LoadData(DrawData.Axis.XScale, DrawData.Axis.XLargeRuler, DrawData.Axis.XSmallRuler, true);
                        BDR.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(BDR);

                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "yr")
                {
                    var VP = Menu3;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_LineGraphRuler BDR = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        BDR.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        BDR.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(BDR);

                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "back")
                {
                    var VP = Menu4;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_FillSetting BDB = new User_BD_FillSetting();
                        // The fill editor takes a list, so the element's single FigureFill is
                        // wrapped in a one-item list.
                        BDB.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        BDB.EventPropertyChanged = (List<BD_FillSetting> Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        SP.Children.Add(BDB);

                        // The border line editor is bound to GraphicLayer.OutLine. Its change
                        // callback, like the fill editor's, only refreshes the preview.
                        User_BD_LineSetting BDBOut = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리"));
                        BDBOut.Margin = new Thickness(0, 0, 0, 5);
                        BDBOut.EventPropertyChanged = (BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        SP.Children.Add(BDBOut);
                        VP.Child = CreateScrollViwer(SP);
                    }
                }

                // Stored after every selection, whichever branch ran and even if pos matched none
                // of them. This is the value the restore step below reads on the next Load.
                DrawData.SetTag("itemPos", pos);

            };

            // Restores the last tab. If the stored tag is "yr", Load opens the Y-axis tab. If the
            // tag is null or empty, the base tab opens.
            string setPos = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (itemPos.IsNullOrEmpty() == false) setPos = itemPos;
            TabTreeItems.Load(Tabmode, setPos);
        }

        private bool BD_XYGraph_Check()
        {
            bool Checks = false;
            return Checks;
        }

        /// <summary>
        /// Same setup as the trend preview but for an XY graph. It uses a 25-unit total margin, and
        /// the paint handler draws the element cast from this.Data.
        /// </summary>
        private void BD_XYGraph_Preview()
        {
            BD_XYGraphEx DrawDataExPreview = new BD_XYGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = this.Data as BD_XYGraph;

            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 25.0;

            IMGPreview.LowPaint += (ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Normal);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 140);
        }

        /// <summary>
        /// Builds the tabs for a time-base graph. The layout matches the XY editor, except that the
        /// base tab holds a single key list and the X-axis ruler hides several of its fields.
        /// </summary>
        private void BD_TimeBaseGraph_Load()
        {
            List<TabTreeItem> Tabmode = new List<TabTreeItem>();

            Tabmode.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));
            Tabmode.Add(CreateTabTreeItem("xr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "X축"), true));
            Tabmode.Add(CreateTabTreeItem("yr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "Y축"), true));
            Tabmode.Add(CreateTabTreeItem("back", drawEditor.Tab_BACK, iasm.Module.GetAppResource("", "배경"), true));

            BD_TimeBaseGraph DrawData = this.Data as BD_TimeBaseGraph;

            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var VP = Menu1;
                    IsShowUserControl(VP, ref ShowUserControl);

                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_DataType BDD = new User_BD_DataType();
                        BDD.Margin = new Thickness(0, 0, 0, 5);
                        BDD.LoadData_Title(DrawData.GraphicLayer);
                        SP.Children.Add(BDD);

                        // Unlike the XY editor's separate X and Y pickers, the keys here come from
                        // one Keyinfos list. That list is restricted to the Float classification,
                        // with 150 and keyTypes.Normal passed through to the key control.
                        SP.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "키"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        User_BD_GraphKeys Keys = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);
                        Keys.Load(DrawData.Keyinfos, 150, new List<PointDataClassify>() { PointDataClassify.Float }, User_BD_GraphKeys.keyTypes.Normal);
                        Keys.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(Keys);

                        // No change callback is attached to this settings control, so edits made
                        // in it do not call IMGPreview.Refresh from this code.
                        User_BD_TimeBaseGraph BDDD = new User_BD_TimeBaseGraph();
                        BDDD.LoadData(DrawData);
                        SP.Children.Add(BDDD);
                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "xr")
                {
                    var VP = Menu2;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_LineGraphRuler BDR = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // On this graph's X ruler the Max, Min, ScaleType, UsedUnit and Unit
                        // controls are collapsed before the data is loaded. The Y ruler in the
                        // "yr" branch keeps all of them visible.
                        BDR.Max.Visibility = Visibility.Collapsed;
                        BDR.Min.Visibility = Visibility.Collapsed;
                        BDR.ScaleType.Visibility = Visibility.Collapsed;
                        BDR.UsedUnit.Visibility = Visibility.Collapsed;
                        BDR.Unit.Visibility = Visibility.Collapsed;

                        // The X scale and rulers are still loaded in full, and the collapsed
                        // controls stay bound to them even though they are hidden.
                        BDR.LoadData(DrawData.Axis.XScale, DrawData.Axis.XLargeRuler, DrawData.Axis.XSmallRuler, true);
                        BDR.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(BDR);

                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "yr")
                {
                    var VP = Menu3;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_LineGraphRuler BDR = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        BDR.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        BDR.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(BDR);

                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "back")
                {
                    var VP = Menu4;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_FillSetting BDB = new User_BD_FillSetting();
                        BDB.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        BDB.EventPropertyChanged = (List<BD_FillSetting> Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        SP.Children.Add(BDB);

                        User_BD_LineSetting BDBOut = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리"));
                        BDBOut.Margin = new Thickness(0, 0, 0, 5);
                        BDBOut.EventPropertyChanged = (BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        SP.Children.Add(BDBOut);
                        VP.Child = CreateScrollViwer(SP);
                    }
                }

                // Same tag as the other editors. Switching between element types keeps a separate
                // "itemPos" value on each element object.
                DrawData.SetTag("itemPos", pos);

            };

            // Restore step identical to the XY editor. An unknown stored key is passed to
            // TabTreeItems.Load unchanged.
            string setPos = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (itemPos.IsNullOrEmpty() == false) setPos = itemPos;
            TabTreeItems.Load(Tabmode, setPos);
        }

        private bool BD_TimeBaseGraph_Check()
        {
            bool Checks = false;
            return Checks;
        }

        /// <summary>
        /// Preview for a time-base graph. It uses a smaller 10-unit total margin and passes 100 to
        /// the tab tree instead of 140.
        /// </summary>
        private void BD_TimeBaseGraph_Preview()
        {
            BD_TimeBaseGraphEx DrawDataExPreview = new BD_TimeBaseGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = this.Data as BD_TimeBaseGraph;

            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;

            // With a 300 x 200 canvas this draws in Rect(5, 5, 290, 190).
            double PreviewMargin = 10.0;

            IMGPreview.LowPaint += (ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Normal);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }

        /// <summary>
        /// Builds the tabs for a spectrum graph. The structure matches the time-base editor, with a
        /// different key classification and a settings control loaded from the element's
        /// calculation info.
        /// </summary>
        private void BD_SpectrumGraph_Load()
        {
            List<TabTreeItem> Tabmode = new List<TabTreeItem>();

            Tabmode.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));
            Tabmode.Add(CreateTabTreeItem("xr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "X축"), true));
            Tabmode.Add(CreateTabTreeItem("yr", drawEditor.Tab_Axis, iasm.Module.GetAppResource("", "Y축"), true));
            Tabmode.Add(CreateTabTreeItem("back", drawEditor.Tab_BACK, iasm.Module.GetAppResource("", "배경"), true));

            BD_SpectrumGraph DrawData = this.Data as BD_SpectrumGraph;

            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    var VP = Menu1;
                    IsShowUserControl(VP, ref ShowUserControl);

                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_DataType BDD = new User_BD_DataType();
                        BDD.Margin = new Thickness(0, 0, 0, 5);
                        BDD.LoadData_Title(DrawData.GraphicLayer);
                        SP.Children.Add(BDD);

                        SP.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "키"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        User_BD_GraphKeys Keys = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);
                        // The key list is given the Non classification, where the time-base editor
                        // passes Float and the XY editor passes Analog.
                        Keys.Load(DrawData.Keyinfos, 150, new List<PointDataClassify>() { PointDataClassify.Non }, User_BD_GraphKeys.keyTypes.Normal);
                        Keys.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(Keys);

                        // The settings control receives only DrawData.Calculinfo plus the form and
                        // editor, not the whole element. Like the time-base settings control, it
                        // has no preview-refresh callback here.
                        User_BD_SpectrumGraph BDDD = new User_BD_SpectrumGraph();
                        BDDD.LoadData(DrawData.Calculinfo, this, drawEditor);
                        SP.Children.Add(BDDD);
                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "xr")
                {
                    var VP = Menu2;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_LineGraphRuler BDR = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // The X ruler hides the same five controls as in the time-base editor
                        // before LoadData binds it to the X scale and rulers.
                        BDR.Max.Visibility = Visibility.Collapsed;
                        BDR.Min.Visibility = Visibility.Collapsed;
                        BDR.ScaleType.Visibility = Visibility.Collapsed;
                        BDR.UsedUnit.Visibility = Visibility.Collapsed;
                        BDR.Unit.Visibility = Visibility.Collapsed;

                        BDR.LoadData(DrawData.Axis.XScale, DrawData.Axis.XLargeRuler, DrawData.Axis.XSmallRuler, true);
                        BDR.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(BDR);

                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "yr")
                {
                    var VP = Menu3;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_LineGraphRuler BDR = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        BDR.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        BDR.EventPropertyChanged = (int ee) => { IMGPreview.Refresh(); };
                        SP.Children.Add(BDR);

                        VP.Child = CreateScrollViwer(SP);
                    }
                }
                else if (pos == "back")
                {
                    var VP = Menu4;
                    IsShowUserControl(VP, ref ShowUserControl);
                    if (VP.Child == null)
                    {
                        StackPanel SP = new StackPanel();
                        UserControlSET(SP);
                        SP.Orientation = Orientation.Vertical;

                        User_BD_FillSetting BDB = new User_BD_FillSetting();
                        BDB.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        BDB.EventPropertyChanged = (List<BD_FillSetting> Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        SP.Children.Add(BDB);

                        User_BD_LineSetting BDBOut = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리"));
                        BDBOut.Margin = new Thickness(0, 0, 0, 5);
                        BDBOut.EventPropertyChanged = (BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        SP.Children.Add(BDBOut);
                        VP.Child = CreateScrollViwer(SP);
                    }
                }

                // Records the chosen tab on the spectrum element, so the next Load for this
                // element starts on it.
                DrawData.SetTag("itemPos", pos);

            };

            string setPos = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (itemPos.IsNullOrEmpty() == false) setPos = itemPos;
            TabTreeItems.Load(Tabmode, setPos);
        }

        private bool BD_SpectrumGraph_Check()
        {
            bool Checks = false;
            return Checks;
        }

        /// <summary>
        /// Preview for a spectrum graph. It uses the same 10-unit margin and 100 preview argument
        /// as the time-base preview, and the renderer is bound to this.Data cast to
        /// BD_SpectrumGraph.
        /// </summary>
        private void BD_SpectrumGraph_Preview()
        {
            BD_SpectrumGraphEx DrawDataExPreview = new BD_SpectrumGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = this.Data as BD_SpectrumGraph;

            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 10.0;

            // Adds another paint handler rather than replacing one. Each call to this method
            // therefore adds one more drawing pass to every IMGPreview paint.
            IMGPreview.LowPaint += (ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Normal);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
    }
}
