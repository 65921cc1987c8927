/*
 * Draws a horizontal gradient bar from draggable arrow markers, each a child whose fill is a stop
 * colour and whose left position divided by the bar width is its offset. Data given to SETData is
 * only held until the Loaded handler turns it into markers. A mouse press selects the marker under
 * the pointer or adds one coloured from the screen pixel there, and dragging moves it. Every
 * render rebuilds the stops from the children, paints the bar and, once the bar has had a nonzero
 * layout, reports them through DataChangedEvent, so each InvalidateVisual also publishes the
 * gradient.
 */
namespace sydetro.Wpf.Tool.UI
{
    public class GradientPickerSelectCanvas : System.Windows.Controls.Canvas
    {
        /// <summary>
        /// Last measure constraint; the Loaded handler uses its width and height to place markers
        /// built from stored data.
        /// </summary>
        System.Windows.Size CurSize;

        /// <summary>
        /// Marker shape drawn as a five-sided arrow pointing up, centred horizontally on its
        /// Canvas.Left so that the tip marks the exact stop position.
        /// </summary>
        private class GradientSelectBox : System.Windows.Shapes.Shape
        {
            private System.Windows.Media.Brush OutLineColor = System.Windows.Media.Brushes.DarkGray;
            private double OutLineThickness = 1;

            protected override System.Windows.Media.Geometry DefiningGeometry => new System.Windows.Media.GeometryGroup();
            protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
            {


                System.Windows.Media.Pen m_Pen = new System.Windows.Media.Pen(OutLineColor, OutLineThickness);
             

                double ActualHeight = this.ActualHeight;

                // At the 8 by 16 size used here, DIV and the half width are both 4, giving the
                // outline (-4,16), (-4,8), (0,0), (4,8), (4,16): a square base under a triangle
                // whose tip sits at the element's origin.
                double DIV = ActualHeight / 4;
                double Triangle_Underside = this.ActualWidth / 2;



                System.Windows.Media.PolyLineSegment polyline = new System.Windows.Media.PolyLineSegment();
                    
                polyline.Points.Add(new System.Windows.Point(-Triangle_Underside, this.ActualHeight));
                polyline.Points.Add(new System.Windows.Point(-Triangle_Underside, DIV * 2));
                polyline.Points.Add(new System.Windows.Point(0, 0));
                polyline.Points.Add(new System.Windows.Point(Triangle_Underside, DIV * 2));
                polyline.Points.Add(new System.Windows.Point(Triangle_Underside, ActualHeight));
                polyline.Points.Add(new System.Windows.Point(-Triangle_Underside, this.ActualHeight));
                polyline.IsStroked = true;

                System.Windows.Media.PathFigure path = new System.Windows.Media.PathFigure();
                path.Segments.Add(polyline);
                path.StartPoint = new System.Windows.Point(-Triangle_Underside,ActualHeight);
                path.IsFilled = true;

                
                System.Windows.Media.PathGeometry paths = new System.Windows.Media.PathGeometry();
                paths.Figures.Add(path);


                drawingContext.DrawGeometry(
                        new System.Windows.Media.SolidColorBrush(this._FillColor), m_Pen, paths);

                base.OnRender(drawingContext);
            }

            protected override void OnPreviewMouseMove(System.Windows.Input.MouseEventArgs e)
            {
                // Shows the position as a whole percentage of the parent width, e.g. left 50 on a
                // 200-wide canvas gives 100 / 200 * 50 = 25%.
                this.ToolTip = $"{(100 / ((System.Windows.Controls.Canvas)this.Parent).ActualWidth * GetLeft(this)).ToString("0")}%";
                base.OnPreviewMouseMove(e);
            }

            System.Windows.Media.Color _FillColor = System.Windows.Media.Colors.White;
            public System.Windows.Media.Color FillColor
            {
                get { return _FillColor; }
                set
                {
                    _FillColor = value;
                    this.InvalidateVisual();
                }
            }

