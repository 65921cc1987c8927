/*
 * Edits an image shape's settings (background fill, frame line, text, common effects, animation,
 * position and size) in a modal window with a live preview. DrawLoad must run before the window
 * loads: it stores the shape, drawing panel, project and reference table, snapshots the shape's
 * data with SaveTempData, and hooks the Loaded handler. The Loaded handler builds the tab tree and
 * creates each tab's editor the first time that tab is selected. Every editor is bound straight to
 * DrawData's layers, and all but the animation editor repaint the preview on change. OK clamps the
 * entered rectangle to the screen and writes it back into the shape's first two points, while
 * Cancel, or a close that leaves DialogResult false, restores the snapshot.
 */
using LibrarySolution;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Wpf.Graph;
using GraphicDrawingPannelLibrary;
using sydetro.Type;
using System;

namespace ClientSolution
{
    /// <summary>
    /// FrmImageSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmImageSetting : CustomWindows
    {
        /// <summary>
        /// Cast from PROJECTDEFINE.ClientMain when the window is constructed; used as the owner
        /// passed to FormInit and to open help.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The shape being edited. The Loaded handler reads its Points and ShapeExRenderSize and OK
        /// rewrites its points, so the window expects DrawLoad to have supplied one.
        /// </summary>
        private DrawImageEx DrawDataEx;
        private MainDraw DrawPannel;
        private ProjectData Pdata;
        /// <summary>
        /// Reference table passed to RefControlSetting and ReferenceFileFunc.GetRefInfo, which look
        /// up entries by the IMAGE_* keys for each control and tab.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Starts as a fresh DrawImage and is replaced in DrawLoad by the shape's own DrawData. The
        /// editors change its layers in place, which is why the snapshot and restore are needed.
        /// </summary>
        public DrawImage DrawData = new DrawImage();
        /// <summary>
        /// Shared by all five tab branches through the ref parameter of
        /// UIControlFunc.IsShowUserControl.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Sets the default and expander captions of the tab tree from app resources, with Korean
        /// fallbacks. It then initializes the window with its title, an 800x740 size and Main.
        /// </summary>
        public FrmImageSetting()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장");
            base.FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0046", "이미지"), new System.Windows.Size(800, 740), Main);
        }

