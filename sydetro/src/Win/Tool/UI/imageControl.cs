/*
 * Hosts custom drawing on a scrollable, zoomable panel. Callers place shapes by percentages of a
 * logical panel size that PanelSize sets. On each paint, subscribers to IamgeDrawControl receive
 * an IamgeDrawing that wraps the Graphics and forwards its coordinate helpers back to this
 * control, which maps percent values to client pixels through the origin corner, the zoom factor
 * and the scroll offset. Zoom changes come from Zoom_Init, Zoom_Base or the keypad plus and minus
 * keys; each sets AutoScrollMinSize to the zoomed panel size. Right-drag panning only works above
 * zoom 1.
 */
namespace sydetro.Win.Tool.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using System.ComponentModel;


    public class imageControl : Panel
    {
        /// <summary>
        /// Scroll bar values stepped by the arrow keys. Only the arrow-key branches change them,
        /// and each step is clamped to the bar's Minimum or Maximum before it is assigned.
        /// </summary>
        private int Hscrollcnt;
        private int Vscrollcnt;
        /// <summary>
        /// Logical drawing size at zoom 1, set by PanelSize. Percent coordinates 0 to 100 span this
        /// size, and AutoScrollMinSize is this size times _Zoom.
        /// </summary>
        private int PanelWidth;
        private int PanelHeight;

        /// <summary>
        /// Corner that coordinate 0,0 is measured from. PointF, RectangleF and PointFRetrun all
        /// switch on it.
        /// </summary>
        PointInit _PointMode = PointInit.TopLeft;
        float _Zoom = 1;
        /// <summary>
        /// Zoom steps used by the keypad keys. Zoom_Init overwrites them with its argument, so
        /// later key presses reuse the last step it was given.
        /// </summary>
        float addzoom = 0.2f;
        float subzoom = 0.2f;

        /// <summary>
        /// Last mouse position over the control. The keyboard zoom branches add it to the scroll
        /// position.
        /// </summary>
        private Point mpoint;
        int Beforewidth;

        /// <summary>
        /// Right-button drag anchor: mouse position at press time, and the scroll offset at that
        /// moment stored as positive values.
        /// </summary>
        int DragStartX = 0;
        int DragStartY = 0;
        int DragStartCurX = 0;
        int DragStartCurY = 0;

        /// <summary>
        /// Width captured in the constructor after InitializeComponent has set Size, so it holds
        /// 489. HS_DrawString scales font sizes against it.
        /// </summary>
        int Currentwidth;
        /// <summary>
        /// True only while _Zoom is above 1. It gates right-drag panning and selects the hand
        /// cursor.
        /// </summary>
        bool isZoomMode = false;

        /// <summary>
        /// Set when a keypad zoom key is pressed and cleared when key zooming returns to 1.
        /// PanelSize reads it in its non-scroll mode to decide whether AutoScroll stays on.
        /// </summary>
        bool ZoomState { get; set; }

        private System.ComponentModel.IContainer components = null;

        public enum PointInit { TopLeft, TopRight, BottomLeft, BottomRight }

        #region Property
        public int _PanelWidth { get { return PanelWidth; } }
        public int _PanelHeight { get { return PanelHeight; } }
        public bool _ZoomState { get { return ZoomState; } }
        #endregion

        #region ItemProperty
        /// <summary>
        /// Designer-visible origin corner. Changing it moves every mapped point on the next paint.
        /// </summary>
        [Description("포인트 기준을 설정합니다.")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public PointInit PointMode { get { return _PointMode; } set { this._PointMode = value; } }

        /// <summary>
        /// Read-only here; the value changes only through Zoom_Init, Zoom_Base and the keypad
        /// handlers.
        /// </summary>
        [Description("줌 값을 입력합니다")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public float Zoom { get { return _Zoom; } }
        #endregion

        #region Event
        /// <summary>
        /// Drawing context passed to IamgeDrawControl handlers. It holds the paint Graphics and the
        /// client rectangle, and its helpers delegate to the owning control, so they use that
        /// control's current zoom, scroll and origin.
        /// </summary>
        public class IamgeDrawing : EventArgs
        {
            private imageControl parent = null;
            public RectangleF Ref;
            public System.Drawing.Graphics g;

            public IamgeDrawing(imageControl m_parent, RectangleF R, Graphics G)
            {
                this.parent = m_parent;
                this.Ref = R;
                this.g = G;
            }

            public void HS_DrawString(string FontName,  float DefaultFontSize, string stinrg, System.Drawing.Color Fontcolor, PointF pointer)
            {
                // The font size scales with control width and zoom. Y is shifted up by half the
                // font size so the text sits roughly centered on the mapped point.
                Font font = parent.HS_DrawString(FontName,  DefaultFontSize);
                g.DrawString(stinrg, font, new SolidBrush(Fontcolor), PointF(pointer.X, pointer.Y).X, PointF(pointer.X, pointer.Y).Y - font.Size / 2);
            }

            /// <summary>
            /// Points are used as given, already in device pixels, so map them with PointF first.
            /// With IsLine false only the markers are drawn. Each marker is a filled circle of
            /// diameter PointWH; PointWH / 2 is integer division, so PointWH 5 gives an offset of
            /// 2.
            /// </summary>
            public void HS_PointToLine(System.Drawing.Color PointColor, System.Drawing.Color LineColor,float LineWidth, System.Drawing.Drawing2D.DashStyle Linestyle, PointF[] Pointer,int PointWH,bool IsLine = true)
            {
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(PointColor);
                System.Drawing.Pen pen = new Pen(LineColor, LineWidth);
                pen.DashStyle = Linestyle;
                if (IsLine)
                {                                       
                    g.DrawLines(pen, Pointer);
                }
                for (int i = 0; i < Pointer.Length; i++)
                {
                    g.FillEllipse(brush, Pointer[i].X - PointWH / 2, Pointer[i].Y - PointWH / 2, PointWH, PointWH);                
                }
            }

            /// <summary>
            /// Sets these properties after the paint handler has applied its render options, so
            /// values passed here win for the rest of the handler.
            /// </summary>
            public void HS_IamgeQuality(System.Drawing.Text.TextRenderingHint TextRenderingHint, System.Drawing.Drawing2D.SmoothingMode SmoothingMode, System.Drawing.Drawing2D.PixelOffsetMode pixelOffsetMode)
            {
                g.TextRenderingHint = TextRenderingHint;
                g.SmoothingMode = SmoothingMode;
                g.PixelOffsetMode = pixelOffsetMode;
            }

            public PointF PointF(float PointerX, float PointerY)
            {
                return parent.PointF(PointerX, PointerY);
            }

            public RectangleF RectangleF(PointF Point, int Width, int Height)
            {
                return parent.RectangleF(Point, Width, Height);
            }

            public float Distance(PointF pt1, PointF pt2)
            {
                return parent.Distance(pt1, pt2);
            }
        }
        /// <summary>
        /// Handlers receive this control as sender and draw through the IamgeDrawing helpers.
        /// </summary>
        public delegate void IamgeDrawingEventHandler(object sender, imageControl.IamgeDrawing e);
        /// <summary>
        /// Raised from Paint only when at least one handler is attached; with none, the control
        /// paints nothing of its own.
        /// </summary>
        public event IamgeDrawingEventHandler IamgeDrawControl;
        #endregion

        public imageControl()
        {
            InitializeComponent();

            //dBuffer Play
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            Currentwidth = this.Width;
        }

        /// <summary>
        /// mode true adds Zoom to the factor; mode false subtracts it and clamps at 1. The step is
        /// also stored as the keypad step. Example: _Zoom 1.3, Zoom_Init(0.5, false) gives 0.8,
        /// clamped to 1. With PanelWidth 400, Zoom_Init(0.5, true) from 1 gives 1.5 and a minimum
        /// scroll width of 600. ZoomState is not touched here.
        /// </summary>
        public float Zoom_Init(float Zoom, bool mode)        
        {
            if (mode)
            {
                this.addzoom = Zoom;
                this._Zoom += Zoom;
                AutoScroll = true;
                AutoScrollMinSize =  new Size((int)(PanelWidth * this._Zoom), (int)(PanelHeight * this._Zoom));
                Invalidate();

                if (this._Zoom > 1)
                {
                    this.isZoomMode = true;
                }
                else if (this._Zoom == 1)
                {
                    this.isZoomMode = false;
                }
            }
            else
            {
                this.subzoom = Zoom;
                if (this._Zoom > 1)
                {
                    this._Zoom -= Zoom;
                    if (this._Zoom < 1)
                        this._Zoom = 1;
                }
                else
                {
                    this._Zoom = 1;
                }

                AutoScroll = true;               
                AutoScrollMinSize = new Size((int)(PanelWidth * this._Zoom), (int)(PanelHeight * this._Zoom));
                Invalidate();

                if (this._Zoom > 1)
                {
                    this.isZoomMode = true;
                }
                else if (this._Zoom == 1)
                {
                    this.isZoomMode = false;
                }
            }

            return this._Zoom;
        }

        /// <summary>
        /// Returns to zoom 1, clears both zoom flags and shrinks the scroll area to the unzoomed
        /// panel size.
        /// </summary>
        public float Zoom_Base()
        {
            isZoomMode = false;
            ZoomState = false;
            _Zoom = 1;
            AutoScroll = true;
            AutoScrollMinSize = new Size((int)(PanelWidth * this._Zoom), (int)(PanelHeight * this._Zoom));
            Invalidate();
            return this._Zoom;
        }

        /// <summary>
        /// fontsize = (DefaultSize * Width * Zoom + AutoScrollPosition.X) / Currentwidth * 0.5.
        /// Example: DefaultSize 10, Width 489, Zoom 1, no scroll gives 10 * 489 / 489 * 0.5 = 5;
        /// doubling the width gives 10. Font needs a positive size.
        /// </summary>
        private Font HS_DrawString(string FontName, float DefaultSize)
        {
            float fontsize = 0;
            fontsize = (DefaultSize * Width * Zoom + AutoScrollPosition.X) / Currentwidth*0.5f;
            Font drawfont = new Font(FontName, fontsize, FontStyle.Bold);
            return drawfont;
        }

        /// <summary>
        /// Maps a client pixel back to percent coordinates. For TopLeft it reverses PointF: pixel
        /// 210, scroll -30, zoom 1.2, PanelWidth 400 gives (210 + 30) / 1.2 / 4 = 50.
        /// </summary>
        public PointF PointFRetrun(PointF Pointer)
        {
            RectangleF re = ClientRectangle;

            PointF point = new PointF();


            switch (_PointMode)
            {
                case PointInit.TopLeft:
                    {
                        point.X = (Pointer.X - this.AutoScrollPosition.X) / _Zoom / (PanelWidth * 0.01f);
                        point.Y  =  (Pointer.Y - this.AutoScrollPosition.Y) / _Zoom / (PanelHeight* 0.01f);
                    }
                    break;
                case PointInit.TopRight:
                    {
                        point.X  = (re.Right + Pointer.X / (PanelWidth * 0.01f)) / _Zoom - this.AutoScrollPosition.X;
                        point.Y = (re.Top - Pointer.Y / (PanelHeight * 0.01f)) / _Zoom - this.AutoScrollPosition.Y; ;                     
                    }
                    break;
                case PointInit.BottomLeft:
                    {
                        point.X =  (re.Left - Pointer.X / (PanelWidth * 0.01f)) / _Zoom - this.AutoScrollPosition.X;
                        point.Y =    (re.Bottom + PanelHeight * 0.01f * Pointer.Y)  / _Zoom - this.AutoScrollPosition.Y;
                    }
                    break;
                case PointInit.BottomRight:
                    {
                        point.X = (re.Right + Pointer.X/ (PanelWidth * 0.01f)) / this._Zoom - this.AutoScrollPosition.X;
                        point.Y = (re.Bottom + Pointer.Y / (PanelHeight * 0.01f)) / _Zoom - this.AutoScrollPosition.Y;                     
                    }
                    break;
            }
            return point;
        }

        /// <summary>
        /// Maps percent coordinates to client pixels. Each axis is offset from the chosen edge by
        /// PanelWidth or PanelHeight times 1%, multiplied by _Zoom, and then shifted by
        /// AutoScrollPosition, which is zero or negative. Example for TopLeft: PanelWidth 400, X 50
        /// gives 200; zoom 1.2 gives 240; scroll -30 gives 210. Right and bottom modes measure
        /// inward from the client width or height.
        /// </summary>
        public PointF PointF(float PointerX, float PointerY)
        {
            RectangleF re = ClientRectangle;

            PointF point = new PointF();
            switch (_PointMode)
            {
                case PointInit.TopLeft:
                    {
                        point.X = (re.Left + PanelWidth * 0.01f * PointerX) * _Zoom + this.AutoScrollPosition.X;
                        point.Y = (re.Top + PanelHeight * 0.01f * PointerY) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
                case PointInit.TopRight:
                    {
                        point.X = (re.Right - PanelWidth * 0.01f * PointerX) * _Zoom + this.AutoScrollPosition.X;
                        point.Y = (re.Top + PanelHeight * 0.01f * PointerY) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
                case PointInit.BottomLeft:
                    {
                        point.X = (re.Left + PanelWidth * 0.01f * PointerX) * _Zoom + this.AutoScrollPosition.X;
                        point.Y = (re.Bottom - PanelHeight * 0.01f * PointerY) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
                case PointInit.BottomRight:
                    {
                        point.X = (re.Right - PanelWidth * 0.01f * PointerX) * _Zoom + this.AutoScrollPosition.X;
                        point.Y = (re.Bottom - PanelHeight * 0.01f * PointerY) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
            }
            return point;
        }

        /// <summary>
        /// Origin mapped as in PointF; Width and Height are percents of the panel size. The mapped
        /// point is always the rectangle's top-left, so in right or bottom modes the shape still
        /// extends right and down. Example: Width 25, PanelWidth 400, zoom 1 gives 100 px.
        /// </summary>
        public RectangleF RectangleF(PointF Point,int Width,int Height)
        {
            RectangleF rec = new RectangleF();
            RectangleF re = ClientRectangle;

            switch (_PointMode)
            {
                case PointInit.TopLeft:
                    {
                        rec.X =(re.Left + PanelWidth * 0.01f * Point.X) * _Zoom + this.AutoScrollPosition.X;
                        rec.Y = (re.Top + PanelHeight * 0.01f * Point.Y) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
                case PointInit.TopRight:
                    {
                        rec.X = (re.Right - PanelWidth * 0.01f * Point.X) * _Zoom + this.AutoScrollPosition.X;
                        rec.Y = (re.Top + PanelHeight * 0.01f * Point.Y) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
                case PointInit.BottomLeft:
                    {
                        rec.X =(re.Left + PanelWidth * 0.01f * Point.X) * _Zoom + this.AutoScrollPosition.X;
                        rec.Y = (re.Bottom - PanelHeight * (0.01f * Point.Y)) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
                case PointInit.BottomRight:
                    {    rec.X = (re.Right - PanelWidth * 0.01f * Point.X) * _Zoom + this.AutoScrollPosition.X;
                        rec.Y = (re.Bottom - PanelHeight * 0.01f * Point.Y) * _Zoom + this.AutoScrollPosition.Y;
                    }
                    break;
            }
            rec.Width = (PanelWidth*0.01f) * Width* _Zoom ;
            rec.Height = (PanelHeight*0.01f) * Height* _Zoom ;

            return rec;
        }

        /// <summary>
        /// Every branch gives the straight-line distance. When the Y values match or the X values
        /// match, the code takes the plain coordinate difference. Example: (0,0) and (3,4) give 5.
        /// </summary>
        public float Distance(System.Drawing.PointF pt1, System.Drawing.PointF pt2)
        {
            float num1 = 0;
            System.Drawing.PointF pointF1, pointF2;
            if (pt1.X > pt2.X)
            {
                pointF1 = pt1; pointF2 = pt2;
                if (pointF2.Y < pointF1.Y)
                {
                    num1 = (float)Math.Sqrt(Math.Pow(Math.Abs(pointF1.X - pointF2.X), 2) + Math.Pow(Math.Abs(pointF1.Y - pointF2.Y), 2));
                }
                else if (pointF2.Y > pointF1.Y)
                {
                    num1 = (float)Math.Sqrt(Math.Pow(Math.Abs(pointF1.X - pointF2.X), 2) + Math.Pow(Math.Abs(pointF1.Y - pointF2.Y), 2));
                }
                else
                {
                    num1 = pointF1.X - pointF2.X;
                }
            }
            else if (pt1.X < pt2.X)
            {
                pointF1 = pt2; pointF2 = pt1;
                if (pointF2.Y < pointF1.Y)
                {
                    num1 = (float)Math.Sqrt(Math.Pow(Math.Abs(pointF1.X - pointF2.X), 2) + Math.Pow(Math.Abs(pointF1.Y - pointF2.Y), 2));
                }
                else if (pointF2.Y > pointF1.Y)
                {
                    num1 = (float)Math.Sqrt(Math.Pow(Math.Abs(pointF1.X - pointF2.X), 2) + Math.Pow(Math.Abs(pointF1.Y - pointF2.Y), 2));
                }
                else
                {
                    num1 = (float)Math.Sqrt(Math.Pow(Math.Abs(pointF1.X - pointF2.X), 2) + Math.Pow(Math.Abs(pointF1.Y - pointF2.Y), 2));
                }
            }
            else
            {
                num1 = Math.Abs(pt1.Y - pt2.Y);
            }
            return num1;
        }

        /// <summary>
        /// Records the logical size. Mode true turns scrolling on and sizes the scroll area to the
        /// zoomed panel. Mode false leaves AutoScrollMinSize unchanged and enables AutoScroll only
        /// while ZoomState is set.
        /// </summary>
        public void PanelSize(int _PanelWidth, int _PanelHeight,bool Mode)
        {
            PanelWidth = _PanelWidth;
            PanelHeight = _PanelHeight;

            if (Mode)
            {              
                AutoScroll = true;
                AutoScrollMinSize = new Size((int)(PanelWidth * this._Zoom), (int)(PanelHeight * this._Zoom));
            }
            else
            {
                if (ZoomState)
                {
                    AutoScroll = true;
                }
                else
                {
                    AutoScroll = false;
                }
                PanelWidth = _PanelWidth;
                PanelHeight = _PanelHeight;                           
            }
        }

        /// <summary>
        /// Hand cursor signals that right-drag panning is available.
        /// </summary>
        void MakeCursor()
        {
            if (isZoomMode)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void imageControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData includes modifiers, so keypad plus and minus zoom only when pressed alone.
            // The arrow branches compare KeyCode, so they also fire with Shift or Ctrl held.
            if (e.KeyData == Keys.Subtract)
            {
                ZoomState = true;

                if (this._Zoom > 1)
                {
                    this._Zoom -= this.subzoom;
                    if (this._Zoom < 1)
                        this._Zoom = 1;
                }
                else
                {
                    this._Zoom = 1;
                }

                if (this._Zoom > 1)
                {
                    this.isZoomMode = true;
                }
                else if (this._Zoom == 1)
                {
                    ZoomState = false;
                    this.isZoomMode = false;
                }

                AutoScroll = true;
               
                AutoScrollMinSize = new Size((int)(PanelWidth * this._Zoom), (int)(PanelHeight * this._Zoom));
                // AutoScrollPosition reads back as negative but is set with positive values.
                // Example: position (-50,-20) and mouse (100,80) set (150,100), moving the view by
                // the mouse offset.
                AutoScrollPosition = new Point(Math.Abs(AutoScrollPosition.X) + mpoint.X, Math.Abs(AutoScrollPosition.Y) + mpoint.Y);
                Invalidate();
            }

            else if (e.KeyData == Keys.Add)
            {
                ZoomState = true;
                // No upper limit is applied when zooming in.
                this._Zoom += this.addzoom;

                if (this._Zoom > 1)
                {
                    this.isZoomMode = true;
                }
                else if(this._Zoom==1)
                {
                    ZoomState = false;
                    this.isZoomMode = false;
                }

                AutoScroll = true;                
                AutoScrollMinSize = new Size((int)(PanelWidth * this._Zoom), (int)(PanelHeight * this._Zoom));
                AutoScrollPosition = new Point(Math.Abs(AutoScrollPosition.X) + mpoint.X, Math.Abs(AutoScrollPosition.Y) + mpoint.Y);
                Invalidate();
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Ten units per key press; the value is clamped to Maximum because assigning
                // outside the bar's range throws.
                Hscrollcnt +=10;
                if (Hscrollcnt < HorizontalScroll.Maximum)
                {
                }
                else
                {
                    Hscrollcnt = HorizontalScroll.Maximum;

                }
                HorizontalScroll.Value = Hscrollcnt;
            }
            else if (e.KeyCode == Keys.Left)
            {
                Hscrollcnt -= 10;
                if (Hscrollcnt > HorizontalScroll.Minimum)
                {
                }
                else
                {
                    Hscrollcnt = HorizontalScroll.Minimum;
                }
                HorizontalScroll.Value = Hscrollcnt;
            }
            else if (e.KeyCode == Keys.Up)
            {
                Vscrollcnt -= 10;
                if (Vscrollcnt > VerticalScroll.Minimum)
                {
                }
                else
                {
                    Vscrollcnt = VerticalScroll.Minimum;
                }
                VerticalScroll.Value = Vscrollcnt;
            }
            else if (e.KeyCode == Keys.Down)
            {
                Vscrollcnt += 10;
                if (Vscrollcnt < VerticalScroll.Maximum)
                {
                }
                else
                {
                    Vscrollcnt = VerticalScroll.Maximum;
                }
                VerticalScroll.Value = Vscrollcnt;
            }
        }

        /// <summary>
        /// Repaint on scroll so the mapped coordinates pick up the new AutoScrollPosition.
        /// </summary>
        private void imageControl_Scroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        private void imageControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.DragStartX = e.X;
                this.DragStartY = e.Y;
                // Stored as positive values because AutoScrollPosition is set with positive
                // coordinates.
                this.DragStartCurX = -this.AutoScrollPosition.X;
                this.DragStartCurY = -this.AutoScrollPosition.Y;
            }
        }

        private void imageControl_MouseUp(object sender, MouseEventArgs e)
        {
            MakeCursor();
        }

        private void imageControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Updated before any early return so keyboard zoom always sees the latest pointer
            // position.
            mpoint = e.Location;
            MakeCursor();
            if (e.Button == MouseButtons.Right)
            {
                if (isZoomMode)
                {
                    this.Cursor = Cursors.NoMove2D;
                }
                else
                    return;

                int CurrX = e.X;
                int CurrY = e.Y;

                int dX = CurrX - this.DragStartX;
                int dY = CurrY - this.DragStartY;

                // Moving the mouse right by dX scrolls left by the same amount. Negative results
                // are clamped to 0; the control limits the upper end.
                int newX = this.DragStartCurX - dX;
                int newY = this.DragStartCurY - dY;

                if (newX < 0) newX = 0;
                if (newY < 0) newY = 0;
                this.AutoScrollPosition = new Point(newX, newY);
            }
        }

        private void imageControl_Resize(object sender, EventArgs e)
        {
          
        }

        private void imageControl_Paint(object sender, PaintEventArgs e)
        {
            if (this.IamgeDrawControl != null)
            {
                // The client rectangle, not the zoomed panel size, is passed as Ref.
                Rectangle rect = this.ClientRectangle;
                Graphics g = e.Graphics;
                // Render options are applied before handlers run, so HS_IamgeQuality inside a
                // handler can override them.
                sydetro.Type.Var.RenderOption(g, sydetro.Type.RenderTypes.UsingVelraniaSetting);
                IamgeDrawControl(this, new IamgeDrawing(this, rect, g));
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then the panel itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires every mouse, key, scroll and paint handler; none of them run until this call. The
        /// 489 by 447 size set here becomes the Currentwidth baseline read by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(489, 447);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.imageControl_Scroll);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.imageControl_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageControl_MouseUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.imageControl_PreviewKeyDown);
            this.Resize += new System.EventHandler(this.imageControl_Resize);
            this.ResumeLayout(false);
        }
    }
}
