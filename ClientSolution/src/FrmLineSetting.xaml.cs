/*
 * Edits a line shape's drawing settings in place and lets the user keep or roll back the changes.
 * DrawLoad hands in the drawing panel, the shape and its reference-file settings, and takes a
 * snapshot of the line data. The Loaded handler then builds five tabs, the point fields, the
 * OK/Cancel/Help buttons and a preview canvas. Selecting a tab builds that tab's editor once and
 * gives it the matching part of DrawData. Each editor's change event repaints the preview, which
 * draws from DrawData. OK closes and keeps the edits; Cancel restores the snapshot before closing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using DevExpress.Xpf;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class FrmLineSetting : CustomWindows 
    {
        /// <summary>
        /// Passed to FormInit and used for the help request; the cast throws if ClientMain holds
        /// some other type when the field initializer runs.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Shape given to DrawLoad; its Points are read when the window loads, and its
        /// ShapeExRenderSize when the animation tab is built.
        /// </summary>
        private DrawLineEx DrawDataEx;
        private MainDraw DrawPannel;
        /// <summary>
        /// Project taken from the panel's "project" tag; it supplies the target resolution and the
        /// screen direction, and it is passed to every editor.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Line data being edited. It starts as a blank DrawLine and DrawLoad replaces it with the
        /// shape's own DrawData, so the editors and the preview all work on the shape's object.
        /// </summary>
        public DrawLine DrawData = new DrawLine();
        /// <summary>
        /// Reference-file settings; every tab and editor looks up its entries here by
        /// ReferenceFileFunc keys.
        /// </summary>
        private SortedList<String, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// The menu panel currently shown; every tab switch passes it by ref to
        /// UIControlFunc.IsShowUserControl, so the helper can replace it.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Renderer used only for the preview; it is created in the Loaded handler and paints
        /// DrawData rather than data of its own.
        /// </summary>
        DrawLineEx DrawDataExPreview;

        /// <summary>
        /// Sets the localized captions for the default and expander groups, then opens the window
        /// with the localized line title, an 800 by 740 size and MainWindow. The shape data arrives
        /// later through DrawLoad.
        /// </summary>
        public FrmLineSetting()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038" , "기본" );
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614" , "확장" );
            FormInit(Module.GetAppResource("__SYS_0042" , "직선" ), new Size(800, 740), Main);
            
        }

        /// <summary>
        /// Must run before the window loads, because the Loaded handler reads every field set here.
        /// When m_DrawData is null, DrawData keeps the blank DrawLine. SaveTempData runs only after
        /// DrawData points at its final object, so the later SaveTempRestore calls act on that same
        /// object.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawLineEx m_DrawData = null, System.Collections.Generic.SortedList<String, ReferenceStruct> m_DrawDataRefs = null)
        {


            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // A direct cast rather than "as", so a tag of another type fails here instead of
            // later.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;
            DrawData.SaveTempData();

            // Tabs, buttons and preview are built on Loaded, after the visual tree exists, rather
            // than here.
            this.Loaded += FrmLineSetting_Loaded;
        }

        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Five tabs in display order; only the base item passes true for its fourth argument,
            // and the base tab is also the one Load starts on. The animation item has no second
            // icon.
            List<TabTreeItem> items = new List<TabTreeItem>();
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, Module.GetAppResource("__SYS_0038" , "기본" ), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, Module.GetAppResource("__SYS_1048" , "배경" ), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, Module.GetAppResource("__SYS_0600" , "문자" ), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, Module.GetAppResource("__SYS_0604" , "공통효과" ), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, Module.GetAppResource("__SYS_0686" , "애니메이션" ), "SET_TAB_Animation.png", false, ""));
            // Assigned before Load, so the handler is already in place for any selection Load
            // makes.
            TabTreeItems.TabItemSelectEvent = TabSelectItem;

            TabTreeItems.Load(items, PROJECTDEFINE.ShapeTab_BASE);
            // Each tab gets the reference entry stored under its own LINE_TAB_* key; the default
            // and expander groups get theirs below.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.LINE_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.LINE_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.LINE_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.LINE_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.LINE_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);

            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.LINE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.LINE_GROUP_EXPANDER));
            // ScreenDirect:인터페이스스크린의 가로,세로방향이 적용된 값!
            //              스크린의 가로,세로는 Pdata가 아닌 게이트의 해상도정보를 적용
            Int32 gateWidth = 0;
            Int32 gateHeight = 0;

            // A 90-degree screen direction swaps the target resolution: an 800 x 480 target gives
            // gateWidth 480 and gateHeight 800. Any other direction keeps width and height as they
            // are.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect._90)
            {
                gateWidth = Pdata.TargetMachine.ResolutionsHeight;
                gateHeight = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                gateWidth = Pdata.TargetMachine.ResolutionsWidth;
                gateHeight = Pdata.TargetMachine.ResolutionsHeight;
            }
            // 기본탭
            if (DrawDataEx.Points.Count >= 2)
            {
                // The first point becomes the shown X/Y, passed with the gate width and height.
                // With two or more points the X/Y fields are disabled and the width and height
                // fields hidden. With fewer points none of this runs and the fields keep their
                // defaults.
                System.Windows.Point pos = DrawDataEx.Points[0];
                TabTreeItems.SetPointX(pos.X.ToString(), gateWidth);
                TabTreeItems.SetPointY(pos.Y.ToString(), gateHeight);

                TabTreeItems.SetPointXdisable();
                TabTreeItems.SetPointYdisable();
                TabTreeItems.SetWidthInvisible();
                TabTreeItems.SetHeightInvisible();
            }

            // The number stored with each button is the index ButtonAction receives: 0 for OK, 1
            // for Cancel, 2 for Help.
            List<NameValue> buttonItens = new List<NameValue>();
            buttonItens.Add(new NameValue(Module.GetAppResource("__SYS_0097" , "확인" ), 0));
            buttonItens.Add(new NameValue(Module.GetAppResource("__SYS_0098" , "취소" ), 1));
            buttonItens.Add(new NameValue(Module.GetAppResource("__SYS_0389" , "도움말" ), 2));
            Buttons.Load(buttonItens);
            Buttons.ButtonClickEvent = ButtonAction;



            // Created blank; it only renders, and the data it draws comes from DrawData in
            // IMGPreview_LowPaint.
            DrawDataExPreview = new DrawLineEx( );

          
            // The canvas clips to its bounds so nothing paints outside it; all drawing happens in
            // the LowPaint handler.
            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            this.IMGPreview.ClipToBounds = true;
            // Hands the canvas to the tab tree in ONLYDRAG mode, with no third argument.
            TabTreeItems.Preview(  WindowsTabTreeview.PreviewMode.ONLYDRAG, IMGPreview, null);
        }


        /// <summary>
        /// Created with the window, so it already exists when the Loaded handler wires it up.
        /// </summary>
        sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();
        /// <summary>
        /// Total inset, split evenly on each side of the preview.
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Draws DrawData into the canvas minus PreviewMargin: on a 200 x 100 canvas the rect is x
        /// 5, y 5, width 190, height 90. It reads DrawData on every paint, so IMGPreview.Refresh is
        /// enough to show any edit.
        /// </summary>
        void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
           DrawDataExPreview.OnRenderDrawingPreview(  IMGPreview,  DrawData, Pdata,  e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }


        /// <summary>
        /// DialogResult is a nullable bool, so the restore runs only for an explicit false; true or
        /// null keeps the edits.
        /// </summary>
        void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }

        
        }
        /// <summary>
        /// 클릭이벤트(탭선택)
        /// </summary>
        /// <param name="pos"></param>
        void TabSelectItem(Int32 pos)
        {
            // Every branch first shows its own Menu host, builds its editor only while Child is
            // still null, and returns. Later visits reuse the editor as it stands, with its edits.
            // An index that matches no tab does nothing.
            if (pos == PROJECTDEFINE.ShapeTab_BASE)
            {

                UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);

                if (Menu1.Child == null)
                {
                    // The line shape editor sits above the point shape editor in one vertical
                    // panel.
                    StackPanel sp = new StackPanel();
                    UIControlFunc.UserControlSET(sp, double.NaN, double.NaN);
                    sp.Orientation = Orientation.Vertical;
                    UserLineSetting userLine1 = new UserLineSetting();
                    userLine1.GroupBoxTitle = Module.GetAppResource("__SYS_1934" , "선 모양" );

                    // Null in the use-line slot: unlike the frame editor on the background tab,
                    // this line editor gets no use-line entry.
                    RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, userLine1,
                        ReferenceFileFunc.LINE_BASE_LINE_GROUPBOX, null,
                        ReferenceFileFunc.LINE_BASE_LINE_COLOR,
                        ReferenceFileFunc.LINE_BASE_LINE_THICKNESS,
                        ReferenceFileFunc.LINE_BASE_LINE_DASH,
                        ReferenceFileFunc.LINE_BASE_LINE_LINESTYLE,
                        ReferenceFileFunc.LINE_BASE_LINE_BLINK_GROUPBOX,
                        ReferenceFileFunc.LINE_BASE_LINE_BLINK_USEED,
                        ReferenceFileFunc.LINE_BASE_LINE_BLINK_SPEED);


                    // The editor gets GraphicLayer.FigureLine; its change event only refreshes the
                    // preview, which then paints DrawData with the new values.
                    userLine1.SETLineList(DrawData.GraphicLayer.FigureLine, Pdata);

                    userLine1.EventPropertyChanged = (item) =>
                      {
                          IMGPreview.Refresh();
                      };



                    sp.Children.Add(userLine1);

                    UserPointSetting userPoint = new UserPointSetting();
                    userPoint.HeaderName =  Module.GetAppResource("__SYS_1939" , "점 모양" );
                    userPoint.Margin = new Thickness( 0,24,0,0);

                    // Start and end colour and shape keys for the point editor, which is then
                    // loaded from GraphicLayer.PointShape.
                    RefControlSetting.PointSetting(DrawDataRefs, Pdata.TargetMachine, userPoint,
                      ReferenceFileFunc.LINE_BASE_POINT_GROUPBOX,
                      ReferenceFileFunc.LINE_BASE_POINT_STARTCOLOR,
                      ReferenceFileFunc.LINE_BASE_POINT_STARTSHAPE,
                      ReferenceFileFunc.LINE_BASE_POINT_ENDCOLOR,
                      ReferenceFileFunc.LINE_BASE_POINT_ENDSHAPE);
                    userPoint.Load(DrawData.GraphicLayer.PointShape, Pdata);

                    userPoint.EventPropertyChanged = (item) =>
                    {
                        IMGPreview.Refresh();
                    };

                    sp.Children.Add(userPoint);
                    Menu1.Child = sp;

                }
                return;
            }


            if (pos == PROJECTDEFINE.ShapeTab_BACK)
            {
                UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Visible);
                if (Menu2.Child == null)
                {

                    StackPanel sp = new StackPanel();
                    UIControlFunc.UserControlSET(sp, double.NaN, double.NaN);
                    sp.Orientation = Orientation.Vertical;
                    UserLineSetting userLine1 = new UserLineSetting();

                    // The frame editor passes the USELINE key and sets IsUseLineShow, unlike the
                    // base tab's line editor. It edits GraphicLayer.OutLine.
                    RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, userLine1,
                        ReferenceFileFunc.LINE_BACK_FREAME_GROUPBOX,
                        ReferenceFileFunc.LINE_BACK_FREAME_USELINE,
                        ReferenceFileFunc.LINE_BACK_FREAME_COLOR,
                        ReferenceFileFunc.LINE_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.LINE_BACK_FREAME_DASH,
                        ReferenceFileFunc.LINE_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.LINE_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.LINE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.LINE_BACK_FREAME_BLINK_SPEED);
                    userLine1.GroupBoxTitle = Module.GetAppResource("__SYS_1935" , "프레임" );
                    userLine1.Margin = new Thickness(0, 0, 0, 5);
                    userLine1.IsUseLineShow = true;
                    userLine1.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);

                    userLine1.EventPropertyChanged = (item) =>
                      {
                          IMGPreview.Refresh();
                      };
                   

                    sp.Children.Add(userLine1);


                    UserFillPatternSetting userFillPattern = new UserFillPatternSetting();
                    userFillPattern.Margin = new Thickness(0, 0, 0, 5);
                    // Fill editor for GraphicLayer.Background; three slots in its key list are
                    // passed as null, so those options get no reference entry.
                    RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, userFillPattern,
                        ReferenceFileFunc.LINE_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.LINE_BACK_FILL_TYPE,
                        ReferenceFileFunc.LINE_BACK_FILL_SOLIDFILL,
                        ReferenceFileFunc.LINE_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.LINE_BACK_FILL_PATTERN,
                        ReferenceFileFunc.LINE_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.LINE_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.LINE_BACK_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.LINE_BACK_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.LINE_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.LINE_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.LINE_BACK_FILL_IMAGE_PROJECTFIND,
                        ReferenceFileFunc.LINE_BACK_FILL_IMAGE_FIND,
                        ReferenceFileFunc.LINE_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.LINE_BACK_FILL_VECTOR_FIND,
                        ReferenceFileFunc.LINE_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.LINE_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.LINE_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.LINE_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.LINE_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.LINE_BACK_FILL_PART_FIND,
                        null, null, null,
                        ReferenceFileFunc.LINE_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.LINE_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.LINE_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.LINE_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.LINE_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.LINE_BACK_FILL_BLINK_SPEED);
                    userFillPattern.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                    userFillPattern.EventPropertyChanged = (item) =>
                    {
                        IMGPreview.Refresh();
                    };

                    sp.Children.Add(userFillPattern);
                    Menu2.Child = sp;

                }
                return;
            }

            if (pos == PROJECTDEFINE.ShapeTab_CHAR)
            {
                UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Visible);
                if (Menu3.Child == null)
                {
                    UserCharSetting ushape = new UserCharSetting();
                    UIControlFunc.UserControlSET(ushape, double.NaN, double.NaN);
                    // Keys for both the vector and the bitmap font settings, plus blink.
                    RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, ushape,
                        ReferenceFileFunc.LINE_CHAR_BASE_USEED,
                        ReferenceFileFunc.LINE_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_DATATYPE,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.LINE_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_DATATYPE,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.LINE_CHAR_BASE_BLINK_GROUPBOX,
                        ReferenceFileFunc.LINE_CHAR_BASE_BLINK_USEED,
                        ReferenceFileFunc.LINE_CHAR_BASE_BLINK_SPEED);

                    // The text editor for GraphicLayer.Char is limited to the 문자 and 이미지 data
                    // types, with an empty string as its last argument.
                    ushape.SETCharList(Pdata, DrawData.GraphicLayer.Char, new System.Collections.Generic.List<CharDataType>() { CharDataType.문자, CharDataType.이미지 }, "");

                    ushape.EventPropertyChanged = (edata) =>
                    {
                        IMGPreview.Refresh();
                    };


                    Menu3.Child = ushape;
                }
                return;
            }
            if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
            {
                UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Visible);
                if (Menu4.Child == null)
                {
                    UserCommEffectSet usercomm = new UserCommEffectSet();
                    UIControlFunc.UserControlSET(usercomm, double.NaN, double.NaN);

                    // Shadow and blink keys for the common-effects editor, which edits
                    // GraphicLayer.FigureEffects.
                    RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, usercomm,
                        ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_USED,
                        ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_GROUPBOX,
                        ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_COLOR,
                        ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_DISTANCE,
                        ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_DIRECT,
                        ReferenceFileFunc.LINE_COMMEFFECT_BLINK_GROUPBOX,
                        ReferenceFileFunc.LINE_COMMEFFECT_BLINK_USEED,
                        ReferenceFileFunc.LINE_COMMEFFECT_BLINK_SPEED);

                    usercomm.Load(DrawData.GraphicLayer.FigureEffects, Pdata);

                    usercomm.EventPropertyChanged = (edata) =>
                      {
                          IMGPreview.Refresh();
                      };
                    Menu4.Child = usercomm;
                }
                return;
            }
            if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
            {
                UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Visible);
                if (Menu5.Child == null)
                {
                    UserAnimationLayerSetting useranim = new UserAnimationLayerSetting();
                    UIControlFunc.UserControlSET(useranim, double.NaN, double.NaN);

                    // Move and rotate keys, each group with use, speed, repeat, device types,
                    // direction type and max count.
                    RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, useranim,
                        ReferenceFileFunc.LINE_ANIMATION_MOVE_GROUP,
                          ReferenceFileFunc.LINE_ANIMATION_MOVE_USEED,
                        ReferenceFileFunc.LINE_ANIMATION_MOVE_SPEED,
                        ReferenceFileFunc.LINE_ANIMATION_MOVE_REPEAT,
                        ReferenceFileFunc.LINE_ANIMATION_MOVE_DEVICETYPES,
                          ReferenceFileFunc.LINE_ANIMATION_MOVE_DIRECTTYPE,
                                 ReferenceFileFunc.LINE_ANIMATION_MOVE_MAXCOUNT,
                        ReferenceFileFunc.LINE_ANIMATION_ROTATE_GROUP,
                        ReferenceFileFunc.LINE_ANIMATION_ROTATE_USEED,
                        ReferenceFileFunc.LINE_ANIMATION_ROTATE_SPEED,
                        ReferenceFileFunc.LINE_ANIMATION_ROTATE_REPEAT,
                        ReferenceFileFunc.LINE_ANIMATION_ROTATE_DEVICETYPES,
                          ReferenceFileFunc.LINE_ANIMATION_ROTATE_DIRECTTYPE,
                           ReferenceFileFunc.LINE_ANIMATION_ROTATE_MAXCOUNT
                                );
                    // Unlike the other editors, this one also gets the screen from the panel's
                    // "screen" tag (null if that tag is not a ScreenData), the panel, the shape's
                    // render size and the whole DrawData. Its EventPropertyChanged is not wired
                    // here, so animation edits do not repaint the preview.
                    useranim.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
                    UIControlFunc.UserControlSET(useranim, double.NaN, double.NaN);
                    Menu5.Child = useranim;

                }
                return;
            }


        }

        /// <summary>
        /// Each of these handlers only repaints the preview and ignores its argument, since the
        /// preview rereads DrawData.
        /// </summary>
        void uLine_EventPropertyChanged(List<LineSetting> item)
        {
            IMGPreview.Refresh();

        }

        void uPoint_EventPropertyChanged(List<PointSetting> item)
        {
            IMGPreview.Refresh();

        }

        void uLine_EventPropertyChanged1(List<LineSetting> item)
        {
            IMGPreview.Refresh();

        }

        void uFill_EventPropertyChanged(List<FillSetting> item)
        {
            IMGPreview.Refresh();

        }



        void ushape_EventPropertyChanged(int edata)
        {
            IMGPreview.Refresh();
        }

        void usercomm_EventPropertyChanged(CommonEffect edata)
        {
            IMGPreview.Refresh();
        }

        /// <summary>
        /// 버튼클릭
        /// </summary>
        /// <param name="btnindex"></param>
        private void ButtonAction(Int32 btnindex)
        {
            // OK: the edits are already in DrawData, so only the result is set before closing.
            if (btnindex == 0)
            {
                DialogResult = true;
                Close();
                return;
            }


            if (btnindex == 1)
            {

                // Cancel: the snapshot taken in DrawLoad is restored before closing, so the shape
                // gets back its earlier settings.
                DrawData.SaveTempRestore();
                DialogResult = false;
                Close();
                return;
            }
            if (btnindex == 2)
            {
                // Help opens the line topic and leaves the dialog open; any other index does
                // nothing.
                Main.LoadDirectHelp("1.Line", MainWindow.HelpTypes.Shape);
            }
        }






    }
}
