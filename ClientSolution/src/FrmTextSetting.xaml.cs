/*
 * A modal editor for one text shape: DrawLoad takes the drawing panel, the shape and its reference
 * table, and must run before the window loads, because the Loaded handler reads the fields it
 * sets. On Loaded, a tab-selection callback builds the editor for each tab (base characters, frame
 * and fill, common effects, animation) the first time it opens. Each editor is given a part of
 * DrawData and set up from DrawDataRefs. Their change events repaint IMGPreview, which draws
 * DrawData. OK clamps the typed position and size to the target display and writes them back into
 * DrawDataEx. Cancel, or a close with DialogResult false, calls SaveTempRestore, pairing with the
 * SaveTempData call in DrawLoad.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
 
    public partial class FrmTextSetting : CustomWindows
    {
        /// <summary>
        /// Cast from PROJECTDEFINE.ClientMain when the form is constructed; it is passed as the
        /// owner to FormInit and opens the help page.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Starts as a fresh DrawText and is replaced by m_DrawData.DrawData when DrawLoad gets a
        /// shape. The tab editors receive its GraphicLayer parts and Animation, and the preview
        /// draws from it.
        /// </summary>
        public DrawText DrawData = new DrawText();
        DrawTextEx DrawDataEx;
        MainDraw DrawPannel;
        ProjectData Pdata;

        /// <summary>
        /// String-keyed reference entries, passed to every RefControlSetting call and to each
        /// ReferenceFileFunc.GetRefInfo lookup for the tab and group controls.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;

        
        /// <summary>
        /// A single slot shared by reference across all four tab branches, so IsShowUserControl can
        /// track the panel that is currently shown.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// A separate DrawTextEx, created at the end of the Loaded handler and used only to render
        /// the preview. The shape being edited is never painted into the preview canvas.
        /// </summary>
        DrawTextEx DrawDataExPreview;
        /// <summary>
        /// The preview rectangle is inset by half of this value on every side. For example, a 200 x
        /// 100 canvas gives Rect(5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;
        

        /// <summary>
        /// Localizes the tab-tree's default and expander captions, then sets the window title and
        /// an 800 x 740 size, with Main as the owner.
        /// </summary>
        public FrmTextSetting()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            base.FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0047", "텍스트", "", "", ""), new Size(800, 740), Main);
        }

        /// <summary>
        /// Stores the shape, the panel and the reference table, and reads the ProjectData from the
        /// panel's "project" tag. SaveTempData runs here, before Loaded is hooked, so a later
        /// SaveTempRestore returns to the state the shape had when the dialog opened.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawTextEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;
            this.Pdata = (ProjectData)this.DrawPannel.GetTag("project");
            this.DrawDataRefs = m_DrawDataRefs;
            if (m_DrawData != null) this.DrawData = m_DrawData.DrawData;

            DrawData.SaveTempData();
            // Hooking Loaded here defers all building of controls until the fields above are set.
            Loaded += FrmLineSetting_Loaded;
        }
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Runs for each tab selection with that tab's id. Each branch shows its menu host
            // through IsShowUserControl, then builds the editor only while the host's Child is
            // null. Each editor is therefore created once per window and reused on later visits to
            // its tab.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        UserCharSetting sub = new UserCharSetting();
                        UIControlFunc.UserControlSET(sub);
                        // Passes the reference keys as positional arguments, so their order must
                        // match CharSetting's parameters. They cover vector and bitmap font
                        // options and blinking.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, sub,
                                 ReferenceFileFunc.TEXT_BASE_USEED, 
                                 ReferenceFileFunc.TEXT_BASE_FONTTYPE, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_DATATYPE,
                                 ReferenceFileFunc.TEXT_BASE_VETOR_FONTNAME,
                                 ReferenceFileFunc.TEXT_BASE_VETOR_FONTSIZE, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_FONTHSTRECH, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_FONTFORECOLOR,
                                 ReferenceFileFunc.TEXT_BASE_VETOR_FONTBACKCOLOR, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_HORI,
                                 ReferenceFileFunc.TEXT_BASE_VETOR_VERTI, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_BOLD, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_FONTITALIC, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_STRIKETHOUGHT, 
                                 ReferenceFileFunc.TEXT_BASE_VETOR_UNDERLINE,
                                 ReferenceFileFunc.TEXT_BASE_VETOR_MARGIN, 
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_DATATYPE,
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_FONTNAME, 
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEX,
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEY, 
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_FONTFORECOLOR, 
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_FONTBACKCOLOR, 
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_HORI, 
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_VERTI,
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_SAMLLFONTSIZE,
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_LARGEFONTSIZE, 
                                 ReferenceFileFunc.TEXT_BASE_BITMAP_MARGIN,
                                 ReferenceFileFunc.TEXT_BASE_BLINK_GROUPBOX, 
                                 ReferenceFileFunc.TEXT_BASE_BLINK_USEED, 
                                 ReferenceFileFunc.TEXT_BASE_BLINK_SPEED);
                        // Collapses the gbchartop group of the character editor for this shape
                        // type.
                        sub.gbchartop.Visibility = Visibility.Collapsed;
                        // Binds the editor to the shape's character list, offering the DEVELOP and
                        // Language character data types.
                        sub.SETCharList( Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.DEVELOP, CharDataType.Language }, new string[] { "" });
                        // Any property change repaints the preview, so edits show at once without
                        // touching the panel.
                        sub.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu1.Child = sub;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
                    if (Menu2.Child == null)
                    {
                        // The background tab stacks two editors in one vertical panel with a
                        // 10-unit margin. The frame line editor sits on top, and the fill editor
                        // sits below it with a 24-unit top gap.
                        StackPanel sp = new StackPanel();
                        sp.Margin = new Thickness(10);
                        UIControlFunc.UserControlSET(sp);
                        sp.Orientation = Orientation.Vertical;

                        UserLineSetting sub = new UserLineSetting();
                        sub.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1935", "프레임", "", "", "");
                        sub.IsUseLineShow = true;
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, sub,
                                 ReferenceFileFunc.TEXT_BACK_FREAME_GROUPBOX,
                                 ReferenceFileFunc.TEXT_BACK_FREAME_USELINE, 
                                 ReferenceFileFunc.TEXT_BACK_FREAME_COLOR, 
                                 ReferenceFileFunc.TEXT_BACK_FREAME_THICKNESS,
                                 ReferenceFileFunc.TEXT_BACK_FREAME_DASH, 
                                 ReferenceFileFunc.TEXT_BACK_FREAME_LINESTYLE,
                                 ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_GROUPBOX,
                                 ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_USEED,
                                 ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_SPEED);

                        // The frame editor works on GraphicLayer.OutLine.
                        sub.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        sub.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(sub);

                        UserFillPatternSetting sub2 = new UserFillPatternSetting();
                        sub2.Margin = new Thickness(0, 24, 0,0);
                        // As with the other setup calls, the reference keys are positional. The
                        // three nulls leave those parameter slots without a key.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, sub2,
                                 ReferenceFileFunc.TEXT_BACK_FILL_GROUPBOX, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_TYPE, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_SOLIDFILL, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_GRADIENT,
                                 ReferenceFileFunc.TEXT_BACK_FILL_PATTERN, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_PATTERNFORECOLOR, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_PATTERNBACKCOLOR,
                                 ReferenceFileFunc.TEXT_BACK_FILL_DEFAULTLIBRARY, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_IMAGEIMAGESTRECH, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_VECTORIMAGESTRECH, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_DEFAULTLIBESTRECH, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_TEXT_PROJECTFIND, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_TEXT_FIND, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_VECTOR_PROJECTFIND, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_VECTOR_FIND, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_GIF_PROJECTFIND, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_GIF_FIND, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_GIF_EDIT,
                                 ReferenceFileFunc.TEXT_BACK_FILL_DEFALUTLIB, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_PART_PROJECTFIND, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_PART_FIND,
                                 null,
                                 null,
                                 null,
                                 ReferenceFileFunc.TEXT_BACK_FILL_MASK_GROUPBOX, 
                                 ReferenceFileFunc.TEXT_BACK_FILL_MASK_TYPE,
                                 ReferenceFileFunc.TEXT_BACK_FILL_MASK_PATTERN,
                                 ReferenceFileFunc.TEXT_BACK_FILL_BLINK_GROUPBOX,
                                 ReferenceFileFunc.TEXT_BACK_FILL_BLINK_USEED,
                                 ReferenceFileFunc.TEXT_BACK_FILL_BLINK_SPEED);
                        // The fill editor works on GraphicLayer.Background.
                        sub2.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        sub2.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(sub2);
                        Menu2.Child = sp;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
                    if (Menu3.Child == null)
                    {
                        UserCommEffectSet sub = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(sub);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, sub,
                                 ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_USED,
                                 ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_GROUPBOX, 
                                 ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_COLOR,
                                 ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_DISTANCE,
                                 ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_DIRECT,
                                 ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_GROUPBOX,
                                 ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_USEED,
                                 ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_SPEED);
                        // The effects editor works on GraphicLayer.FigureEffects, which covers
                        // shadow and blinking.
                        sub.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        sub.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu3.Child = sub;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION) //애니메이션
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Hidden);
                    if (Menu4.Child == null)
                    {
                        // No EventPropertyChanged is hooked for the animation editor, so its edits
                        // do not repaint the preview.
                        UserAnimationLayerSetting sub = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(sub);
                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, sub,
                                 ReferenceFileFunc.TEXT_ANIMATION_MOVE_GROUP,
                                 ReferenceFileFunc.TEXT_ANIMATION_MOVE_USEED,
                                 ReferenceFileFunc.TEXT_ANIMATION_MOVE_SPEED,
                                 ReferenceFileFunc.TEXT_ANIMATION_MOVE_REPEAT,
                                 ReferenceFileFunc.TEXT_ANIMATION_MOVE_DEVICETYPES,
                                 ReferenceFileFunc.TEXT_ANIMATION_MOVE_DIRECTTYPE,
                                 ReferenceFileFunc.TEXT_ANIMATION_MOVE_MAXCOUNT,

                                 ReferenceFileFunc.TEXT_ANIMATION_ROTATE_GROUP,
                                 ReferenceFileFunc.TEXT_ANIMATION_ROTATE_USEED,
                                 ReferenceFileFunc.TEXT_ANIMATION_ROTATE_SPEED,
                                 ReferenceFileFunc.TEXT_ANIMATION_ROTATE_REPEAT,
                                 ReferenceFileFunc.TEXT_ANIMATION_ROTATE_DEVICETYPES,
                                 ReferenceFileFunc.TEXT_ANIMATION_ROTATE_DIRECTTYPE,
                                 ReferenceFileFunc.TEXT_ANIMATION_ROTATE_MAXCOUNT);
                        // The screen comes from the panel's "screen" tag through an "as" cast,
                        // which yields null when the tag is not a ScreenData. The editor also gets
                        // DrawDataEx's render size and DrawData itself.
                        sub.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, 
                            DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
                        Menu4.Child = sub;
                    }
                }
            };
            // Registers the four tabs and selects the base tab first. The true flag is set only on
            // the base item, and the animation tab has an empty second image name.
            TabTreeItems.Load(new List<TabTreeItem>() {
                new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""),  "SET_TAB_BASE.png", true,"SET_TAB_BASE_2.png"),
                new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, sydetro.iasm.Module.GetAppResource("__SYS_1048", "배경", "", "", ""),  "SET_TAB_FILL.png", false,"SET_TAB_FILL_2.png"),
                new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""),  "SET_TAB_COMMOM.png",false,"SET_TAB_COMMOM_2.png"),
                new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", ""),  "SET_TAB_Animation.png",  false,"")
            }, PROJECTDEFINE.ShapeTab_BASE);
            // Each tab's control is linked to its own reference entry. The two calls after these
            // do the same for the default group and the expander group.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.TEXT_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.TEXT_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.TEXT_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.TEXT_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.TEXT_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.TEXT_GROUP_EXPANDER));

            // These bounds are captured by the OK handler's closure, which clamps the edited
            // rectangle against them.
            int displayW = 0;
            int displayH = 0;
            // With the vertical screen direction the target's width and height are swapped, so every
            // bound below is checked against the rotated display.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // The first two points are read as the corner and the opposite corner. X and Y come
            // from the first point, and width and height are their integer differences. The List
            // cast assumes Points is backed by a List<Point>.
            if (DrawDataEx.Points.Count >= 2)
            {
                System.Windows.Point pA = ((List<System.Windows.Point>)DrawDataEx.Points)[0];
                System.Windows.Point pB = ((List<System.Windows.Point>)DrawDataEx.Points)[1];
                TabTreeItems.SetPointX(pA.X.ToString(), displayW);
                TabTreeItems.SetPointY(pA.Y.ToString(), displayH);
                TabTreeItems.SetWidth((pB.X.ToInteger() - pA.X.ToInteger()).ToString());
                TabTreeItems.SetHeight((pB.Y.ToInteger() - pA.Y.ToInteger()).ToString());
            }
            // The values 0, 1 and 2 are the button indexes that the click handler below checks for
            // OK, Cancel and Help.
            List<NameValue> SIsb = new List<NameValue>();
            SIsb.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            SIsb.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            SIsb.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));

            Buttons.Load(SIsb);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK: clamps size first, then the origin, and then pulls the origin back so the
                // far edge stays on screen.
                if (btnindex == 0)
                {
                    double X = TabTreeItems.GetPointX();
                    double Y = TabTreeItems.GetPointY();
                    double Width = TabTreeItems.GetWidth();
                    double Height = TabTreeItems.GetHeight();

                    // Example on an 800 x 480 display: X = 700 and Width = 200 give X = 600, so
                    // the far edge lands at 800. A Width of 900 is first cut to 800, after which
                    // any X above 0 becomes 0.
                    if (Width > displayW)
                        Width = displayW;
                    if (Height > displayH)
                        Height = displayH;
                    if (X > displayW)
                        X = displayW;
                    if (Y > displayH)
                        Y = displayH;
                    if (X > displayW - Width)
                    {
                        if ((displayW - Width) < 0) X = 0;
                        else
                            X = displayW - Width;
                    }
                    if (Y > displayH - Height)
                    {
                        if ((displayH-Height) < 0) Y = 0;
                        else Y = displayH - Height;
                    }
                    // The second point is built from the clamped origin plus the clamped size, so
                    // it never passes displayW or displayH.
                    System.Windows.Point pA = new System.Windows.Point(X, Y);
                    System.Windows.Point pB = new System.Windows.Point(Width + X, Height + Y);
                    // Each remove-then-insert pair replaces one slot and keeps the list length and
                    // order. Index 0 is replaced before index 1, and any points after index 1 are
                    // left as they were.
                    this.DrawDataEx.Points.RemoveAt(0);
                    this.DrawDataEx.Points.Insert(0, pA);
                    this.DrawDataEx.Points.RemoveAt(1);
                    this.DrawDataEx.Points.Insert(1, pB);
                    // Applies the new corner points through TransMoveSize, using the shape's group
                    // flag and GroupTypes.SELECT. The panel's selection is then cleared before the
                    // dialog closes with a true result.
                    this.DrawDataEx.TransMoveSize(this.DrawDataEx.Points, this.DrawDataEx.isParentGroup, GroupTypes.SELECT, true);
                    this.DrawPannel.SelectAllNone(true);
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel restores the snapshot before closing. Because DialogResult is then
                    // false, CustomWindows_Closed calls SaveTempRestore again.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the text-shape topic in the shape help section.
                    Main.LoadDirectHelp("14.Text", MainWindow.HelpTypes.Shape);
                }
            };
            // Hooks the preview canvas's paint event and clips drawing to its bounds, then places
            // the canvas in the tab tree as a preview-only pane.
            DrawDataExPreview = new DrawTextEx();
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.PreviewOnly, IMGPreview, null);
        }
        /// <summary>
        /// Renders DrawData, the data being edited, through the preview-only DrawTextEx into the
        /// inset rectangle. This is why every editor change event only needs to call
        /// IMGPreview.Refresh.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2,
               IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }
        /// <summary>
        /// Restores the SaveTempData snapshot whenever the window closes with DialogResult false,
        /// so changes made in the editors are undone on any close that is not OK.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