        /// <summary>
        /// Must be called before the window is shown. Both optional arguments are stored as given,
        /// and only a non-null shape replaces DrawData.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawImageEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The panel's "project" tag must hold a ProjectData; its TargetMachine and
            // CommonSetting are read throughout the Loaded handler.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // With a shape given, the window edits that shape's own DrawData object rather than a
            // copy.
            if ((m_DrawData != null)) DrawData = m_DrawData.DrawData;
            // The snapshot is taken before any editor exists, so SaveTempRestore returns the data
            // to its state at the moment the window opened.
            DrawData.SaveTempData();
            // Subscribed here rather than in the constructor so that the handler runs only after
            // the fields above are set.
            this.Loaded += FrmLineSetting_Loaded;
        }


        /// <summary>
        /// Builds the five tabs and their lazy editors, binds the position and size fields to the
        /// shape's first two points, and sets up the buttons and the preview canvas.
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> Lists = new List<TabTreeItem>();
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, sydetro.iasm.Module.GetAppResource("__SYS_1048", "배경"), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션"), "SET_TAB_Animation.png", false, ""));

            // Each branch shows its Border (Menu1 to Menu5) and creates the editor only while
            // Child is null. An editor is therefore built once and keeps its state when the user
            // switches tabs.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);
                    if (Menu1.Child == null)
                    {
                        // Background fill editor for the BASE tab, configured per target machine
                        // from the reference keys below.
                        UserFillPatternSetting Item = new UserFillPatternSetting();
                        UIControlFunc.UserControlSET(Item, double.NaN, double.NaN);
                        Item.Margin = new Thickness(10);

                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, Item,
                            ReferenceFileFunc.IMAGE_BASE_FILL_GROUPBOX,
                            ReferenceFileFunc.IMAGE_BASE_FILL_TYPE,
                            ReferenceFileFunc.IMAGE_BASE_FILL_SOLIDFILL,
                            ReferenceFileFunc.IMAGE_BASE_FILL_GRADIENT,
                            ReferenceFileFunc.IMAGE_BASE_FILL_PATTERN,
                            ReferenceFileFunc.IMAGE_BASE_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.IMAGE_BASE_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.IMAGE_BASE_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.IMAGE_BASE_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.IMAGE_BASE_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.IMAGE_BASE_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.IMAGE_BASE_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.IMAGE_BASE_FILL_IMAGE_FIND,
                            ReferenceFileFunc.IMAGE_BASE_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.IMAGE_BASE_FILL_VECTOR_FIND,
                            ReferenceFileFunc.IMAGE_BASE_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.IMAGE_BASE_FILL_GIF_FIND,
                            ReferenceFileFunc.IMAGE_BASE_FILL_GIF_EDIT,
                            ReferenceFileFunc.IMAGE_BASE_FILL_DEFALUTLIB,
                            ReferenceFileFunc.IMAGE_BASE_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.IMAGE_BASE_FILL_PART_FIND,
                            null, null, null,
                            ReferenceFileFunc.IMAGE_BASE_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.IMAGE_BASE_FILL_MASK_TYPE,
                            ReferenceFileFunc.IMAGE_BASE_FILL_MASK_PATTERN,
                            ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_USEED,
                            ReferenceFileFunc.IMAGE_BASE_FILL_BLINK_SPEED);

                        // Binds the editor to DrawData.GraphicLayer.Background, so fill changes go
                        // straight into the shape data.
                        Item.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        // Repaints the preview so each change is visible before OK is pressed.
                        Item.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu1.Child = Item;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Visible);
                    if (Menu2.Child == null)
                    {
                        // The BACK tab reuses the line editor and retitles it as a frame, with its
                        // use checkbox labelled "use frame".
                        UserLineSetting Item = new UserLineSetting();
                        UIControlFunc.UserControlSET(Item, double.NaN, double.NaN);
                        Item.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1935", "프레임");
                        Item.IsUseCharTitle = sydetro.iasm.Module.GetAppResource("__SYS_1905", "프레임 사용");
                        Item.IsUseLineShow = true;

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, Item,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_USELINE,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_COLOR,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_DASH,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.IMAGE_BACK_FREAME_BLINK_SPEED);

                        // Bound to DrawData.GraphicLayer.OutLine, so frame edits change the shape
                        // directly.
                        Item.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        Item.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Item.Margin = new Thickness(10);

                        Menu2.Child = Item;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Visible);
                    if (Menu3.Child == null)
                    {
                        // Text editor for the CHAR tab, covering vector and bitmap font settings
                        // and blink.
                        UserCharSetting Item = new UserCharSetting();
                        UIControlFunc.UserControlSET(Item, double.NaN, double.NaN);

                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, Item,

                            ReferenceFileFunc.IMAGE_CHAR_BASE_USEED,

                            ReferenceFileFunc.IMAGE_CHAR_BASE_FONTTYPE,

                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.IMAGE_CHAR_BASE_BLINK_SPEED
                            );

                        // Offers only the String and SCRIPT character data types, and passes an
                        // empty string as the last argument.
                        Item.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.String, CharDataType.SCRIPT }, "");
                        Item.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu3.Child = Item;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Visible);
                    if (Menu4.Child == null)
                    {
                        // Shadow and blink effects for the COMMOM tab, bound to
                        // DrawData.GraphicLayer.FigureEffects below.
                        UserCommEffectSet Item = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(Item, double.NaN, double.NaN);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, Item,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.IMAGE_COMMEFFECT_BLINK_SPEED
                            );

                        Item.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        Item.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Item.Margin = new Thickness(10);

                        Menu4.Child = Item;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    // The animation tab gets no EventPropertyChanged hook, so its edits do not
                    // repaint the preview.
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Visible);
                    if (Menu5.Child == null)
                    {
                        UserAnimationLayerSetting Item = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(Item, double.NaN, double.NaN);

                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, Item,
                            ReferenceFileFunc.IMAGE_ANIMATION_MOVE_GROUP,
                            ReferenceFileFunc.IMAGE_ANIMATION_MOVE_USEED,
                            ReferenceFileFunc.IMAGE_ANIMATION_MOVE_SPEED,
                            ReferenceFileFunc.IMAGE_ANIMATION_MOVE_REPEAT,
                            ReferenceFileFunc.IMAGE_ANIMATION_MOVE_DEVICETYPES,
                            ReferenceFileFunc.IMAGE_ANIMATION_MOVE_DIRECTTYPE,
                            ReferenceFileFunc.IMAGE_ANIMATION_MOVE_MAXCOUNT,

                            ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_GROUP,
                            ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_USEED,
                            ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_SPEED,
                            ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_REPEAT,
                            ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_DEVICETYPES,
                            ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_DIRECTTYPE,
                            ReferenceFileFunc.IMAGE_ANIMATION_ROTATE_MAXCOUNT
                            );

                        // Reads the panel's "screen" tag as ScreenData (null if the tag is not
                        // one) and uses the shape's render size alongside DrawData.Animation.
                        Item.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel,DrawDataEx.ShapeExRenderSize,DrawData);
                        Menu5.Child = Item;
                    }
                }
            };

            //Tab Control Load
            TabTreeItems.Load(Lists, PROJECTDEFINE.ShapeTab_BASE);
            // Applies each tab's reference entry to its tab through its PROJECTDEFINE position.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.IMAGE_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.IMAGE_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.IMAGE_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.IMAGE_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.IMAGE_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);

            //X,Y
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.IMAGE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.IMAGE_GROUP_EXPANDER));


            // Screen size that the position and size are limited to, swapped when the screen is
            // vertical. For example, an 800x480 target in Vertical mode gives displayW 480 and
            // displayH 800.
            int displayW = 0;
            int displayH = 0;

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

            // Points[0] is read as the top-left corner and Points[1] as the bottom-right. For
            // (100,50) and (300,150), the fields show X 100, Y 50, width 200 and height 100. With
            // fewer than two points, the fields are left unset.
            if (DrawDataEx.Points.Count >= 2)
            {
                System.Windows.Point p = DrawDataEx.Points[0];
                System.Windows.Point p1 = DrawDataEx.Points[1];

                // X and Y are passed with the display limits for their axes.
                this.TabTreeItems.SetPointX(p.X.ToString(), displayW);
                this.TabTreeItems.SetPointY(p.Y.ToString(), displayH);
                this.TabTreeItems.SetWidth((p1.X.ToInteger() - p.X.ToInteger()).ToString());
                this.TabTreeItems.SetHeight((p1.Y.ToInteger() - p.Y.ToInteger()).ToString());
            }

            //Button
            List<NameValue> btn_source = new List<NameValue>();
            btn_source.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인"), 0 ));
            btn_source.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소"), 1));
            btn_source.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(btn_source);
            // Button indexes follow the order of btn_source: 0 OK, 1 Cancel, 2 Help.
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)      //확인
                {
                    // Reads the values typed by the user, which are then kept inside the display.
                    double X = TabTreeItems.GetPointX();
                    double Y = TabTreeItems.GetPointY();
                    double W = TabTreeItems.GetWidth();
                    double H = TabTreeItems.GetHeight();

                    // Each value is first capped at the display size.
                    if (W > displayW) { W = displayW; }
                    if (H > displayH) { H = displayH; }
                    if (X > displayW) { X = displayW; }
                    if (Y > displayH) { Y = displayH; }

                    // The right and bottom edges are then pulled back inside the display. For
                    // example, with displayW 800, X 700 and W 200, X exceeds 600 and becomes 600.
                    // With W 900, W is capped to 800 and X is set to 0.
                    if (X > displayW - W)
                    {
                        if (displayW - W < 0) X = 0;
                        else X = displayW - W;
                    }

                    if (Y > displayH - H)
                    {
                        if (displayH - H < 0) Y = 0;
                        else Y = displayH - H;
                    }



                    // Rebuilds the rectangle as a top-left point and a bottom-right point, the
                    // same convention that was read at load.
                    System.Windows.Point p = new System.Windows.Point(X, Y);
                    System.Windows.Point p1 = new System.Windows.Point(W + X, H + Y);

                    // Replacing index 0 with RemoveAt/Insert keeps the list order, so index 1
                    // still holds the old second point when it is replaced next. Any points after
                    // index 1 are left as they are.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p);                    

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p1);     
                    
                    // Applies the new corner points to the shape, anchored at the top-left and
                    // taking its isParentGroup flag into account.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.TopLeft, true);

                    // Clears the panel's selection before the dialog closes with a true result.
                    DrawPannel.SelectAllNone(true);
                    base.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)  //취소
                {
                    // Undoes every editor change made since DrawLoad took the snapshot.
                    DrawData.SaveTempRestore();
                    base.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2) Main.LoadDirectHelp("13.Image", MainWindow.HelpTypes.Shape);
            };
            
            //미리보기
            DrawDataExPreview = new DrawImageEx();
            // Preview canvas setup. ClipToBounds keeps the drawing inside the canvas, and the
            // LowPaint handler does the actual rendering.
            IMGPreview.Margin = new Thickness(3f);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            // Hands the preview canvas to the tab tree to display in set mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.MODE_SET, IMGPreview, null);
        }

        /// <summary>
        /// Created when the window is constructed, so the editors' refresh callbacks and the Loaded
        /// handler can use it.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset of the preview drawing, split evenly between the two sides. A 200x150 canvas
        /// draws into Rect(5,5,190,140).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// Renders the live DrawData, with every unconfirmed edit, through a separate DrawImageEx
        /// so the preview never touches the real shape. ActualWidth and ActualHeight make the
        /// drawing follow the canvas size.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Assigned in the Loaded handler before LowPaint is subscribed, so it is set whenever the
        /// handler runs.
        /// </summary>
        DrawImageEx DrawDataExPreview;

        /// <summary>
        /// Restores the snapshot whenever the window closes with DialogResult false, which covers
        /// closes made without the Cancel button. A null DialogResult does not equal false, so it
        /// leaves the edits in place.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
