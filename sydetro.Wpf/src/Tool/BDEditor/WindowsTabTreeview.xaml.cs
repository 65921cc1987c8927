/*
 * Implements a WPF user control and several drawing helpers for a diagram editor. The control
 * lists tab items in a default group and an expander group, keeps a single selection across both
 * groups, and reports the chosen key through TabItemSelectEvent. It also hosts a single, double or
 * multi preview panel, with a position counter for the multi panel. The remaining classes are a
 * circular marker shape, a round tracker thumb that scales with zoom, an outline layer for a
 * ResizingAdorner, and a MovingAdorner. MovingAdorner draws a drag preview and dock lines, then
 * applies the final offset through MainDraw.itemMoveDot.
 */
using sydetro.Type;
using sydetro.Wpf.Extension;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// WindowsTabTreeview.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowsTabTreeview : UserControl
    {
        /// <summary>
        /// Holds every tree item built by Load from both groups, in load order. TabTreeitemVisble
        /// searches this list instead of the two groups.
        /// </summary>
        List<TreeViewWithIcons> TotalItem = new List<TreeViewWithIcons>();
        /// <summary>
        /// Receives the Key of the selected TabTreeItem from Ret_Selected. A null value means
        /// nobody is notified.
        /// </summary>
        public Action<string> TabItemSelectEvent = null;
        /// <summary>
        /// Receives CurrentCount after a multi-preview button click, or after RefreshPos resets the
        /// position to 0.
        /// </summary>
        public Action<int> PreviewPosChangeEvent = null;
        /// <summary>
        /// Upper bound of the multi-preview position. It is set only by RefreshPos.
        /// </summary>
        int TotalCounter = 0;
        /// <summary>
        /// Current multi-preview position. RefreshPosUIUpdate clamps it into 0..TotalCounter
        /// inclusive.
        /// </summary>
        int CurrentCount = 0;
        public WindowsTabTreeview()
        {
            this.InitializeComponent();
            // Group headers start from app resources and can later be replaced through DefaultName
            // and Expandername.
            gr_default.HeaderText2 = iasm.Module.GetAppResource("", "기본");
            gr_expander.HeaderText2 = iasm.Module.GetAppResource("", "확장");
        }
        /// <summary>
        /// Builds one tree item per TabTreeItem and sorts it into a group by isDefault, then picks
        /// the initial selection. The default group is searched first, then the expander group if
        /// the key is non-empty, and otherwise the first default item is selected. Finally empty
        /// groups are hidden and the shared border brush is applied.
        /// </summary>
        public void Load(List<TabTreeItem> TabItems, string DefaultSelectedKey = "")
        {
             
            foreach (TabTreeItem item in TabItems)
            {
                
                TreeViewWithIcons TVI = new TreeViewWithIcons();
                TVI.HeaderText2 = item.Text;
                TVI.Selected += Ret_Selected;
                // Tag carries the source TabTreeItem, and every lookup in this control reads Key
                // and isDefault back from it.
                TVI.Tag = item;
                TVI.Icon = item.IMG;
                if (item.isDefault)
                    gr_default.Items.Add(TVI);
                else
                    gr_expander.Items.Add(TVI);
                TotalItem.Add(TVI);
            }
            bool isSelected = false;
            // Plain string comparison against Key. An empty DefaultSelectedKey can still match an
            // item whose Key is also empty, but only in the default group.
            for (int i = 0; i < gr_default.Items.Count; i++)
            {
                TreeViewWithIcons item = (gr_default.Items[i] as TreeViewWithIcons);
                if (item == null) continue;
                TabTreeItem titem = item.Tag as TabTreeItem;
                if (titem == null) continue;
                if (titem.Key == DefaultSelectedKey)
                {
                    if (gr_default.Items.Count != 0)
                    {
                        gr_default.IsExpanded = true;
                        (gr_default.Items[i] as TreeViewWithIcons).IsSelected = true;
                    }
                    // The direct Ret_Selected call clears the other group's selection and raises
                    // TabItemSelectEvent with the matched key.
                    isSelected = true; Ret_Selected(item, null); break;
                }
            }
             

            // The expander group is searched only for a non-empty key that the default group did
            // not contain.
            if (ExtensionString.IsNullOrEmpty(DefaultSelectedKey) == false && isSelected == false)
            {
                //Expander쪽에서 찾기
                for (int i = 0; i < gr_expander.Items.Count; i++)
                {
                    TreeViewWithIcons item = (gr_expander.Items[i] as TreeViewWithIcons);
                    if (item == null) continue;
                    TabTreeItem titem = item.Tag as TabTreeItem;
                    if (titem == null) continue;
                    if (titem.Key == DefaultSelectedKey)
                    {
                        if (gr_expander.Items.Count != 0)
                        {
                            gr_expander.IsExpanded = true;
                            (gr_expander.Items[i] as TreeViewWithIcons).IsSelected = true;
                        }
                        isSelected = true; Ret_Selected(item, null); break;
                    }
                }
            }
            // Fallback when no key matched. The first default item is selected and every expander
            // item is deselected, with no direct Ret_Selected call, unlike the keyed paths.
            if (isSelected == false)
            {
                if (gr_default.Items.Count != 0)
                {
                    gr_default.IsExpanded = true;
                    (gr_default.Items[0] as TreeViewWithIcons).IsSelected = true;
                }
                
                for (int i = 0; i < gr_expander.Items.Count; i++)
                    (gr_expander.Items[i] as TreeViewWithIcons).IsSelected = false;
            }
            // The default group ends up expanded in every case, even when the match was in the
            // expander group.
            gr_default.IsExpanded = true;
            // A group with no items is collapsed so that no empty header is shown.
            if (gr_default.Items.Count == 0)
                gr_default.Visibility = Visibility.Collapsed;
            if(gr_expander.Items.Count==0)
                gr_expander.Visibility = Visibility.Collapsed;

            // One border brush taken from DrawEditorStyle is copied to every preview border, label
            // and the tree so that they all match.
            lblSingle.BorderBrush = DrawEditorStyle.Style_GroupBoxBorder.ToSolidColorBrush();
            lblDouble.BorderBrush = brSingle.BorderBrush = lblSingle.BorderBrush;
            brDoubleOFF.BorderBrush = lblbrDoubleOFF.BorderBrush = brDoubleON.BorderBrush = lblMulti.BorderBrush = brMulti.BorderBrush = trview.BorderBrush = lblSingle.BorderBrush;
        }
        /// <summary>
        /// Selects an item by numeric key using the same search order as Load. The default group is
        /// searched before the expander group. Each Key is converted with ToInteger before
        /// comparing, so Key 3 matches an item whose Key is "3". Groups are not expanded, and if
        /// nothing matches the selection is left unchanged.
        /// </summary>
        public void SETSelect(int Key)
        {
            
            bool isSelected = false;
            for (int i = 0; i < gr_default.Items.Count; i++)
            {
                TreeViewWithIcons item = (gr_default.Items[i] as TreeViewWithIcons);
                if (item == null) continue;
                TabTreeItem titem = item.Tag as TabTreeItem;
                if (titem == null) continue;
                if (titem.Key.ToInteger() == Key)
                {
                    if (gr_default.Items.Count != 0)
                        (gr_default.Items[i] as TreeViewWithIcons).IsSelected = true;
                    isSelected = true; Ret_Selected(item, null); break;
                }
            }
            if (isSelected == false)
            {
                //Expander쪽에서 찾기
                for (int i = 0; i < gr_expander.Items.Count; i++)
                {
                    TreeViewWithIcons item = (gr_expander.Items[i] as TreeViewWithIcons);
                    if (item == null) continue;
                    TabTreeItem titem = item.Tag as TabTreeItem;
                    if (titem == null) continue;
                    if (titem.Key.ToInteger() == Key)
                    {
                        if (gr_expander.Items.Count != 0)
                            (gr_expander.Items[i] as TreeViewWithIcons).IsSelected = true;
                        isSelected = true; Ret_Selected(item, null); break;
                    }
                }
            }
        }
        /// <summary>
        /// Shows or hides the first item whose Key matches after trimming and lowercasing both
        /// sides, so " Tab1" matches "tab1". Only that tree item changes; the visibility of its
        /// group is not touched.
        /// </summary>
        public void TabTreeitemVisble(string key, Visibility visble)
        {
            for (int i = 0; i < TotalItem.Count; i++)
            {
                TabTreeItem titem = TotalItem[i].Tag as TabTreeItem;
                if (titem == null) continue;
                if (titem.Key.ToTrimLower() == key.ToTrimLower())
                {
                    TotalItem[i].Visibility = visble;
                    break;
                }
            }
        }
        /// <summary>
        /// Keeps one selection across the two groups by clearing every item in the group the sender
        /// does not belong to, then reports the key. It runs as the Selected handler and is also
        /// called directly with e set to null; e is not read.
        /// </summary>
        void Ret_Selected(object sender, RoutedEventArgs e)
        {
            TreeViewWithIcons selectedItem = sender as TreeViewWithIcons;
            TabTreeItem titem = selectedItem.Tag as TabTreeItem;
            if (titem.isDefault)
            {
                for (int i = 0; i < gr_expander.Items.Count; i++)
                    (gr_expander.Items[i] as TreeViewWithIcons).IsSelected = false;
            }
            else
            {
                for (int i = 0; i < gr_default.Items.Count; i++)
                    (gr_default.Items[i] as TreeViewWithIcons).IsSelected = false;
            }


            if (TabItemSelectEvent != null)
                TabItemSelectEvent(titem.Key);
        }
        /// <summary>
        /// Write-only; replaces the default group header set in the constructor.
        /// </summary>
        public string DefaultName {
            set
            {
                gr_default.HeaderText2 = value;
            }
        }
        /// <summary>
        /// Write-only; replaces the expander group header set in the constructor.
        /// </summary>
        public string Expandername {
            set
            {
                gr_expander.HeaderText2 = value;
            }
        }

        /// <summary>
        /// Chooses which preview panel PreviewSetting makes visible: Single, Double or Multi.
        /// </summary>
        public enum PreviewMode
        {
            Single,
            Double,
            Multi
        }
        /// <summary>
        /// Gives all four preview borders the same height, then shows the panel chosen by Type and
        /// places the canvases in it. Panels shown by earlier calls are not hidden here. OFFData is
        /// used only in Double mode and must be non-null there. Each canvas must not already have a
        /// visual parent, because it becomes the Child of a Border.
        /// </summary>
        public void PreviewSetting(PreviewMode Type, Canvas ONData,Canvas OFFData=null, double Height = 100)
        {
            brDoubleOFF.Height = brSingle.Height = brDoubleON.Height=brMulti.Height= Height;
            switch (Type)
            {
                case PreviewMode.Single:
                    Single.Visibility = Visibility.Visible;
                    Single.Margin = new Thickness(5);
                    brSingle.Child = ONData;
                    // Asks the placed canvas to redraw through the InvokeEx extension.
                    this.InvokeEx(delegate
                    {
                        ONData.InvalidateVisual();
                    });
                    break;
                case PreviewMode.Double:
                    Double.Visibility = Visibility.Visible;
                    // In Double mode the 5-unit margin goes on the two canvases themselves rather
                    // than on the panel.
                    ONData.Margin = new Thickness(5);
                    OFFData.Margin = new Thickness(5);
                    brDoubleON.Child = ONData;
                    brDoubleOFF.Child = OFFData;
                    this.InvokeEx(delegate
                    {
                        ONData.InvalidateVisual();
                        OFFData.InvalidateVisual();
                    });
                    break;
                case PreviewMode.Multi:
                    Multi.Visibility = Visibility.Visible;
                    Multi.Margin = new Thickness(5);
                    brMulti.Child = ONData;
                    this.InvokeEx(delegate
                    {
                        ONData.InvalidateVisual();
                    });
                    break;
            }
        }

        /// <summary>
        /// Steps back one position. RefreshPosUIUpdate clamps before the event fires, so at 0 the
        /// value goes to -1, is reset to 0, and the listener receives 0.
        /// </summary>
        private void Multi_Before_Click(object sender, RoutedEventArgs e)
        {
            
            CurrentCount--;
            RefreshPosUIUpdate();
            if (PreviewPosChangeEvent != null)
                PreviewPosChangeEvent(CurrentCount);
        }

        /// <summary>
        /// Steps forward one position. With TotalCounter 5 and CurrentCount 5, the value becomes 6,
        /// is clamped back to 5, and 5 is reported.
        /// </summary>
        private void Multi_After_Click(object sender, RoutedEventArgs e)
        {
            CurrentCount++;
            RefreshPosUIUpdate();
            if (PreviewPosChangeEvent != null)
                PreviewPosChangeEvent(CurrentCount);
        }
        /// <summary>
        /// Sets a new total. If the current position is now past it, the position resets to 0
        /// instead of being clamped, and listeners are notified. Example: current 7 and
        /// RefreshPos(4) give current 0, an event with 0, and the label "0 / 4". If the current
        /// position is still in range, no event is raised.
        /// </summary>
        public void RefreshPos(int Counter)
        {
            TotalCounter = Counter;
            if (CurrentCount > TotalCounter)
            {
                CurrentCount = 0;
                if (PreviewPosChangeEvent != null)
                    PreviewPosChangeEvent(CurrentCount);
            }
            RefreshPosUIUpdate();

        }
        /// <summary>
        /// Clamps CurrentCount and enables each button only when a step in its direction is
        /// possible. The label shows "current / total", so a total of 4 allows the five positions 0
        /// to 4.
        /// </summary>
        void RefreshPosUIUpdate()
        {
            if (CurrentCount <= 0)
            {
                CurrentCount = 0;
                Multi_Before.IsEnabled = false;
            }
            else Multi_Before.IsEnabled = true;
            if (CurrentCount >= TotalCounter)
            {
                CurrentCount = TotalCounter;
                Multi_After.IsEnabled = false;
            }
            else
            {
                Multi_After.IsEnabled = true;
            }
            Multi_Pos.Content = CurrentCount.ToString() + " / " + TotalCounter.ToString();
        }
    }

    
    /// <summary>
    /// Circle marker whose geometry is a single EllipseGeometry. It is filled yellow and outlined
    /// in black at PenThickness. Because DefiningGeometry returns that same geometry, Shape layout
    /// and FillContains use the circle that is drawn.
    /// </summary>
    public class RoundRectShape : System.Windows.Shapes.Shape
    {
        private double m_PenThickness = 1;
        /// <summary>
        /// Write-only; it does not invalidate, so a new thickness shows on the next render.
        /// </summary>
        public double PenThickness
        {
            set
            {
                m_PenThickness = value;
            }
        }

        EllipseGeometry EpRadius = new EllipseGeometry();

        protected override Geometry DefiningGeometry
        {
            get
            {
                return EpRadius;
            }
        }

        protected override void OnRender(DrawingContext gr)
        {
            Brush GUIDEAREA_TextBGColor = Brushes.Yellow;
            if (GUIDEAREA_TextBGColor.CanFreeze)
                GUIDEAREA_TextBGColor.Freeze();

            Pen GUIDEAREA_TextBorder = new Pen(Brushes.Black, m_PenThickness);
            if (GUIDEAREA_TextBorder.CanFreeze)
                GUIDEAREA_TextBorder.Freeze();


            gr.DrawGeometry(GUIDEAREA_TextBGColor, GUIDEAREA_TextBorder, EpRadius);
            
            base.OnRender(gr);
        }

        /// <summary>
        /// Sets both radii to the same value so that the geometry stays a circle; the getter
        /// returns RadiusX. Unlike Center, it does not request a redraw.
        /// </summary>
        public double MinSize
        {
            get
            {
                return EpRadius.RadiusX;
            }
            set
            {
                EpRadius.RadiusX = EpRadius.RadiusY = value;
            }
        }
        public Point Center
        {
            get
            {
                return EpRadius.Center;
            }
            set
            {
                EpRadius.Center = value;
                this.InvalidateVisual();
            }
        }
        /// <summary>
        /// Tests the point against the circle's fill area in the shape's own coordinates.
        /// </summary>
        public bool FillContains(Point pt)
        {
            bool bState = false;
            bState = EpRadius.FillContains(pt);
            return bState;
        }

        /// <summary>
        /// Flag kept for callers; nothing in this class reads it.
        /// </summary>
        bool m_isMouseDown = false;
        public bool isMouseDown
        {
            get
            {
                return m_isMouseDown;
            }
            set
            {
                m_isMouseDown = value;
            }
        }
    }

    /// <summary>
    /// Thumb whose template is an empty Border, so none of the default Thumb chrome is drawn.
    /// OnRender then paints a blue ellipse sized to the zoom.
    /// </summary>
    internal class TrackerThumb : Thumb
    {
        public TrackerThumb(double m_CurrentZoom)
        {
            Style templ = new Style(typeof(Thumb));
            Setter setter1 = new Setter();
            ControlTemplate ct = new ControlTemplate(typeof(Thumb));
            FrameworkElementFactory tree = new FrameworkElementFactory(typeof(Border));
            ct.VisualTree = tree;
            setter1.Property = Thumb.TemplateProperty;
            setter1.Value = ct;
            templ.Setters.Add(setter1);
            this.Style = templ;
            RefreshSize(m_CurrentZoom);

        }
        double CurrentZoom;
        /// <summary>
        /// The radii and the pen width are divided by the zoom, so they keep the same on-screen
        /// size under a scaled parent. Example: a 20x20 thumb at zoom 2 gets radii of 10, its
        /// center at (10,10), and a pen width of 0.5.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            double CenterX = this.RenderSize.Width / 2;
            double CenterY = this.RenderSize.Height / 2;
            double width = this.RenderSize.Width / CurrentZoom;
            double height = this.RenderSize.Height / CurrentZoom;

            dc.DrawEllipse(Brushes.DeepSkyBlue, new Pen(Brushes.Black, 1 / CurrentZoom), new Point(CenterX, CenterY), width, height);
            
        }
        /// <summary>
        /// Stores the new zoom and redraws. The constructor also calls this, so CurrentZoom is set
        /// before the first render.
        /// </summary>
        public void RefreshSize(double m_CurrentZoom)
        {
            CurrentZoom = m_CurrentZoom;
            this.InvalidateVisual();
        }
    }

    /// <summary>
    /// Overlay drawn for a ResizingAdorner and ignored by hit-testing. Each render first invokes
    /// ActionSelectedSpeical, then outlines every leaf item through ActionSelectedOutLine. Last, it
    /// draws a dashed rectangle at RealRectData. Pen widths are divided by CurrentZoom so that
    /// lines keep a constant screen width.
    /// </summary>
    internal class OutLineShape : System.Windows.Shapes.Shape
    {
        ResizingAdorner main;
        RectangleGeometry OutlineRect = new RectangleGeometry();
        public OutLineShape(ResizingAdorner m_main)
        {
            main = m_main;
            
            this.IsHitTestVisible = false;
        }
        protected override Geometry DefiningGeometry
        {
            get
            {
                return OutlineRect;
            }
        }
        /// <summary>
        /// In image preview the point is returned unchanged. Otherwise it is mapped proportionally
        /// from FirstRealRectData onto RealRectData. Example: First (0,0,100,50), Real
        /// (10,20,200,100) and point (50,25) give X = 10 + 50*200/100 = 110 and Y = 20 + 25*100/50
        /// = 70.
        /// </summary>
        private Point TransPoint(Point Currentpt)
        {
            Point loc = default(Point);
            if (main.FrmMain.ImagePreview)
            {
                loc = Currentpt;
            }
            else
            {
                loc.X = main.RealRectData.X + (Currentpt.X - main.FirstRealRectData.X) * main.RealRectData.Width / main.FirstRealRectData.Width;
                loc.Y = main.RealRectData.Y + (Currentpt.Y - main.FirstRealRectData.Y) * main.RealRectData.Height / main.FirstRealRectData.Height;
            }
            return loc;
        }
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (main.FrmMain.ActionSelectedSpeical != null)
                main.FrmMain.ActionSelectedSpeical(main);

            //outline 그리기

            Brush brushOutLine = Brushes.BlueViolet;
            if (brushOutLine.CanFreeze)
                brushOutLine.Freeze();

            Pen penOutLine = new Pen(brushOutLine, 1.2f / main.FrmMain.CurrentZoom);
            if (penOutLine.CanFreeze)
                penOutLine.Freeze();

            Brush brushItemSizeOutLine = Brushes.Orange;
            if (brushItemSizeOutLine.CanFreeze)
                brushItemSizeOutLine.Freeze();
            Pen penItemSizeOutLine = new Pen(brushItemSizeOutLine, 1.2f / main.FrmMain.CurrentZoom);
            penItemSizeOutLine.DashStyle = DashStyles.Dash;
            if (penItemSizeOutLine.CanFreeze)
                penItemSizeOutLine.Freeze();

            //Outline 그리기
            CoreDrawing(drawingContext, penOutLine, penItemSizeOutLine, main.items, !main.FrmMain.ImagePreview);


            //Size OutLine
            Pen MainPreSize = new Pen(Brushes.DeepSkyBlue, 2 / main.FrmMain.CurrentZoom);
            MainPreSize.DashStyle = DashStyles.Dash;
            MainPreSize.StartLineCap = PenLineCap.Square;
            MainPreSize.EndLineCap = PenLineCap.Square;
            if (MainPreSize.CanFreeze)
                MainPreSize.Freeze();
            drawingContext.DrawRectangle(null, MainPreSize, main.RealRectData);


            base.OnRender(drawingContext);
        }
        /// <summary>
        /// Walks the item tree depth-first. Leaf items are handed to the ActionSelectedOutLine
        /// callback together with TransPoint. Group items recurse into their children, and children
        /// that are not ShapeEx are skipped.
        /// </summary>
        void CoreDrawing(DrawingContext drawingContext, Pen SelecteditemOutline, Pen PenSizeChange, List<ShapeEx> items, bool isImagePreview)
        {
            foreach (ShapeEx item in items)
            {
                if (item.ItemType == GroupTypes.item)
                {
                    if (main.FrmMain.ActionSelectedOutLine != null)
                        main.FrmMain.ActionSelectedOutLine(main, SelecteditemOutline, PenSizeChange, drawingContext, item, TransPoint);
                }
                else
                {
                    List<ShapeEx> chItems = new List<ShapeEx>();
                    for (int i = 0; i < item.Children.Count; i++)
                    {
                        var chitem = item.Children[i] as ShapeEx;
                        if (chitem == null) continue;
                        chItems.Add(chitem);
                    }
                    CoreDrawing(drawingContext, SelecteditemOutline, PenSizeChange, chItems, isImagePreview);
                }
            }
        }
    }
    /// <summary>
    /// Adorner shown while items are dragged. A caller sets FirstLocation and then moves the
    /// adorner with SetPos. Without image preview it draws dotted outlines through
    /// ActionMovingOutLine. With image preview it caches one rendering of the selected items and
    /// redraws it translated. FinishMove applies the final offset to the items.
    /// </summary>
    public class MovingAdorner : Adorner
    {
        Rect RealSize;
        MainDraw main;
        TranslateTransform DrawPreviewLocation;
        public Point Location = new Point();
        public Rect FirstLocation = new Rect();
        DrawingGroup DrawPreviewIMG = null; //对象拖动预览
        Point DockLineXStart, DockLineXEnd,DockLineYStart,DockLineYEnd;
        bool DockLineXisDrawing = false,DockLineYisDrawing=false;
        public MovingAdorner(UIElement adornedElement, MainDraw m_main,  Rect m_RealSize)
            : base(adornedElement)
        {
            main = m_main;
            RealSize = m_RealSize;
            this.Opacity = 0.8;
            this.IsHitTestVisible = false;
        }
        /// <summary>
        /// Shifts a point by the distance from RealSize's origin to Location. Example: RealSize
        /// origin (100,50), Location (130,40) and point (110,60) give (140,50).
        /// </summary>
        Point TransMovePoint(Point Curpt)
        {

            return new Point(Location.X + (Curpt.X - RealSize.X), Location.Y + (Curpt.Y - RealSize.Y));
        }
        protected override void OnRender(DrawingContext drawingContext)
        {

            // Drag offset so far, measured from the start position FirstLocation.
            double tranX = Location.X - FirstLocation.X;
            double tranY = Location.Y - FirstLocation.Y;

            if (!main.ImagePreview)
            {
                
                
                    Brush OutColor = main.PreviewitemColor;
                    if (OutColor.CanFreeze)
                        OutColor.Freeze();
                    Pen OutPen = new Pen(OutColor, 1.5f / main.CurrentZoom);
                    OutPen.DashStyle = DashStyles.Dot;
                    if (OutPen.CanFreeze)
                        OutPen.Freeze();

                    CoreDrawing(OutPen, drawingContext, main.SelectedItem);
                

            }
            else
            {
                // The cached DrawingGroup is built on the first render only. That first render
                // draws it without translation; later renders push DrawPreviewLocation, which then
                // also holds the offset that FinishMove reads.
                bool isFirstDraw = false;
                if (DrawPreviewIMG == null)
                {
                    isFirstDraw = true;
                    DrawPreviewLocation = new TranslateTransform(0, 0);
                    DrawPreviewIMG = new DrawingGroup();
                    using (DrawingContext dc = DrawPreviewIMG.Open())
                    {
                        CoreDrawingPreview(dc, main.SelectedItem);
                    }
                }
                if (isFirstDraw == false)
                {
                    DrawPreviewLocation.X = tranX;
                    DrawPreviewLocation.Y = tranY;
                    drawingContext.PushTransform(DrawPreviewLocation);
                }
                drawingContext.DrawDrawing(DrawPreviewIMG);
                if (isFirstDraw == false)
                    drawingContext.Pop();
                
            }

            // The dock line pen is 1 unit wide and, unlike the outline pens, is not divided by the
            // zoom.
            Pen DockLinePen = new Pen(main.PreviewitemColor, 1);
            DockLinePen.DashStyle = DashStyles.Dot;
            if (DockLinePen.CanFreeze)
                DockLinePen.Freeze();
            if (DockLineXisDrawing)
            {
                drawingContext.DrawLine(DockLinePen, DockLineXStart, DockLineXEnd);
            }

            if (DockLineYisDrawing)
            {
                drawingContext.DrawLine(DockLinePen, DockLineYStart, DockLineYEnd);
            }
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Records the preview image by rendering each leaf item in the Preview view type at a copy
        /// of its ShapeExRenderSize rectangle, recursing into groups.
        /// </summary>
        void CoreDrawingPreview(DrawingContext gr, List<ShapeEx> items)
        {
            foreach (ShapeEx item in items)
            {
                if (item.ItemType == GroupTypes.item)
                    item.OnRenderDrawing(gr, new Rect(item.ShapeExRenderSize.X, item.ShapeExRenderSize.Y, item.ShapeExRenderSize.Width, item.ShapeExRenderSize.Height), BDEditorViewTypes.Preview);
                else
                {
                    List<ShapeEx> chItems = new List<ShapeEx>();
                    for (int i = 0; i < item.Children.Count; i++)
                    {
                        var chitem = item.Children[i] as ShapeEx;
                        if (chitem == null) continue;
                        chItems.Add(chitem);
                    }
                    CoreDrawingPreview(gr, chItems);
                }

            }
        }
        /// <summary>
        /// Same depth-first walk as CoreDrawingPreview, but each leaf item is outlined through
        /// ActionMovingOutLine with TransMovePoint.
        /// </summary>
        void CoreDrawing(Pen OutPen, DrawingContext dc, List<ShapeEx> items)
        {
            foreach (ShapeEx item in items)
            {
                if (item.ItemType == GroupTypes.item)
                {
                    if (main.ActionMovingOutLine!=null)
                        main.ActionMovingOutLine(OutPen, dc, item, TransMovePoint);
                }
                else
                {
                    List<ShapeEx> chItems = new List<ShapeEx>();
                    for (int i = 0; i < item.Children.Count; i++)
                    {
                        var chitem = item.Children[i] as ShapeEx;
                        if (chitem == null) continue;
                        chItems.Add(chitem);
                    }
                    CoreDrawing(OutPen, dc, chItems);
                }

            }
        }


        /// <summary>
        /// Only stores the line; it appears on the next render, for example after SetPos.
        /// </summary>
        public void SetDockLineX(Point m_DockLineXStart, Point m_DockLineXEnd,bool m_DockLineXisDrawing)
        {
            DockLineXStart = m_DockLineXStart;
            DockLineXEnd = m_DockLineXEnd;
            DockLineXisDrawing = m_DockLineXisDrawing;
        }
        /// <summary>
        /// Only stores the line; it appears on the next render, for example after SetPos.
        /// </summary>
        public void SetDockLineY(Point m_DockLineYStart, Point m_DockLineYEnd,bool m_DockLineYisDrawing)
        {
            DockLineYStart = m_DockLineYStart;
            DockLineYEnd = m_DockLineYEnd;
            DockLineYisDrawing = m_DockLineYisDrawing;
        }
        /// <summary>
        /// Each new position triggers a redraw, which also shows any dock lines set since the last
        /// render.
        /// </summary>
        public void SetPos(Point m_Location)
        {
            Location = m_Location;
            this.InvalidateVisual();
        }
        /// <summary>
        /// Applies the drag to the selected items through itemMoveDot. Without image preview it
        /// uses MoveMargin; with image preview it uses the offset last written into
        /// DrawPreviewLocation. A zero offset returns without moving anything, and so does image
        /// mode when no render has run yet.
        /// </summary>
        public void FinishMove()
        {
            if (!main.ImagePreview)
            {
                Point pmargin = MoveMargin;
                if (pmargin.X == 0 && pmargin.Y == 0) return;
                main.itemMoveDot(pmargin,PointCalcultypes.Plus);
            }
            else
            {
                if (DrawPreviewLocation != null)
                {
                    if (DrawPreviewLocation.X == 0 && DrawPreviewLocation.Y == 0)
                        return;
                    main.itemMoveDot(new Point(DrawPreviewLocation.X, DrawPreviewLocation.Y),PointCalcultypes.Plus);
                }
            }
        }
        /// <summary>
        /// Offset from FirstLocation's origin to Location. Example: FirstLocation at (100,50) and
        /// Location (130,40) give (30,-10).
        /// </summary>
        public Point MoveMargin
        {
            get
            {
                return new Point(-(FirstLocation.X - Location.X), -(FirstLocation.Y - Location.Y));
            }
        }

    }
}