            /// <summary>
            /// Fraction of the parent width, 0 at the left edge and 1 at the right, e.g. left 50 on
            /// width 200 gives 0.25; it is computed on each read, so it follows drags and resizes.
            /// </summary>
            public double OFFSET
            {
                get { return GetOffSet(GetLeft(this)); }
            }

            bool _IsSelected = false;
            public bool IsSelected
            {
                get { return _IsSelected; }
                // Selection enlarges the marker by 10 percent through a layout transform and gives
                // it a thicker gray outline; a fresh transform is assigned each time, so
                // deselecting returns it to scale 1.
                set
                {
                    System.Windows.Media.ScaleTransform curTran = new System.Windows.Media.ScaleTransform();
                    _IsSelected = value;
                    if (_IsSelected == true)
                    {
                        curTran.ScaleY = curTran.ScaleX = 1.1;
                        OutLineColor = System.Windows.Media.Brushes.Gray;
                        OutLineThickness = 2;
                    }
                    else
                    {
                        curTran.ScaleY = curTran.ScaleX = 1;
                        OutLineColor = System.Windows.Media.Brushes.DarkGray;
                        OutLineThickness = 1;
                    }

                    LayoutTransform = curTran;
                    this.InvalidateVisual();
                }
            }
            private double GetOffSet(double LeftPos)
            {
                return 1 / ((System.Windows.Controls.Canvas)Parent).ActualWidth * LeftPos;
            }

            public GradientSelectBox() { }
        }

        /// <summary>
        /// Becomes true on the first layout pass where either dimension is nonzero and is never
        /// reset; until then OnRender draws but does not raise DataChangedEvent.
        /// </summary>
        bool Shown = false;
        protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint)
        {
            CurSize = constraint;
            return base.MeasureOverride(constraint);
        }

        protected override void OnRenderSizeChanged(System.Windows.SizeChangedInfo sizeInfo)
        {
            // Markers keep their fraction of the width when the bar is resized.
            if (sizeInfo.WidthChanged && sizeInfo.PreviousSize.Width > 0)
            {
                // A zero previous width is skipped because the ratio would be undefined;
                // otherwise, e.g., going from 200 to 300 wide gives a ratio of 1.5 and a marker at
                // 50 moves to 75, keeping offset 0.25.
                double ratio = sizeInfo.NewSize.Width / sizeInfo.PreviousSize.Width;
                foreach (System.Windows.UIElement child in this.Children)
                    System.Windows.Controls.Canvas.SetLeft(child, System.Windows.Controls.Canvas.GetLeft(child) * ratio);
            }
            base.OnRenderSizeChanged(sizeInfo);
        }

        /// <summary>
        /// Returns the mouse x clamped to the bar; the divide and multiply by the width cancel, so
        /// on width 200 an x of -10 gives 0, 120 gives 120 and 250 gives 200.
        /// </summary>
        double MoveXAxis(double MousePoint)
        {
            double Pos = 1 / this.ActualWidth * MousePoint;

            double MovePos = Pos * this.ActualWidth;
            if (MovePos <= 0)
                MovePos = 0;
            else if (MovePos >= this.ActualWidth)
                MovePos = this.ActualWidth;

            return MovePos;
        }
        /// <summary>
        /// New markers straddle the bottom edge of the bar and take the screen pixel colour under
        /// the current mouse position, converted to screen coordinates with PointToScreen, so a
        /// stop starts with whatever is drawn there.
        /// </summary>
        GradientSelectBox CreateSelectBox(double X, System.Windows.Point mousept)
        {
            GradientSelectBox M_GradientSelectBox = new GradientSelectBox();
            M_GradientSelectBox.Width = 8;
            M_GradientSelectBox.Height = 16;

            var m_pos = System.Windows.Input.Mouse.GetPosition(this);
            var pos = this.PointToScreen(m_pos);
            System.Windows.Media.Color m_Pixelcolor = Win32APICall.GetPixelColor((int)(pos.X), (int)(pos.Y));
            M_GradientSelectBox.FillColor = m_Pixelcolor;


            System.Windows.Controls.Canvas.SetTop(M_GradientSelectBox, this.ActualHeight - M_GradientSelectBox.Height / 2);
            System.Windows.Controls.Canvas.SetLeft(M_GradientSelectBox, X);

            return M_GradientSelectBox;
        }

