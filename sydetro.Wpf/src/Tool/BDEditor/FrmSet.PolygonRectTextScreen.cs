/*
 * Builds the property pages, validation and live preview for polygon, rectangle,
 * rounded-rectangle, text and screen items inside the FrmSet editor dialog. Each item kind has a
 * Load method that registers a tab list and a TabItemSelectEvent callback. The callback fills a
 * tab's Border (Menu1, Menu2, Menu4 or Menu_COMMOM) with setting controls the first time that tab
 * is shown. A Check method inspects or adjusts the item held in Data, and a Preview method hooks
 * IMGPreview's LowPaint so the item is drawn there. Setting controls edit parts of Data and call
 * IMGPreview.Refresh, and most Load methods store the chosen tab under the "itemPos" tag so that
 * the next Load opens on it.
 */
namespace sydetro.Wpf.Tool.BDEditor
{
    using HelixToolkit.Wpf;
    using sydetro.Type;
    using sydetro.Wpf.Tool.UI;
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class FrmSet
    {

        /// <summary>
        /// Static, so one list is shared by every FrmSet instance; keys stay sorted by the default
        /// string comparer, and SortedList.Add throws on a duplicate key.
        /// </summary>
        static SortedList<string, MethodInfo> TotalMethod = new SortedList<string, MethodInfo>();

 
        /// <summary>
        /// Always adds the base tab, and adds the common-settings tab only when isScript is false.
        /// It then opens on the tab named by the item's "itemPos" tag, or on the base tab when that
        /// tag is empty.
        /// </summary>
        private void BD_DrawPolygon_Load()
        {
            var Tabs = new List<TabTreeItem>();


            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("","기본","","",""), true));
            if (isScript == false) 
                Tabs.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, iasm.Module.GetAppResource("","공통설정","","",""), false));

            // Data must hold a BD_DrawPolygon: the as cast yields null otherwise, and the tab
            // callback below dereferences DrawData. The callback captures this local and does not
            // read Data again.
            var DrawData = Data as BD_DrawPolygon;

            // Receives the identifier of the chosen tab. Each branch fills its Border only while
            // Child is null, so the controls are built once and later visits reuse them in their
            // current state.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                Border Menu = Menu1;
                // Runs on every visit, before the build step. ShowUserControl is passed by ref, so
                // this call can replace the form's shared ShowUserControl value.
                IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                if (Menu.Child == null)
                {

                    StackPanel Panel = new StackPanel();
                    // NaN is passed for both sizes; NaN is the WPF value for an automatic width or
                    // height.
                    UserControlSET(Panel, Double.NaN, Double.NaN);
                    Panel.Orientation = Orientation.Vertical;

                    User_BD_FillSetting UserSetFill = new User_BD_FillSetting();
                    // The fill control gets a one-element list that wraps the polygon's
                    // FigureFill, and null as the last argument.
                    UserSetFill.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill }, null);
                    // Every fill change repaints the preview, which draws the item again through
                    // the LowPaint handler attached in BD_DrawPolygon_Preview.
                    UserSetFill.EventPropertyChanged = (Item) => 
                    {
                        IMGPreview.Refresh();
                    };
                    Panel.Children.Add(UserSetFill);

                    // Polygons edit FigureLine here, while the rectangle and text kinds edit
                    // OutLine. The bottom margin of 5 separates this editor from anything added
                    // after it.
                    var UserSetLine = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, iasm.Module.GetAppResource("","테두리","","",""), true);
                    UserSetLine.Margin = new Thickness(0, 0, 0, 5);
                    UserSetLine.EventPropertyChanged = (sydetro.Type.BD_LineSetting item) =>
                    {
                        IMGPreview.Refresh();
                    };
                    Panel.Children.Add(UserSetLine);
                    

                    // Assigning Child is also what marks this tab as built, because the null check
                    // above skips construction on later visits.
                    Menu.Child = CreateScrollViwer(Panel);
                }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    Border CommonMenu = Menu_COMMOM;
                    IsShowUserControl(CommonMenu, ref ShowUserControl, Visibility.Hidden);
                    if (CommonMenu.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;


                        // The common-settings control receives both the Common part of the graphic
                        // layer and the whole item.
                        User_BD_Common UserSetLine = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        Panel.Children.Add(UserSetLine);

                        CommonMenu.Child = CreateScrollViwer(Panel);
                    }
                }
            };


            string FirstTab = drawEditor.Tab_BASE;
            // An empty or missing tag keeps FirstTab at Tab_BASE. Only a non-empty stored
            // identifier replaces it.
            string SelectedPos = DrawData.GetTagString("itemPos");

            if (SelectedPos.IsNullOrEmpty() == false)
                FirstTab = SelectedPos;

            // Hands the tab list and the starting tab identifier to the tab view.
            TabTreeItems.Load(Tabs, FirstTab);

        }

        /// <summary>
        /// Returns false on every path. When a polygon has no fill and no line, it changes the data
        /// instead of rejecting it.
        /// </summary>
        private bool BD_DrawPolygon_Check()
        {
            var R = false;

            var DrawData = Data as BD_DrawPolygon;
            // Example: FillMode None, LineUse false, thickness 0 and color Transparent become
            // LineUse true, thickness 1 and color White. When a fill is set or the line is already
            // on, nothing changes.
            if (DrawData.GraphicLayer.FigureFill.FillMode == sydetro.Type.BD_FillMode.None && DrawData.GraphicLayer.FigureLine.LineUse == false)
            {
                DrawData.GraphicLayer.FigureLine.LineUse = true;
                if (DrawData.GraphicLayer.FigureLine.LineThickness == 0)
                    DrawData.GraphicLayer.FigureLine.LineThickness = 1;
                // System.Drawing.Color equality also compares named-color state, so only
                // Color.Transparent itself matches here. A zero-alpha color built from ARGB values
                // is left as it is.
                if (DrawData.GraphicLayer.FigureLine.LineColor == System.Drawing.Color.Transparent)
                    DrawData.GraphicLayer.FigureLine.LineColor = System.Drawing.Color.White;
            }

            return R;
        }

        /// <summary>
        /// Wraps the item in BD_DrawPolygonEx together with the editor's last draw panel, then
        /// draws it on each LowPaint of IMGPreview.
        /// </summary>
        private void BD_DrawPolygon_Preview()
        {
            var DrawDataExPreview = new BD_DrawPolygonEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            // The setting callbacks only call Refresh, so the preview shows edits only because
            // this wrapper reads the item's values each time it paints.
            DrawDataExPreview.DrawData = Data as BD_DrawPolygon;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            // Half the margin goes on each side. Example: a 200×120 preview draws into Rect(5, 5,
            // 190, 110). ActualWidth and ActualHeight must be at least 10, because a WPF Rect
            // cannot have a negative size.
            double PreviewMargin = 10;

            // ActualWidth and ActualHeight are read at paint time, so the drawing follows resizes
            // of the preview.
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), sydetro.Type.BDEditorViewTypes.Editor);
            };
            // Registers IMGPreview with the tab view in single-preview mode; the null and the 100
            // are passed through as they are.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }


        /// <summary>
        /// Same steps as the polygon loader, with two differences: the line editor edits OutLine,
        /// and every tab selection stores its identifier in the "itemPos" tag.
        /// </summary>
        private void BD_DrawRect_Load()
        {
            var Tabs = new List<TabTreeItem>();


            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("","기본","","",""), true));
            if (isScript == false)
                Tabs.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, iasm.Module.GetAppResource("","공통설정","","",""), false));


            // Data must hold a BD_DrawRect; a null from the cast would fail inside the tab
            // callback.
            var DrawData = Data as BD_DrawRect;

            TabTreeItems.TabItemSelectEvent = (pos) =>
            {

                if (pos == drawEditor.Tab_BASE)
                {
                    Border Menu = Menu1;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {

                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        User_BD_FillSetting UserSetFill = new User_BD_FillSetting();
                        UserSetFill.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill }, null);
                        UserSetFill.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSetFill);

                        var UserSetLine = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리", "", "", ""),true);
                        UserSetLine.Margin = new Thickness(0, 0, 0, 5);
                        UserSetLine.EventPropertyChanged = (sydetro.Type.BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSetLine);


                        // Setting Child here is what stops later visits to this tab from building
                        // the panel again.
                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }
                if (pos == drawEditor.Tab_COMMOM)
                {
                    Border Menu = Menu_COMMOM;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;


                        User_BD_Common UserSetLine = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        Panel.Children.Add(UserSetLine);

                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }
                ((sydetro.Type.HwCommStruct)DrawData).SetTag("itemPos", pos);
            };



            string FirstTab = drawEditor.Tab_BASE;
            // Read through the same HwCommStruct cast that the callback uses to write the tag, so
            // the key "itemPos" must match in both places.
            string SelectedPos = ((sydetro.Type.HwCommStruct)DrawData).GetTagString("itemPos");

            if (SelectedPos.IsNullOrEmpty() == false)
                FirstTab = SelectedPos;
            TabTreeItems.Load(Tabs, FirstTab);

        }

        /// <summary>
        /// Same rule as the polygon check, but applied to OutLine: with no fill and no outline, the
        /// outline is turned on, a zero thickness becomes 1, and the named Transparent becomes
        /// White. It always returns false.
        /// </summary>
        private bool BD_DrawRect_Check()
        {
            var R = false;

            var DrawData = Data as BD_DrawRect;
            if (DrawData.GraphicLayer.FigureFill.FillMode == sydetro.Type.BD_FillMode.None && DrawData.GraphicLayer.OutLine.LineUse ==false)
            {
                DrawData.GraphicLayer.OutLine.LineUse = true;
                if (DrawData.GraphicLayer.OutLine.LineThickness == 0)
                    DrawData.GraphicLayer.OutLine.LineThickness = 1;
                if (DrawData.GraphicLayer.OutLine.LineColor == System.Drawing.Color.Transparent)
                    DrawData.GraphicLayer.OutLine.LineColor = System.Drawing.Color.White;
            }


            return R;
        }

        /// <summary>
        /// Same preview set-up as the polygon, with BD_DrawRectEx drawing the rectangle inside a
        /// 5-unit inset.
        /// </summary>
        private void BD_DrawRect_Preview()
        {
            var DrawDataExPreview = new BD_DrawRectEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_DrawRect;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 10;

            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), sydetro.Type.BDEditorViewTypes.Editor);
            };
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }


        /// <summary>
        /// Rounded rectangles use the rectangle layout: a fill editor and an OutLine editor on the
        /// base tab, plus a common tab outside script mode. Each selection is stored in "itemPos".
        /// </summary>
        private void BD_DrawRoundRectangle_Load()
        {
            var Tabs = new List<TabTreeItem>();


            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("","기본","","",""), true));
            if (isScript == false)
                Tabs.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, iasm.Module.GetAppResource("","공통설정","","",""), false));


            // Data must hold a BD_DrawRoundRectangle for the callback's member accesses to work.
            var DrawData = Data as BD_DrawRoundRectangle;

            TabTreeItems.TabItemSelectEvent = (pos) =>
            {

                if (pos == drawEditor.Tab_BASE)
                {
                    Border Menu = Menu1;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {

                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        User_BD_FillSetting UserSetFill = new User_BD_FillSetting();
                        UserSetFill.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill }, null);
                        UserSetFill.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSetFill);

                        var UserSetLine = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리", "", "", ""), true);
                        UserSetLine.Margin = new Thickness(0, 0, 0, 5);
                        UserSetLine.EventPropertyChanged = (sydetro.Type.BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSetLine);


                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }
                if (pos == drawEditor.Tab_COMMOM)
                {
                    Border Menu = Menu_COMMOM;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;


                        User_BD_Common UserSetLine = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        Panel.Children.Add(UserSetLine);

                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }

                ((sydetro.Type.HwCommStruct)DrawData).SetTag("itemPos", pos);
            };

            string FirstTab = drawEditor.Tab_BASE;
            string SelectedPos = ((sydetro.Type.HwCommStruct)DrawData).GetTagString("itemPos");

            if (SelectedPos.IsNullOrEmpty() == false)
                FirstTab = SelectedPos;
            TabTreeItems.Load(Tabs, FirstTab);

        }

        /// <summary>
        /// Turns on the outline, with thickness 1 and White substituted where needed, when the
        /// shape has neither fill nor outline. It always returns false.
        /// </summary>
        private bool BD_DrawRoundRectangle_Check()
        {
            var R = false;

            var DrawData = Data as BD_DrawRoundRectangle;
            if (DrawData.GraphicLayer.FigureFill.FillMode == sydetro.Type.BD_FillMode.None && DrawData.GraphicLayer.OutLine.LineUse == false)
            {
                DrawData.GraphicLayer.OutLine.LineUse = true;
                if (DrawData.GraphicLayer.OutLine.LineThickness == 0)
                    DrawData.GraphicLayer.OutLine.LineThickness = 1;
                if (DrawData.GraphicLayer.OutLine.LineColor == System.Drawing.Color.Transparent)
                    DrawData.GraphicLayer.OutLine.LineColor = System.Drawing.Color.White;
            }


            return R;
        }

        /// <summary>
        /// Draws the rounded rectangle through BD_DrawRoundRectangleEx into the preview, inset by
        /// half of PreviewMargin on each side.
        /// </summary>
        private void BD_DrawRoundRectangle_Preview()
        {
            var DrawDataExPreview = new BD_DrawRoundRectangleEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_DrawRoundRectangle;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

           
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), sydetro.Type.BDEditorViewTypes.Editor);
            };
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }





        /// <summary>
        /// Text items have up to four tabs: character settings, background fill and outline, which
        /// are always present, plus common settings only when isScript is false.
        /// </summary>
        private void BD_DrawText_Load()
        {
            var Tabs = new List<TabTreeItem>();

            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본", "", "", ""), true));
            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_BACK, iasm.Module.GetAppResource("", "배경", "", "", ""), true));
            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_OUTLINE, iasm.Module.GetAppResource("", "테두리", "", "", ""), true));

            if (isScript == false)
                Tabs.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, iasm.Module.GetAppResource("", "공통설정", "", "", ""), false));

            // Data must hold a BD_DrawText; every tab branch reads DrawData.GraphicLayer.
            var DrawData = Data as BD_DrawText;

            TabTreeItems.TabItemSelectEvent = (pos) =>
            {

                if (pos == drawEditor.Tab_BASE)
                {
                    Border Menu = Menu1;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {

                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        // Character settings are built with the editor's last project data, and
                        // LoadData then binds GraphicLayer.Char. The change event's int argument
                        // is not used; it only triggers a repaint.
                        User_BD_CharSetting UserSetChar = new User_BD_CharSetting(this,drawEditor, drawEditor.LastProjectData);
                        UserSetChar.LoadData(DrawData.GraphicLayer.Char);
                        UserSetChar.EventPropertyChanged = (int ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSetChar);

                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }

                if (pos == drawEditor.Tab_BACK)
                {
                    // Each tab has its own Border (base Menu1, background Menu4, outline Menu2,
                    // common Menu_COMMOM), so panels that are already built stay intact when the
                    // user switches between tabs.
                    Border Menu = Menu4;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {

                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        User_BD_FillSetting UserSetFill = new User_BD_FillSetting();
                        // The background tab edits GraphicLayer.Background, not a FigureFill.
                        UserSetFill.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.Background }, null);
                        UserSetFill.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSetFill);

                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }

                if (pos == drawEditor.Tab_OUTLINE)
                {
                    Border Menu = Menu2;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        // Outline editing sits on its own tab for text, unlike the shapes, which
                        // put fill and line together on the base tab.
                        var UserSetLine = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리", "", "", ""), true);
                        UserSetLine.Margin = new Thickness(0, 0, 0, 5);
                        UserSetLine.EventPropertyChanged = (sydetro.Type.BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSetLine);


                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }

                if (pos == drawEditor.Tab_COMMOM)
                {
                    Border Menu = Menu_COMMOM;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;


                        User_BD_Common UserSetLine = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        Panel.Children.Add(UserSetLine);

                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }

                ((sydetro.Type.HwCommStruct)DrawData).SetTag("itemPos", pos);
            };


            string FirstTab = drawEditor.Tab_BASE;
            string SelectedPos = ((sydetro.Type.HwCommStruct)DrawData).GetTagString("itemPos");

            if (SelectedPos.IsNullOrEmpty() == false)
                FirstTab = SelectedPos;

            TabTreeItems.Load(Tabs, FirstTab);

        }

        /// <summary>
        /// Always returns false and only adjusts data. For Static text, empty text is replaced by
        /// "text" whatever the outline state. For VectorFont, the outline is switched on when the
        /// resource lookup finds nothing. Other data types are left unchanged.
        /// </summary>
        private bool BD_DrawText_Check()
        {
            var R = false;

            var DrawData = Data as BD_DrawText;
            switch (DrawData.GraphicLayer.Char.Data.DataType)
            {
                case BD_CharDataType.Static:
                    if (DrawData.GraphicLayer.OutLine.LineUse == false)
                    {
                        if (DrawData.GraphicLayer.Char.Data.StaticText.IsNullOrEmpty())
                            DrawData.GraphicLayer.Char.Data.StaticText = "text";
                    }
                    else
                    {
                        if (DrawData.GraphicLayer.Char.Data.StaticText.IsNullOrEmpty())
                            DrawData.GraphicLayer.Char.Data.StaticText = "text";
                    }
                    break;
                case BD_CharDataType.VectorFont:
                    // Looks up the vector-font resource in the editor's last project data using
                    // VectorTableKey and VetorTableIndexKey.
                    var Code = sydetro.Type.System_Drawing.FindResourceData(drawEditor.LastProjectData,  DrawData.GraphicLayer.Char.Data.VectorTableKey, DrawData.GraphicLayer.Char.Data.VetorTableIndexKey);
                    // The outline is changed only when the lookup returns null or empty. A found
                    // resource leaves the outline as it was.
                    if (Code.IsNullOrEmpty())
                    {
                        if (DrawData.GraphicLayer.OutLine.LineUse == false)
                            DrawData.GraphicLayer.OutLine.LineUse = true;
                    }
                    break;
            }

            return R;
        }

        /// <summary>
        /// Same preview set-up as the shapes, with BD_DrawTextEx drawing the text item.
        /// </summary>
        private void BD_DrawText_Preview()
        {
            var DrawDataExPreview = new BD_DrawTextEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_DrawText;
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;


            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), sydetro.Type.BDEditorViewTypes.Editor);
            };
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }

        /// <summary>
        /// The screen dialog sets the window title from a resource string and always shows two
        /// tabs, whatever isScript is. The second tab reuses the Tab_COMMOM identifier but has its
        /// own caption and is built in Menu2.
        /// </summary>
        private void BD_ScreenData_Load()
        {

            this.Title = iasm.Module.GetAppResource("", "기본 화면", "", "", "");

            var Tabs = new List<TabTreeItem>();

            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본", "", "", ""), true));
            Tabs.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, iasm.Module.GetAppResource("", "고급", "", "", ""), true));



            // Data must hold a BD_ScreenData, because the callbacks and BD_ScreenData_Check read
            // its members directly.
            var DrawData = Data as BD_ScreenData;



            TabTreeItems.TabItemSelectEvent = (pos) =>
            {

                if (pos == drawEditor.Tab_BASE)
                {
                    Border Menu = Menu1;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {

                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;


                        // The three text boxes edit the screen number, name and description. Each
                        // one is placed in a group item below the group title.
                        TextBoxEx TXTScreenNO = new TextBoxEx();
                        TextBoxEx TXTScreenName = new TextBoxEx();
                        TextBoxEx TXTScreenComm = new TextBoxEx();

                        Panel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("","기본","","",""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        Panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), TXTScreenNO));
                        Panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin,  new Thickness(5, 0, 0, 0), TXTScreenName));
                        Panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin,  new Thickness(5, 0, 0, 0), TXTScreenComm));

                        DrawEditorStyle.TextBoxExStyle(TXTScreenNO, iasm.Module.GetAppResource("","번호","","",""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.NUMERIC_INTEGER, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Limits number input to integers from 1 to int.MaxValue.
                        // BD_ScreenData_Check still rejects 0 separately.
                        TXTScreenNO.NumberArea = new double[2] { 1, int.MaxValue };
                        TXTScreenNO.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
                        // The handler is attached before the initial Text is set. If setting Text
                        // raises EventTextChanged, it only writes back the value that was just
                        // read.
                        TXTScreenNO.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.ScreenNo = e.Text.ToUInteger();
                        };
                        TXTScreenNO.Text = DrawData.ScreenNo.ToString();

                        DrawEditorStyle.TextBoxExStyle(TXTScreenName, iasm.Module.GetAppResource("", "이름", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.All, DrawEditorStyle.Style_SettingTextboxWidth);
                        TXTScreenName.ControllTextAlignment = TextAlignment.Left;
                        // The name and description are copied exactly as typed. An empty name is
                        // caught later by BD_ScreenData_Check.
                        TXTScreenName.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.ScreenTitle = e.Text;
                        };
                        TXTScreenName.Text = DrawData.ScreenTitle;
                        DrawEditorStyle.TextBoxExStyle(TXTScreenComm, iasm.Module.GetAppResource("", "설명", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.All, DrawEditorStyle.Style_SettingTextboxWidth);
                        TXTScreenComm.ControllTextAlignment = TextAlignment.Left;
                        TXTScreenComm.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.Description = e.Text;
                        };
                        TXTScreenComm.Text = DrawData.Description;
                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }
                if (pos == drawEditor.Tab_COMMOM)
                {
                    Border Menu = Menu2;
                    IsShowUserControl(Menu, ref ShowUserControl, Visibility.Hidden);
                    if (Menu.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UserControlSET(Panel, Double.NaN, Double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        // The multipage-key control receives the form, the screen item and the
                        // editor.
                        User_BD_MultiPageKey UserSetMultipageKey = new User_BD_MultiPageKey();
                        UserSetMultipageKey.LoadData(this, DrawData, drawEditor);
                        Panel.Children.Add(UserSetMultipageKey);
                        

                        Menu.Child = CreateScrollViwer(Panel);
                    }
                }

                ((sydetro.Type.HwCommStruct)DrawData).SetTag("itemPos", pos);
            };


            string FirstTab = drawEditor.Tab_BASE;
            string SelectedPos = ((sydetro.Type.HwCommStruct)DrawData).GetTagString("itemPos");

            if (SelectedPos.IsNullOrEmpty() == false)
                FirstTab = SelectedPos;

            TabTreeItems.Load(Tabs, FirstTab);


        }

        /// <summary>
        /// Returns true after showing a message when the screen cannot be accepted, and false when
        /// all checks pass. The checks run in this order: zero number, duplicate number, empty
        /// title. Only the first failure is reported.
        /// </summary>
        private bool BD_ScreenData_Check()
        {
            var R = false;

            var DrawData = Data as BD_ScreenData;

            if (DrawData.ScreenNo == 0)
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("","화면 번호가 올바르지 않습니다.","","",""), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                return true;
            }

            // Example: while editing a type-A screen numbered 3, another type-A screen numbered 3
            // is rejected, but a type-B screen numbered 3 is allowed.
            foreach (var ScreenData in DrawData.TartgetProject.ALLScreens)
            {
                    if (ScreenData.ScreenType == DrawData.ScreenType)
                    {
                        // An entry that Equals the edited item is skipped, so the screen does not
                        // clash with its own entry in ALLScreens.
                        if (ScreenData.Equals(DrawData) == false)
                        {
                            if (ScreenData.ScreenNo == DrawData.ScreenNo)
                            {
                                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("","같은 화면 번호가 존재합니다.","","",""), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                                return true;
                            }
                        }
                    }
            }

            // Runs only after the number checks pass, so a screen with both a bad number and an
            // empty title shows just the number message.
            if (DrawData.ScreenTitle.IsNullOrEmpty())
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("","화면 이름을 입력하세요.","","",""), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                return true;
            }
            return R;
        }

        private void BD_ScreenData_Preview()
        {

        }


    }
}
