/*
 * Settings dialog for a half-ellipse ruler shape, where edits apply directly to the shape's
 * DrawData and are rolled back on cancel. DrawLoad must run before the window loads: it stores the
 * drawing panel, shape wrapper and reference map, adopts the wrapper's DrawData, snapshots it with
 * SaveTempData, and subscribes the Loaded handler. That handler builds five tabs whose editors are
 * created lazily on first selection and fills the position and size fields from the wrapper's
 * first two points. OK clamps those values to the target screen and writes them back as new
 * points, Cancel restores the snapshot, and LowPaint redraws DrawData in the preview canvas.
 */
namespace ClientSolution {
    using LibrarySolution;

    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Shapes;
    using System.Collections;
    using Microsoft.Win32;
    using sydetro;
    using System.Windows.Controls.Primitives;
    using System.Windows.Threading;
 using sydetro.Wpf.Graph;

    public partial class FrmEllipseHalfRulerSetting : LibrarySolution.CustomWindows {

        /// <summary>
        /// Shape wrapper supplied by DrawLoad; the Loaded handler, the animation tab and the OK
        /// button read its Points and ShapeExRenderSize without a null check, so DrawLoad must be
        /// given a non-null wrapper.
        /// </summary>
        private DrawEllipseHalfRulerEx DrawDataEx = null;

        private GraphicDrawingPannelLibrary.MainDraw DrawPannel = null;
        /// <summary>
        /// Replaced in DrawLoad by the wrapper's own DrawData, so every editor bound to it changes
        /// the shape itself; SaveTempRestore is what undoes those changes.
        /// </summary>
        public DrawEllipseHalfRuler DrawData = new DrawEllipseHalfRuler();

        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        private LibrarySolution.ProjectData Pdata = null;

        /// <summary>
        /// Shared by all five tab branches, each passing it by reference to IsShowUserControl
        /// together with that tab's host.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Reference map passed to every RefControlSetting call and to the GetRefInfo lookups,
        /// keyed by the ReferenceFileFunc HALFELLIPSERULER constants.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// Preview canvas; the first four editors call Refresh on it after each property change,
        /// and its LowPaint event is handled by IMGPreview_LowPaint.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        public FrmEllipseHalfRulerSetting() {
            this.InitializeComponent();

            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장", "", "", "");

            FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0055", "반원눈금", "", "", ""), new Size(800, 740), this.Main);
        }
 /// <summary>
 /// Second wrapper, created at the end of the Loaded handler and used only to render DrawData into
 /// the preview.
 /// </summary>
 private DrawEllipseHalfRulerEx DrawDataExPreview = null;
        /// <summary>
        /// Must be called before the window is shown, because the Loaded handler subscribed here
        /// needs Pdata, DrawDataRefs and DrawDataEx; Pdata comes from the panel's "project" tag.
        /// </summary>
        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, DrawEllipseHalfRulerEx m_DrawData = null, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs = null) {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;

            Pdata = (LibrarySolution.ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // With no wrapper, the freshly constructed DrawData field stays in use.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
           
            // Snapshot taken before any editor exists, so Cancel's SaveTempRestore returns
            // DrawData to its state when the dialog opened.
            DrawData.SaveTempData();

            // Subscribed here rather than in the constructor, so the handler runs only after
            // DrawLoad has set the fields; calling DrawLoad twice would subscribe it twice.
            this.Loaded += new System.Windows.RoutedEventHandler(FrmLineSetting_Loaded);
        }
        void FrmLineSetting_Loaded(object sender, System.Windows.RoutedEventArgs ex) {

            List<TabTreeItem> tablist = new List<TabTreeItem>();


            tablist.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, sydetro.iasm.Module.GetAppResource("__SYS_1048", "배경", "", "", ""), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", ""), "SET_TAB_Animation.png", false, ""));


            // Each branch first shows its host (Menu1 to Menu5) and builds the editor only while
            // the host's Child is null, so returning to a tab reuses the editor and its state
            // instead of rebuilding it.
            TabTreeItems.TabItemSelectEvent = (pos) => {
                if (pos == PROJECTDEFINE.ShapeTab_BASE) {
                    LibrarySolution.UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);

                    if (Menu1.Child == null) {
                        var Control = new UserRullerSetting();
                        LibrarySolution.UIControlFunc.UserControlSET(Control);
                        // Binds the ruler editor's fields to their reference entries; the editor
                        // is then loaded with DrawData.RulerSetting, which it edits in place.
                        RefControlSetting.RullerSetting(DrawDataRefs, Pdata.TargetMachine, Control, null, ReferenceFileFunc.HALFELLIPSERULER_BASE_RULLERDIRECT, ReferenceFileFunc.HALFELLIPSERULER_BASE_COLOR, ReferenceFileFunc.HALFELLIPSERULER_BASE_THICKNESS, null, ReferenceFileFunc.HALFELLIPSERULER_BASE_LENGTH, ReferenceFileFunc.HALFELLIPSERULER_BASE_LARGECOUNT, ReferenceFileFunc.HALFELLIPSERULER_BASE_SMALLCOUNT, ReferenceFileFunc.HALFELLIPSERULER_BASE_USEMIDDLE);
                        Control.Load(DrawData.RulerSetting, Pdata);
                        Control.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };
                        Menu1.Child = Control;
                    }


                } else if (pos == PROJECTDEFINE.ShapeTab_BACK) {
                    LibrarySolution.UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);

                    if (Menu2.Child == null) {
                        // The background tab stacks two editors vertically: the frame outline
                        // (GraphicLayer.OutLine) and the fill (GraphicLayer.Background).
                        StackPanel panel = new StackPanel();
                        LibrarySolution.UIControlFunc.UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;


                        var Frame = new UserLineSetting();
                        Frame.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1935", "프레임", "", "", "");
                        Frame.IsUseLineShow = true;
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, Frame, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_USELINE, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_COLOR, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_THICKNESS, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_DASH, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_LINESTYLE, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_SPEED);
                        Frame.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        Frame.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };
                        panel.Children.Add(Frame);

                        var Body = new UserFillPatternSetting();
                        // Top margin of 24 separates the fill editor from the frame editor above
                        // it.
                        Body.Margin = new Thickness(0, 24, 0, 0);

                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, Body, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_TYPE, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GRADIENT, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERN, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_FIND, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_EDIT, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PART_FIND,
                            null, null, null,
                            ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_TYPE, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_SPEED);
                        Body.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        Body.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };

                        panel.Children.Add(Body);

                        Menu2.Child = panel;
                    }

                } else if (pos == PROJECTDEFINE.ShapeTab_CHAR) {
                    LibrarySolution.UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);

                    if (Menu3.Child == null) {
                        var Control = new UserCharSetting();
                        LibrarySolution.UIControlFunc.UserControlSET(Control);
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, Control, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_USEED, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_FONTTYPE, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_DATATYPE,
                         ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                         ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_MARGIN,
                         ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_MARGIN,
                         ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_SPEED);
                        // Offers only the Vector and BITMAP_IMAGE character types for
                        // GraphicLayer.Char.
                        Control.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<LibrarySolution.CharDataType>() { LibrarySolution.CharDataType.Vector, LibrarySolution.CharDataType.BITMAP_IMAGE }, new string[] { "" });  //DEFVALUE == ""
                        Control.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };
                        Menu3.Child = Control;
                    }


                } else if (pos == PROJECTDEFINE.ShapeTab_COMMOM) {
                    LibrarySolution.UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);

                    if (Menu4.Child == null) {
                        var SingleControl = new UserCommEffectSet();
                        LibrarySolution.UIControlFunc.UserControlSET(SingleControl);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, SingleControl, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_SPEED);
                        SingleControl.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        SingleControl.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };

                        SingleControl.Margin = new Thickness(10);
                        Menu4.Child = SingleControl;
                    }
                } else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION) {
                    LibrarySolution.UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);

                    if (Menu5.Child == null) {
                        var Control = new UserAnimationLayerSetting();
                        LibrarySolution.UIControlFunc.UserControlSET(Control);
                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, Control, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_GROUP, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_USEED, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_SPEED, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_MAXCOUNT,
                         ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_USEED, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_MAXCOUNT);
                        // Screen data is taken from the panel's "screen" tag with an as-cast, so
                        // it is null when the tag holds another type. No EventPropertyChanged is
                        // set on this editor, so animation edits do not refresh the preview.
                        Control.Load(Pdata, DrawPannel.GetTag("screen") as LibrarySolution.ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);

                        Menu5.Child = Control;
                    }
                }
            };

            // TabItemSelectEvent is assigned before Load, so a selection raised while loading
            // already finds the handler; ShapeTab_BASE is passed as the initial tab.
            TabTreeItems.Load(tablist, PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.HALFELLIPSERULER_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.HALFELLIPSERULER_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.HALFELLIPSERULER_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.HALFELLIPSERULER_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.HALFELLIPSERULER_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);




            // Default and expander groups get their own reference entries, separate from the
            // per-tab ones above.
            TabTreeItems.SETDefaultControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.HALFELLIPSERULER_GROUP_BASE));
            TabTreeItems.SETExpanderControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.HALFELLIPSERULER_GROUP_EXPANDER));

            int displayW = 0;
            int displayH = 0;
            //좌표
            {
                // A 90-degree screen direction swaps the axes: an 800 by 480 target gives displayW
                // 480 and displayH 800, and these bounds are also used for clamping on OK.
                if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.D90) {
                    displayW = Pdata.TargetMachine.ResolutionsHeight;
                    displayH = Pdata.TargetMachine.ResolutionsWidth;
                } else {
                    displayW = Pdata.TargetMachine.ResolutionsWidth;
                    displayH = Pdata.TargetMachine.ResolutionsHeight;
                }
                // Points[0] is treated as the top-left and Points[1] as the bottom-right corner;
                // for (100,50) and (300,150) the fields show X 100, Y 50, width 200, height 100.
                // With fewer than two points the fields are left untouched.
                if (DrawDataEx.Points.Count >= 2) {
                    var pointA = DrawDataEx.Points[0];
                    var pointB = DrawDataEx.Points[1];
                    TabTreeItems.SetPointX(pointA.X.ToString(), displayW);
                    TabTreeItems.SetPointY(pointA.Y.ToString(), displayH);
                    TabTreeItems.SetWidth((pointB.X.ToInteger() - pointA.X.ToInteger()).ToString());
                    TabTreeItems.SetHeight((pointB.Y.ToInteger() - pointA.Y.ToInteger()).ToString());
                }
            }

            // The values 0, 1 and 2 are the indices ButtonClickEvent receives for OK, Cancel and
            // Help.
            List<sydetro.Type.NameValue> btnlist = new List<sydetro.Type.NameValue>();
            btnlist.Add(new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            btnlist.Add(new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            btnlist.Add(new sydetro.Type.NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            Buttons.Load(btnlist);


            Buttons.ButtonClickEvent = (btnindex) => {
                if (btnindex == 0) {
                    var x = TabTreeItems.GetPointX();
                    var y = TabTreeItems.GetPointY();
                    var width = TabTreeItems.GetWidth();
                    var height = TabTreeItems.GetHeight();

                    // Size is clamped before position so the later checks use the final size;
                    // width 900 on an 800-wide screen becomes 800, and then x is forced to 0.
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;

                    // Pulls the origin back so the right edge stays on screen: with displayW 800,
                    // width 300 and x 600, x becomes 500 and the right edge lands on 800.
                    if (x > displayW - width) {
                        if (displayW - width < 0) x = 0; else x = displayW - width;
                    }

                    if (y > displayH - height) {
                        if (displayH - height < 0) y = 0; else y = displayH - height;
                    }


                    var point1 = new Point(x, y);
                    // Second point is the bottom-right corner, origin plus size, matching how the
                    // fields were filled from Points.
                    var point2 = new Point(width + x, height + y);
               
                    // Each point is removed and reinserted at the same index, so only the first
                    // two entries change and any later points keep their positions.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, point1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, point2);
       // Applies the new corner points to the shape through the wrapper, passing its group
       // membership and GroupTypes.Master.
       DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.Master, true);

                    DrawPannel.SelectAllNone(true);

                    // OK skips SaveTempRestore, so all edits made to DrawData through the tabs are
                    // kept.
                    this.DialogResult = true;
                    this.Close();
                } else if (btnindex == 1) {
                    // Reverts DrawData to the snapshot from DrawLoad before closing, discarding
                    // edits made through any tab.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                } else if (btnindex == 2) {
                    // 12.ToString("D2") yields "12", so the help topic requested is
                    // "12.HalfCircleRuller".
                    Main.LoadDirectHelp(12.ToString("D2") + ".HalfCircleRuller", MainWindow.HelpTypes.Shape);
                }
            };
            // Created here rather than at field initialisation, so it exists by the time the
            // preview is registered on the next lines.
            DrawDataExPreview = new DrawEllipseHalfRulerEx();
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.HalfRuler, IMGPreview, null);
        }

        /// <summary>
        /// Total inset in pixels; half of it (5) is applied on each side of the preview rectangle.
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Draws DrawData into a rectangle whose height is half its width and which is centred
        /// vertically. For ActualWidth 400 and ActualHeight 300: H = 200, WCenter = 150, top = 150
        /// + 5 - 100 = 55, giving the rectangle (5, 55, 390, 190), which spans 55 to 245 with its
        /// centre at 150.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e) {
             double W = IMGPreview.ActualWidth;
            double H = (W / 2);
 double HCenter = IMGPreview.ActualHeight;
            double WCenter = HCenter / 2;
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata,e.gr,new Rect(PreviewMargin/2,(WCenter + PreviewMargin/2-(H/2)) , W - PreviewMargin, H - PreviewMargin),true);
        }

        /// <summary>
        /// Rolls DrawData back to the snapshot when the window closes with DialogResult false;
        /// after Cancel this repeats the restore already done in the button handler.
        /// </summary>
        void CustomWindows_Closed(object sender, EventArgs e) {
            if (DialogResult == false) {
                DrawData.SaveTempRestore();

            }
        }
    }
}