        public class Win32APICall
        {
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern System.IntPtr GetDC(System.IntPtr hwnd);
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern int ReleaseDC(System.IntPtr hwnd, System.IntPtr hdc);
            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            private static extern uint GetPixel(System.IntPtr hdc, int nXPos, int nYPos);

            /// <summary>
            /// Reads one pixel from the whole-screen device context obtained with a null window
            /// handle and releases it right away; the COLORREF is laid out as 0x00BBGGRR, so red is
            /// the low byte, green the next and blue the third.
            /// </summary>
            public static System.Windows.Media.Color GetPixelColor(int x, int y)
            {
                System.IntPtr hdc = GetDC(System.IntPtr.Zero);
                uint pixel = GetPixel(hdc, x, y);
                ReleaseDC(System.IntPtr.Zero, hdc);
                System.Windows.Media.Color color = System.Windows.Media.Color.FromRgb(
                    (byte)(pixel & 0x000000FF),
                    (byte)((pixel & 0x0000FF00) >> 8),
                    (byte)((pixel & 0x00FF0000) >> 16)
                );

                return color;

            }
        }

        public System.Action<System.Windows.Media.Color[], sydetro.Type.HwCommList<double>> DataChangedEvent;


        /// <summary>
        /// Pending data written by SETData and by each FireItemChangedEvent that has a handler and
        /// read by the Loaded handler, so a later Loaded rebuilds the markers from the last
        /// reported state.
        /// </summary>
        System.Windows.Media.Color[] temp_Datas = null;
        sydetro.Type.HwCommList<double> temp_OffSet = null;

        public GradientPickerSelectCanvas()
        {
            this.Loaded += GradientPickerSelectCanvas_Loaded;
            this.LayoutUpdated += GradientPickerSelectCanvas_LayoutUpdated;
         
        }

        private void GradientPickerSelectCanvas_LayoutUpdated(object sender, System.EventArgs e)
        {
            if(Shown == false)
            {
                if (this.ActualHeight > 0 || this.ActualWidth > 0)
                    Shown = true;
            }
           
        }

        private void GradientPickerSelectCanvas_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both must be set before any markers are built; otherwise the existing markers are
            // left as they are.
            if (temp_Datas == null)
                return;
            if (temp_OffSet == null)
                return;

            if (this.Children.Count > 0)
                this.Children.Clear();

            // The offset list is indexed in step with the colour array, so it must hold at least
            // as many entries; e.g. offset 0.25 on a measured width of 200 places the marker at
            // 50.
            for (int i = 0; i < temp_Datas.Length; i++)
            {
                GradientSelectBox M_GradientSelectBox = new GradientSelectBox();
                M_GradientSelectBox.Width = 8;
                M_GradientSelectBox.Height = 16;
                M_GradientSelectBox.FillColor = temp_Datas[i];


                System.Windows.Controls.Canvas.SetTop(M_GradientSelectBox, CurSize.Height - M_GradientSelectBox.Height / 2);
                System.Windows.Controls.Canvas.SetLeft(M_GradientSelectBox, CurSize.Width * temp_OffSet[i]);
                this.Children.Add(M_GradientSelectBox);

            }

            if (this.Children.Count > 0)
            {
                SelectItemFunc((GradientSelectBox)this.Children[0]);
            }

