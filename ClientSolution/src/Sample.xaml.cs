/*
 * Shows a DevExpress dialog for editing a line figure's drawing settings. DrawLoad must run first:
 * it stores the drawing panel, takes the DrawLine to edit from the optional DrawLineEx, fills in
 * default settings, calls SaveTempData and rewrites the point list from the shape's points. It
 * also subscribes the Loaded handler, which builds eight tabs; each tab creates its settings
 * control once, on first selection, bound to the shared DrawData and the panel's project. OK
 * closes with true, Cancel calls SaveTempRestore and closes with false, and Reset calls
 * SaveTempRestore then SaveTempData and leaves the window open.
 */
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.MarkupExtensions;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// Sample.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Sample : DXWindow
    {
        /// <summary>
        /// Public, so the caller can read the edited settings after the dialog closes; it is
        /// replaced in DrawLoad when a shape is passed in.
        /// </summary>
        public DrawLine DrawData = new DrawLine();

        private DrawLineEx PreviewShapex = new DrawLineEx();
        /// <summary>
        /// Stays null until DrawLoad runs, and the Loaded handler reads its "project" tag, so
        /// DrawLoad has to be called before the window is shown.
        /// </summary>
        private MainDraw DrawPannel = null;
        public Sample()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 도형정보
        /// </summary>
        /// <param name="m_DrawPannel">도화 패널정보</param>
        /// <param name="m_DrawData">도형그리기</param>
        public void DrawLoad(MainDraw m_DrawPannel, DrawLineEx m_DrawData = null )
        {
            DrawPannel = m_DrawPannel;
            // With a shape, its DrawData object is edited in place; without one, the field's own
            // instance is kept.
            if(m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Covers a shape whose DrawData is null, so every later step can assume a non-null
            // DrawData.
            if (DrawData == null) DrawData = new DrawLine();
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            if (DrawData.Animation == null) DrawData.Animation = new AnimaionLayer();
            // An empty line list becomes a one-entry list whose first line is switched on, so the
            // line tab always has a line to edit.
            if (DrawData.GraphicLayer.FigureLine.Count == 0)
            {
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>() { new LineSetting() };
                if (DrawData.GraphicLayer.FigureLine.Count > 0)  DrawData.GraphicLayer.FigureLine[0].LineUse = true ;
            }

            // Effects are created together with their Blink and Shadow parts, because the line tab
            // passes FigureEffects straight to its effect control.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                DrawData.GraphicLayer.FigureEffects.Blink = new BlinkSetting();
                DrawData.GraphicLayer.FigureEffects.Shadow = new ShadowSetting();
            }
            if (DrawData.GraphicLayer.PointShape.Count == 0)
            {
                DrawData.GraphicLayer.PointShape = new HwCommList<PointSetting>();
                for(int i=0;i < DrawData.GraphicLayer.PointShape.Count;i++)
                    DrawData.GraphicLayer.PointShape[i] = new PointSetting();

            }
            // Background and FigureFill get one default fill, and each fill gets a PatternSetting
            // when its Pattern is null, before the fill control loads them.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                for (int i = 0; i < DrawData.GraphicLayer.Background.Count; i++)
                {
                    if (DrawData.GraphicLayer.Background[i].Pattern==null)
                        DrawData.GraphicLayer.Background[i].Pattern = new PatternSetting();

                }
            }
            if (DrawData.GraphicLayer.Char.Count == 0) DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { new CharSetting() };
            if (DrawData.GraphicLayer.OutLine.Count == 0) DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
            if (DrawData.GraphicLayer.FigureFill.Count == 0)
            {
                DrawData.GraphicLayer.FigureFill = new HwCommList<FillSetting>() { new FillSetting() };
                for (int i = 0; i < DrawData.GraphicLayer.FigureFill.Count; i++)
                {
                    if (DrawData.GraphicLayer.FigureFill[i].Pattern == null)
                        DrawData.GraphicLayer.FigureFill[i].Pattern = new PatternSetting();

                }
            }

            // Runs after the defaults are added but before the points are rewritten; the Cancel
            // and Reset handlers later call SaveTempRestore on this same object.
            DrawData.SaveTempData();

            if (m_DrawData != null)
            { 
               // The point list is flat, with three numbers per point: X, Y and 0. For example,
               // points (1,2) and (3,4) become [1,2,0,3,4,0].
               DrawData.GraphicLayer.Point.Clear();
               foreach (Point p in m_DrawData.Points)
               {
                    DrawData.GraphicLayer.Point.Add(p.X);
                    DrawData.GraphicLayer.Point.Add(p.Y);
                    DrawData.GraphicLayer.Point.Add(0);
               } 
            }
            // The handler is subscribed here, not in the constructor, so the tabs are built only
            // after DrawPannel and DrawData are set.
            Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Every hosted control gets the same placement: 10 units from the top and left, aligned to
        /// the top-left corner.
        /// </summary>
        private void UserControlSET(FrameworkElement ur)
        {
            ur.Margin = new Thickness(10, 10, 0, 0);
            ur.VerticalAlignment = VerticalAlignment.Top; ur.HorizontalAlignment = HorizontalAlignment.Left;
        }
        /// <summary>
        /// Load후 탭 설정을 로드해서..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Local variable captured by the tab lambda, so one variable is shared across all tab
            // selections and passed by ref to IsShowUserControl each time.
            FrameworkElement ur = null;
            List<WindowTabInfo> TabInfo = new List<WindowTabInfo>();
            // The first argument of each tab, 1 to 8, is the number the selection lambda below
            // checks. Only the first tab passes the extra true argument.
            TabInfo.Add(new WindowTabInfo(1, Module.GetAppResource("__SYS_1930", "점설정", "", "", ""), IMGME.GetBitmapImage("SET_IMG_POINT.png"), true));
            TabInfo.Add(new WindowTabInfo(2, Module.GetAppResource("__SYS_1931", "선설정", "", "", ""), IMGME.GetBitmapImage("SET_IMG_LINE.png")));
            TabInfo.Add(new WindowTabInfo(3, Module.GetAppResource("__SYS_1046", "채우기", "", "", ""), IMGME.GetBitmapImage("SET_IMG_FILL.png")));
            TabInfo.Add(new WindowTabInfo(4, Module.GetAppResource("__SYS_1932", "외각선", "", "", ""), IMGME.GetBitmapImage("SET_IMG_OUTLINE.png")));
            TabInfo.Add(new WindowTabInfo(5, Module.GetAppResource("__SYS_1933", "마스크", "", "", ""), IMGME.GetBitmapImage("SET_IMG_MASK.png")));
            TabInfo.Add(new WindowTabInfo(6, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), IMGME.GetBitmapImage("SET_IMG_CHAR.png")));
            TabInfo.Add(new WindowTabInfo(7, Module.GetAppResource("__SYS_0686", "애니메이션", "", "", ""), IMGME.GetBitmapImage("SET_IMG_Animation.png")));
            TabInfo.Add(new WindowTabInfo(8, Module.GetAppResource("__SYS_0384", "공통설정", "", "", ""), IMGME.GetBitmapImage("SET_IMG_Common.png")));

            // Read once and cast to ProjectData; every settings control below gets this same
            // instance.
            ProjectData Project =  (ProjectData)DrawPannel.GetTag("project");
            WinTab.TabItemSelectEvent = p =>
            {
                if (p == 1)
                {
                    UIControlFunc.IsShowUserControl(grpoint, ref ur, Visibility.Hidden);
                    // Each tab's control is created only on first selection. Later visits keep the
                    // existing child, so edits made there are not reloaded.
                    if (grpoint.Child == null)
                    {
                        var pcontrol = new UserPointSetting();
                        UserControlSET(pcontrol);
                        grpoint.Child = pcontrol;
                        pcontrol.Load(DrawData.GraphicLayer.PointShape, Project);
                    }                  
                }
                else if (p == 2)
                {
                    UIControlFunc.IsShowUserControl(grline, ref ur, Visibility.Hidden);
                    if (grline.Child == null)
                    {
                        StackPanel sp = new StackPanel();


                        UserLineSetting lcontrol = new UserLineSetting();
                        lcontrol.SETLineList(DrawData.GraphicLayer.FigureLine, Project); //선목록
                        // The callback writes the control's list back into DrawData, so a list the
                        // control replaces still ends up in the saved settings.
                        lcontrol.EventPropertyChanged = e => DrawData.GraphicLayer.FigureLine = e;
                        

                        UserCommEffectSet effect = new UserCommEffectSet();
                        effect.Load(DrawData.GraphicLayer.FigureEffects,Project);
                        effect.EventPropertyChanged = e => DrawData.GraphicLayer.FigureEffects = e;

                        // The line and effect controls are stacked in one panel, and only that
                        // panel gets the shared placement.
                        UserControlSET(sp);
                        sp.Children.Add(lcontrol);
                        sp.Children.Add(effect);
                        grline.Child = sp;
                    }
                }
                else if (p == 3)
                {
                    UIControlFunc.IsShowUserControl(grfill, ref ur, Visibility.Hidden);
                    if (grfill.Child == null)
                    {
                        var pcontrol = new UserFillPatternSetting();
                        UserControlSET(pcontrol);
                        grfill.Child = pcontrol;
                        pcontrol.LoadArray(Project, DrawData.GraphicLayer.Background);
                        // The callback's value is cast to HwCommList<FillSetting> before it is
                        // stored as Background.
                        pcontrol.EventPropertyChanged = e => DrawData.GraphicLayer.Background = (HwCommList<FillSetting>)e;
                    }
                }
                else if (p == 4)
                {
                    UIControlFunc.IsShowUserControl(groutline, ref ur, Visibility.Hidden);
                    if (groutline.Child == null)
                    {
                        var pcontrol = new UserLineSetting();
                        // This tab reuses the line control for the outline list and also sets
                        // IsUseLineShow and a title text on it.
                        pcontrol.IsUseLineShow = true;
                        pcontrol.IsUseCharTitle = Module.GetAppResource("__SYS_1910", "외각선사용", "", "", "");
                        UserControlSET(pcontrol);
                        groutline.Child = pcontrol;
                        pcontrol.SETLineList(DrawData.GraphicLayer.OutLine, Project);
                        pcontrol.EventPropertyChanged = e => DrawData.GraphicLayer.OutLine = e;
                    }
                }
                else if (p == 5)
                {
               
                }
                else if (p == 6)
                {
                    UIControlFunc.IsShowUserControl(grchar, ref ur, Visibility.Hidden);
                    if (grchar.Child == null)
                    {
                        var pcontrol = new UserCharSetting();
                        UserControlSET(pcontrol);
                        grchar.Child = pcontrol;
                        // This control is given the Char list and the project, and no change
                        // callback is attached to it.
                        pcontrol.SETCharList(Project,DrawData.GraphicLayer.Char);
                    }
                }
                else if (p == 7)
                {
                    UIControlFunc.IsShowUserControl(grani, ref ur, Visibility.Hidden);
                    if (grani.Child == null)
                    {
                        var pcontrol = new UserAnimationLayerSetting();
                        // The width is set before UserControlSET, which only changes margin and
                        // alignment.
                        pcontrol.Width = 580;
                        UserControlSET(pcontrol);
                        grani.Child = pcontrol;
                    }
                }
                else if (p == 8)
                {

                }


            };
            // Loads the tabs and registers the selection lambda set above, so it must come after
            // TabItemSelectEvent is assigned.
            WinTab.Load(TabInfo, 9, 50, 36);
        }
        /// <summary>
        /// 확인버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Changes are already in DrawData because the controls edit it directly, so OK only
            // returns true to the ShowDialog caller.
            DialogResult = true;
            Close();
        }
        /// <summary>
        /// 취소버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // SaveTempRestore runs before DialogResult is set to false, so the caller sees
            // DrawData as SaveTempRestore leaves it.
            DrawData.SaveTempRestore();
            DialogResult = false;
            Close();
        }
        /// <summary>
        /// 저장된 설정정보로 돌리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {
            DrawData.SaveTempRestore();
            DrawData.SaveTempData();
        }

       
    }
}