            this.InvalidateVisual();

        }
        /// <summary>
        /// Records the data as pending and raises DataChangedEvent, doing neither when no handler
        /// is attached.
        /// </summary>
        public void FireItemChangedEvent(System.Windows.Media.Color[] itemColor, sydetro.Type.HwCommList<double> itemOffset)
        {
            if (DataChangedEvent != null)
            {
                temp_Datas = itemColor;
                temp_OffSet = itemOffset;

                DataChangedEvent(itemColor, itemOffset);
            }
        }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            if (Children.Count == 0)
                return;

            System.Windows.Media.GradientStopCollection gradientStops = new System.Windows.Media.GradientStopCollection();
            System.Windows.Media.Color[] Colors = new System.Windows.Media.Color[Children.Count];
            sydetro.Type.HwCommList<double> Offset = new sydetro.Type.HwCommList<double>();
            // Stops follow child order, which is the order markers were added rather than their
            // left-to-right order, and the same values fill the arrays passed to the event.
            for (int i = 0; i < Children.Count; i++)
            {
                GradientSelectBox m_Item = this.Children[i] as GradientSelectBox;
                System.Windows.Media.GradientStop gs = new System.Windows.Media.GradientStop();
                gs.Color = m_Item.FillColor;
                gs.Offset = m_Item.OFFSET;
                gradientStops.Add(gs);

                Colors[i] = m_Item.FillColor;
                Offset.Add(m_Item.OFFSET);
            }



            System.Windows.Media.LinearGradientBrush gbrush = new System.Windows.Media.LinearGradientBrush(gradientStops);
            gbrush.StartPoint = new System.Windows.Point(0.0, 0.5);
            gbrush.EndPoint = new System.Windows.Point(1, 0.5);


            drawingContext.DrawRectangle(gbrush, new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 1),
                new System.Windows.Rect(0, 0,
                this.ActualWidth, this.ActualHeight));

            // Raising the event here means every redraw, whether from a drag, a colour change, a
            // removal or Refresh, reports the whole current gradient.
            if(Shown==true)
                FireItemChangedEvent(Colors, Offset);

            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Keeps at least two markers: it removes the selected one, or the last added when none is
        /// selected, and only while more than two exist.
        /// </summary>
        public void ItemRemove()
        {
            if (SelectItem != null)
            {
                if (this.Children.Count > 2)
                {
                    this.Children.Remove(SelectItem);
                    SelectItem = null;
                    this.InvalidateVisual();
                }
            }
            else
            {
                if (this.Children.Count > 2)
                {
                    this.Children.RemoveAt(this.Children.Count - 1);
                    this.InvalidateVisual();
                }
            }
        }


        /// <summary>
        /// isSelected records whether the latest press hit an existing marker; a drag then moves
        /// SelectItem, otherwise it moves the last child, which that press just added.
        /// </summary>
        GradientSelectBox SelectItem = null;
        bool isSelected = false;
        protected override void OnPreviewMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Point MovePoint = e.GetPosition(this);

            isSelected = false;
            // The hit test returns the topmost visual, so a press on a marker finds it, while a
            // press on the bare gradient finds no marker and falls through to adding one.
            System.Windows.Media.HitTestResult M_HitTestResult = System.Windows.Media.VisualTreeHelper.HitTest(this, MovePoint);

            if (M_HitTestResult != null)
            {
                if (M_HitTestResult.VisualHit != null)
                {
                    GradientSelectBox M_GradientSelectBox = M_HitTestResult.VisualHit as GradientSelectBox;
                    if (M_GradientSelectBox != null)
                    {
                        SelectItemFunc(M_GradientSelectBox);
                        isSelected = true;
                    }
                }
            }

            // The capture keeps move and button-up events arriving after the pointer leaves the
            // bar, so a drag past either end clamps to the edge and the capture is released on
            // button-up.
            if (this.IsMouseCaptured) this.ReleaseMouseCapture();
            this.CaptureMouse();
            if (isSelected == false)
            {
                // With a limit set by the three-argument SETData, a press on empty space adds
                // nothing once the count reaches MaxCounter, and a limit of 0 blocks every new
                // marker; isMaxNotChange then stops the drag from moving the last marker.
                if (isMaxCounter == true)
                {
                    if (this.Children.Count >= this.MaxCounter)
                    {
                        isMaxNotChange = true;
                        return;
                    }
                    else
                        isMaxNotChange = false;
                }


                GradientSelectBox M_GradientSelectBox = CreateSelectBox(MoveXAxis(MovePoint.X), MovePoint);
                this.Children.Add(M_GradientSelectBox);
                this.InvalidateVisual();
                SelectItemFunc(M_GradientSelectBox);

            }

          


            base.OnPreviewMouseLeftButtonDown(e);
        }
        /// <summary>
        /// isMaxCounter and MaxCounter are set only by the three-argument SETData and are never
        /// cleared; isMaxNotChange remembers that the latest press was blocked by the limit.
        /// </summary>
        bool isMaxCounter = false;
        bool isMaxNotChange = false;

        int MaxCounter = 0;


        

    


        protected override void OnPreviewMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (isSelected == false)
                {
                    if (isMaxCounter == true)
                    {
                        if (isMaxNotChange == true)
                            return;
                    }
                }

                System.Windows.Point MovePoint = e.GetPosition(this);

                double MovePos = MoveXAxis(MovePoint.X);
                if (isSelected)
                {
                    if (SelectItem != null)
                        System.Windows.Controls.Canvas.SetLeft(SelectItem, MovePos);
                }
                else
                {
                    if (this.Children.Count != 0)
                        System.Windows.Controls.Canvas.SetLeft(this.Children[this.Children.Count - 1], MovePos);
                }

                this.InvalidateVisual();
            }

            base.OnPreviewMouseMove(e);
        }


        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.IsMouseCaptured) this.ReleaseMouseCapture();
            base.OnMouseLeftButtonUp(e);
        }

        void SelectItemFunc(GradientSelectBox curitem)
        {
            if (SelectItem != null)
            {
                SelectItem.IsSelected = false;
                SelectItem = null;
            }

            SelectItem = curitem;
            SelectItem.IsSelected = true;
        }

        /// <summary>
        /// Recolours only the selected marker, and the redraw then reports the new gradient;
        /// nothing happens when no marker is selected.
        /// </summary>
        public void ColorChange(System.Windows.Media.Color m_Color)
        {
            if(SelectItem != null)
            {
                SelectItem.FillColor = m_Color;
                this.InvalidateVisual();
            }
        }

        /// <summary>
        /// Only stores the data; markers are built from it in the Loaded handler, so data set after
        /// the canvas has loaded appears on the next Loaded.
        /// </summary>
        public void SETData(System.Windows.Media.Color[] Datas, sydetro.Type.HwCommList<double> OffSet)
        {
            temp_Datas = Datas;
            temp_OffSet = OffSet;
        }

        public void SETData(System.Windows.Media.Color[] Datas, sydetro.Type.HwCommList<double> OffSet,int MaxCount)
        {
            SETData(Datas,OffSet);
            isMaxCounter = true;
            MaxCounter = MaxCount;
        }
        /// <summary>
        /// Replaces both references with new collections read from the markers in child order, with
        /// offsets computed from their current positions.
        /// </summary>
        public void GETData(ref System.Windows.Media.Color[] Datas, ref sydetro.Type.HwCommList<double> OffSet)
        {
            Datas = new System.Windows.Media.Color[this.Children.Count];
            OffSet = new sydetro.Type.HwCommList<double>();

            for (int i = 0; i < this.Children.Count; i++)
            {
                GradientSelectBox m_Item = (this.Children[i] as GradientSelectBox);

                Datas[i] = m_Item.FillColor;
                OffSet.Add(m_Item.OFFSET);

            }
        }

        public void Refresh()
        {
            this.InvalidateVisual();
        }
    }

}
