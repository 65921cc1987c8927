/*
 * Property setters, coordinate mapping, scrolling, zooming, a screen magnifier and item
 * measurement for a drawing panel that shows a world range from _StartPoint to _Endpoint. CalPoint
 * turns that range into the pixel-per-unit scale _Mutiple and the pixel corners MStartPoint and
 * MEndPoint, using _Zoom, _Margin and RulerSize. Most setters and HSMove_Zero rerun CalPoint
 * through MainSIzeSetting; HSMove_Center calls it directly after changing _Zoom. ZoomedArea,
 * HSMove_Center and the Get methods divide by MEndPoint minus MStartPoint, so they need CalPoint
 * to have run first. The #define DEBUG keeps the Debug.WriteLine call in CheckZoom compiled in
 * every build.
 */
#define DEBUG


using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using sydetro;
using sydetro.Type;
using System.Diagnostics;

using System.Drawing.Imaging;


namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// 그래픽 컨트롤
    /// </summary>

    public partial class GraphicsControl : PanelD
    {

        #region 속성관리


        /// <summary>
        /// Binds an external PictureBox as the preview: on assignment it turns off background image
        /// stretching and wires the four preview paint and mouse handlers defined elsewhere in this
        /// class.
        /// </summary>
        [Description("미리보기 패널")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        public PictureBox HsisPreviewPannel
        {
            set
            {
                // Assigning the same instance again skips the wiring, so its handlers are not
                // subscribed twice.
                if (PreviewPannel != value)
                {
                    PreviewPannel = value;
                    PreviewPannel.BackgroundImageLayout = ImageLayout.None;
                    PreviewPannel.Paint += new PaintEventHandler(PreviewPannel_Paint);
                    PreviewPannel.MouseDown += new MouseEventHandler(PreviewPannel_MouseDown);
                    PreviewPannel.MouseMove += new MouseEventHandler(PreviewPannel_MouseMove);
                    PreviewPannel.MouseUp += new MouseEventHandler(PreviewPannel_MouseUp);
                }
            }
            get
            {
                return PreviewPannel;
            }
        }

        [Description("줌사용여부 결정")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HsisZoomMode
        {
            set
            {
                this._ISZoomMode = value;
            }
            get
            {
                return _ISZoomMode;
            }
        }

        [Description("롤러의 한칸 단위를 설정합니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public PointF HsisRulerWidthHeight
        {
            set
            {
                this.RulerWidthHeight = value;
            }
            get
            {
                return RulerWidthHeight;
            }
        }

        [Description("키보드 아이템 이동 및 크기변경 증감소값")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public float HsisKeyMoveSensitivity
        {
            set
            {
                this._KeyMoveSensitivity = value;
            }
            get
            {
                return _KeyMoveSensitivity;
            }
        }

        [Description("내부 Paint 이벤트 사용유무")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HsisRuler
        {
            set
            {
                // The ruler takes 15 pixels on each axis when shown and none when hidden;
                // RulerSize enters CalPoint's scale, so MainSIzeSetting must rerun to refit the
                // drawing.
                _ISRuler = value;
                if (_ISRuler)
                {
                    RulerSize = new PointF(15, 15);
                    MainSIzeSetting();
                }
                else
                {
                    RulerSize = new PointF(0, 0);
                    MainSIzeSetting();
                }
            }
            get
            {
                return _ISRuler;
            }
        }

        [Description("내부 Paint 이벤트 사용유무")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HsisPaint
        {
            set
            {
                this._ISPaint = value;
            }
            get
            {
                return _ISPaint;
            }
        }

        [Description("내부 마우스 UP 이벤트 사용우무")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HsisMouseUP
        {
            set
            {
                this._ISMouseUP = value;
            }
            get
            {
                return _ISMouseUP;
            }
        }

        [Description("내부 마우스 Down 이벤트 사용우무")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HsisMouseDown
        {
            set
            {
                this._ISMouseDown = value;
            }
            get
            {
                return _ISMouseDown;
            }
        }

        [Description("내부 KEY 사용 유무")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HsisKeyDown
        {
            set
            {
                this._ISKeyDown = value;
            }
            get
            {
                return _ISKeyDown;
            }
        }

        [Description("아이템 선택 타입입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(ItemSelectType.Single)]
        public ItemSelectType HsisItemSelectType
        {
            set
            {
                _ItemSelectType = value;
            }
            get
            {
                return _ItemSelectType;
            }
        }

        [Description(" 아이템 선택 방법을 지정합니다.")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        public MouseButtons HsisItemClick
        {
            set
            {
                _ItemClick = value;
            }
            get
            {
                return _ItemClick;
            }
        }

        [Description(" 확대 값을 나타냅니다.")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        public float HsisZoomIn
        {
            // HSMove_Center divides _Zoom by this value when zooming in.
            set
            {
                _Zoomin = value;
            }
            get
            {
                return _Zoomin;
            }
        }

        [Description(" 축소 값을 나타냅니다.")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        public float HsisZoomOut
        {
            // HSMove_Center multiplies _Zoom by this value when zooming out.
            set
            {
                _ZoomOut = value;
            }
            get
            {
                return _ZoomOut;
            }
        }

        [Description("현재 줌 Factor값을 나타냄.")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        public float HsisZoomCurrent
        {
            // Read-only here; HSMove_Center changes _Zoom and raises the zoom event.
            get
            {
                return _Zoom;
            }
        }

        /// <summary>
        /// Returns the world-coordinate rectangle now visible in the client area, found by mapping
        /// the client corners (0,0) and (Width,Height) back through the current scroll offset.
        /// </summary>
        public RectangleF ZoomedArea
        {
            get
            {
                float dx = _Margin.X * 2.0F + RulerSize.X;
                float dy = _Margin.Y * 2.0F + RulerSize.Y;

                float dx1 = (float)((-AutoScrollPosition.X + RulerSize.X + _Margin.X)) / _Zoom;
                float dy1 = (float)((-AutoScrollPosition.Y + RulerSize.Y + _Margin.Y)) / _Zoom;

                float dx2 = (Width - dx) / _Zoom;
                float dy2 = (Height - dy) / _Zoom;

                RectangleF tRect = new RectangleF(dx1, dy1, dx2, dy2);
                PointF fPoint1 = new PointF();
                PointF fPoint2 = new PointF();
                PointF Mutiple = new PointF();

                // World units per pixel, the inverse of CalPoint's _Mutiple: with start 0, end
                // 100, MStartPoint 25 and MEndPoint 990, this gives 100 / 965, about 0.1036.
                Mutiple.X = ((_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X));
                Mutiple.Y = ((_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y));


                // AutoScrollPosition is negative when scrolled, so negating it adds the scrolled
                // distance; with scroll X of -200 and margin plus ruler of 25, the left edge is
                // (200 - 25) * 0.1036 + 0, about 18.13.
                fPoint1.X = ((0 - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) * Mutiple.X) + _StartPoint.X;
                fPoint1.Y = ((0 - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) * Mutiple.Y) + _StartPoint.Y;

                fPoint2.X = ((Width - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) * Mutiple.X) + _StartPoint.X;
                fPoint2.Y = ((Height - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) * Mutiple.Y) + _StartPoint.Y;
                // The width and height passed here are the spans between the two corners.
                tRect = new RectangleF(fPoint1.X, fPoint1.Y, fPoint2.X - fPoint1.X, fPoint2.Y - fPoint1.Y);
                return tRect;
            }
        }

        [Description("마우스 이동관련 내부 이벤트 사용유무")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HSisMouseMove
        {
            set
            {
                this._ISMouseMove = value;
            }
            get
            {
                return _ISMouseMove;
            }
        }

        [Description("마우스 스크롤 내부 이벤트 사용유무")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HSisMouseScroll
        {
            set
            {
                this._ISMouseScroll = value;
            }
            get
            {
                return _ISMouseScroll;
            }
        }

        [Description("포인트 시작 지점")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        public PointF HsStartPoint
        {
            set
            {
                // Changing either end of the world range changes the scale, so the setter
                // recomputes layout at once.
                this._StartPoint = value;
                MainSIzeSetting();
            }
            get
            {
                return _StartPoint;
            }
        }

        [Description("포인트 끝지점")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        public PointF HSEndpoint
        {
            set
            {
                this._Endpoint = value;
               MainSIzeSetting();
            }
            get
            {
                return _Endpoint;
            }
        }


        [Description("여백(X,Y)")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        [SettingsBindable(true)]
        public PointF HSMargin
        {
            set
            {
                // Unlike the start, end and size setters, this does not call MainSIzeSetting; a
                // new margin only takes effect at the next recompute.
                _Margin = value;
            }
            get
            {
                return _Margin;
            }
        }

        [Description("자동 사이즈의 크기를 지정합니다.")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        [SettingsBindable(true)]
        public Point HSPitToscreenSize
        {
            set
            {
                // Gives the unzoomed pixel size of the drawing; MainSIzeSetting multiplies it by
                // _Zoom to size the scroll area.
                _PitToscreenSize = value;
                MainSIzeSetting();
            }
            get
            {
                return _PitToscreenSize;
            }
        }

        [Description("패널 사이즈 여부(True : 고정 / False : 자동사이즈)")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        [DefaultValue(true)]
        public bool HSPitToscreen
        {
            set
            {
                // HSMove_Center clears this field directly when it zooms, without calling
                // MainSIzeSetting.
                _PitToscreen = value;
                MainSIzeSetting();
            }
            get
            {
                return _PitToscreen;
            }
        }

        [Description("포인트 기준을 설정합니다.")]
        [Localizable(false)]
        [Browsable(true)]
        [Category("IASM")]
        public imageControl.PointInit PointMode
        {
            set
            {
                _PointMode = value;
            }
            get
            {
                return _PointMode;
            }
        }

        #endregion
        /// <summary>
        /// Where a compared point lies relative to a main point; the XSame and YSame values cover
        /// points sharing one coordinate.
        /// </summary>
        enum CompareType
        {
            RightTop, RightBottom, LeftTop, LeftBottom, XSameYup, XSameYdown, YSameXup, YSameXDown
        }
        /// <summary>
        /// Classifies ComparePoint against MainPoint by exact float equality first, then by the
        /// signs of the X and Y differences.
        /// </summary>
        private CompareType PointCompare(PointF MainPoint, PointF ComparePoint)
        {
            CompareType rtnPoint = CompareType.LeftBottom;
            //X 동일
            if (MainPoint.X == ComparePoint.X)
            {
                if (ComparePoint.Y > MainPoint.Y)
                {
                    rtnPoint = CompareType.XSameYup;
                }
                else
                {
                    rtnPoint = CompareType.XSameYdown;
                }
            }
            //Y 동일
            else if (MainPoint.Y == ComparePoint.Y)
            {
                if (ComparePoint.X > MainPoint.X)
                {
                    rtnPoint = CompareType.YSameXup;
                }
                else
                {
                    rtnPoint = CompareType.YSameXDown;
                }
            }
            else
            {
                if (ComparePoint.X > MainPoint.X)
                {
                    //우측하단
                    if (ComparePoint.Y > MainPoint.Y)
                    {
                        rtnPoint = CompareType.RightBottom;
                    }
                    else
                    {
                        rtnPoint = CompareType.RightTop;
                    }
                }
                else
                {
                    if (ComparePoint.Y > MainPoint.Y)
                    {
                        rtnPoint = CompareType.LeftBottom;
                    }
                    else
                    {
                        rtnPoint = CompareType.LeftTop;
                    }
                }
            }
            return rtnPoint;
        }

        /// <summary>
        /// Captures a screen square around pt for the magnifier and passes it to UpdateZoomedImage
        /// on the UI thread; nothing happens when no magnifier box is set or a previous update is
        /// still running.
        /// </summary>
        private void CheckZoomedImage(System.Drawing.Point pt)
        {
            try
            {
                if (HsisImageMouseZoom != null)
                {
                    // _isZoomWorking is set by UpdateZoomedImage for the whole redraw, so captures
                    // that arrive meanwhile are dropped rather than queued.
                    if (!this._isZoomWorking)
                    {
                        try
                        {
                            // The capture is the magnifier size divided by _MagnifierZoom, later
                            // stretched back to full size: a 200x200 box at zoom 4 captures 50x50
                            // pixels.
                            Bitmap bmp = new Bitmap(HsisImageMouseZoom.Width / this._MagnifierZoom, HsisImageMouseZoom.Height / this._MagnifierZoom);
                            Graphics g = Graphics.FromImage(bmp);
                            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            // pt is in client coordinates; subtracting half the capture size
                            // centres the square on it before PointToScreen converts it for
                            // CopyFromScreen.
                            g.CopyFromScreen(PointToScreen(new System.Drawing.Point((int)(pt.X - bmp.Width / 2F), (int)(pt.Y - bmp.Height / 2F))), new System.Drawing.Point(0, 0), new System.Drawing.Size(bmp.Width, bmp.Height));
                            // The Graphics and bitmap are passed to the update on the UI thread,
                            // which disposes both.
                            this.InvokeEx(() =>
                            {
                                UpdateZoomedImage(g, pt, bmp);
                            }, Type.AggregateExceptionHandle.Instance);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("MAG Area Drawimg에서 오류가 발생하였습니다." + ExtensionObject.ToTrim(ex), "오류", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Stretches the captured bitmap into a new image the size of the magnifier, adds a
        /// crosshair, scale ticks and text, then swaps it in as the magnifier's background image.
        /// </summary>
        private void UpdateZoomedImage(Graphics g, PointF e, Bitmap bmp)
        {
            // Held true until the end so CheckZoomedImage skips new captures while this one is
            // drawn.
            _isZoomWorking = true;
            if (bmp == null)
            {
                _isZoomWorking = false;
            }
            else
            {
                int w = HsisImageMouseZoom.Width;
                int h = HsisImageMouseZoom.Height;
                float jw = w / 2;
                float jh = h / 2;
                Bitmap newImage = new Bitmap(HsisImageMouseZoom.Width, HsisImageMouseZoom.Height);
                Graphics dG = Graphics.FromImage(newImage);
                dG.DrawImage(bmp,
                new RectangleF(0, 0, newImage.Width, newImage.Height),
                new RectangleF(0, 0, bmp.Width, bmp.Height),
                GraphicsUnit.Pixel);
                bmp.Dispose();
                bmp = null;
                // The centre pixel of the enlarged capture is the colour under the mouse, read
                // before any overlay lines are drawn on top.
                MouseCenterColor = newImage.GetPixel(newImage.Width / 2, newImage.Height / 2);
                Color _hsColor = Color.FromArgb(_Magnifieralpha, _MagnifierColor);
                dG.DrawLine(new Pen(_hsColor, 0.2F), new PointF(jw, 0F), new PointF(jw, ImageMouseZoom.Height));
                dG.DrawLine(new Pen(_hsColor, 0.2F), new PointF(0F, jh), new PointF(ImageMouseZoom.Width, jh));

                // Tick spacing in pixels is the panel zoom times the magnifier zoom times i; with
                // _Zoom 1, _MagnifierZoom 4 and _MagnifierRulCnt 5, ticks fall every 20 pixels for
                // i = 5, 10, ..., 115, 23 per direction.
                float zmulX = (_Zoom) * _MagnifierZoom;
                float zmulY = (_Zoom) * _MagnifierZoom;
                float tickw = 2F;
                float splitRule = 1.0F * _MagnifierRulCnt;
                // i only advances for a positive _MagnifierRulCnt; the bound of 120 is in the same
                // units as i.
                for (float i = splitRule; i < 120; i += splitRule)
                {
                    //x축
                    dG.DrawLine(new Pen(_hsColor, 0.1F), new PointF(jw + (zmulX * i), h / 2 - tickw), new PointF(jw + (zmulX * i), h / 2 + tickw));
                    dG.DrawLine(new Pen(_hsColor, 0.1F), new PointF(jw - (zmulX * i), h / 2 - tickw), new PointF(jw - (zmulX * i), h / 2 + tickw));
                    //y축
                    dG.DrawLine(new Pen(_hsColor, 0.1F), new PointF(w / 2 - tickw, jh + (zmulY * i)), new PointF(w / 2 + tickw, jh + (zmulY * i)));
                    dG.DrawLine(new Pen(_hsColor, 0.1F), new PointF(w / 2 - tickw, jh - (zmulY * i)), new PointF(w / 2 + tickw, jh - (zmulY * i)));
                }
                // Top-left label gives one tick step as _MagnifierScale times the tick count in
                // mm; the right-aligned label shows the magnifier ratio.
                dG.DrawString("한칸 : " + ((float)_MagnifierScale * _MagnifierRulCnt).ToString() + "mm", MagniFont, new Pen(_MagnifierColor).Brush, 3F, 3F);
                dG.DrawString("축척 1 : " + _MagnifierZoom.ToString(), MagniFont, new Pen(_MagnifierColor).Brush, new RectangleF(0F, 3F, (float)(newImage.Width - 3), 30F), AllRightTopFormat);
                // The old background is kept until the new image is assigned, then disposed, so
                // the box never holds a disposed image.
                Image Old = null;
                if (ImageMouseZoom.BackgroundImage != null)
                    Old = (Bitmap)ImageMouseZoom.BackgroundImage;
                ImageMouseZoom.BackgroundImage = newImage;
                if (Old != newImage && Old != null)
                {
                    Old.Dispose();
                    Old = null;
                }
                // Both the capture Graphics from CheckZoomedImage and the local one are disposed
                // here, after the new image is in place.
                g.Dispose();
                dG.Dispose();
                try
                {
                    this.InvokeEx(() =>
                    {
                        ImageMouseZoom.Refresh();
                    }, Type.AggregateExceptionHandle.Instance);
                }
                catch { }
                _isZoomWorking = false;
            }
        }

        /// <summary>
        /// 모니터 계산을 초기화를 합니다.
        /// </summary>
        private void MainSIzeSetting()
        {
            // Rebuilds the layout from the fitted screen size: rescales through CalPoint, sizes
            // the scroll area, repaints, then refreshes the magnifier at the last mouse position
            // and the preview.
            _AllWidth = _PitToscreenSize.X;
            _AllHeight = _PitToscreenSize.Y;
            CalPoint(_AllWidth, _AllHeight);
            float w = _AllWidth * _Zoom;
            float h = _AllHeight * _Zoom;

            AutoScroll = true;
            // The scroll area is the unzoomed size times _Zoom, truncated: 1000x800 at zoom 1.5
            // gives 1500x1200.
            this.AutoScrollMinSize = new Size((int)w, (int)h);
            Refresh();
            CheckZoomedImage(LastMousePosition);
            CheckCurrentPreviewPos();
        }

        /// <summary>
        /// x,y가 데이타를 찾는 기능
        /// </summary>
        /// <param name="Pointer"></param>
        /// <returns></returns>
        private PointF[] HSPointMinMax(PointF[] Pointer)
        {
            // Returns two corners built from the array: index 0 tracks the smallest X and index 1
            // the largest X, with each Y changed only when the point's X differs from or beats
            // that corner's X; an empty array returns two (0,0) points.
            PointF[] rtnPointer = new PointF[2];
            for (int i = 0; i < Pointer.Length; i++)
            {
                if (i == 0)
                {
                    rtnPointer[0].X = Pointer[i].X;
                    rtnPointer[0].Y = Pointer[i].Y;
                    rtnPointer[1].X = Pointer[i].X;
                    rtnPointer[1].Y = Pointer[i].Y;
                }

                // A point whose X equals the current minimum X leaves Y unchanged, so a lower Y at
                // the same X is not taken.
                if (rtnPointer[0].X > Pointer[i].X)
                {
                    rtnPointer[0].X = Pointer[i].X;
                    if (rtnPointer[0].Y > Pointer[i].Y)
                    {
                        rtnPointer[0].Y = Pointer[i].Y;
                    }
                }
                else if (rtnPointer[0].X < Pointer[i].X)
                {
                    if (rtnPointer[0].Y > Pointer[i].Y)
                    {
                        rtnPointer[0].Y = Pointer[i].Y;
                    }
                }
                if (rtnPointer[1].X < Pointer[i].X)
                {
                    rtnPointer[1].X = Pointer[i].X;
                    if (rtnPointer[1].Y < Pointer[i].Y)
                    {
                        rtnPointer[1].Y = Pointer[i].Y;
                    }
                }
                else if (rtnPointer[1].X > Pointer[i].X)
                {
                    if (rtnPointer[1].Y < Pointer[i].Y)
                    {
                        rtnPointer[1].Y = Pointer[i].Y;
                    }
                }
            }
            return rtnPointer;
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        private bool ThumbnailCallback()
        {
            return true;
        }

        /// <summary>
        /// 좌표 배율과 화면상의 시작/끝 지점을 계산합니다.
        /// </summary>
        private void CalPoint(float w, float h)
        {
            // Scale is the pixels left after two margins and the ruler, divided by the world
            // range; with w 1000, zoom 1, margin 10, ruler 15 and range 0 to 100, _Mutiple.X is
            // (1000 - 20 - 15) / 100 = 9.65.
            PointF Range = new PointF();
            Range.X = _Endpoint.X - _StartPoint.X;
            Range.Y = _Endpoint.Y - _StartPoint.Y;
            _Mutiple.X = (w * _Zoom - _Margin.X * 2.0F - RulerSize.X) / Range.X;
            _Mutiple.Y = (h * _Zoom - _Margin.Y * 2.0F - RulerSize.Y) / Range.Y;
            // The two start products cancel, so MStartPoint is always margin plus ruler, 25 in the
            // example, and MEndPoint there is 100 * 9.65 + 25 = 990.
            MStartPoint.X = (_StartPoint.X * _Mutiple.X) - (_StartPoint.X * _Mutiple.X) + (_Margin.X + RulerSize.X);
            MStartPoint.Y = (_StartPoint.Y * _Mutiple.Y) - (_StartPoint.Y * _Mutiple.Y) + (_Margin.Y + RulerSize.Y);
            // Like the start, the end offset here adds the margin and the ruler, as
            // HSTransCenterPointFZoom does when it recomputes the end.
            MEndPoint.X = (_Endpoint.X * _Mutiple.X) - (_StartPoint.X * _Mutiple.X) + (_Margin.X + RulerSize.X);
            MEndPoint.Y = (_Endpoint.Y * _Mutiple.Y) - (_StartPoint.Y * _Mutiple.Y) + (_Margin.Y + RulerSize.Y);
        }


        /// <summary>
        /// Finds the first entry in HSItem with the item's key, fills in its area, length, min/max
        /// points and bounding rectangle by drawing type, and writes the item back to that slot; no
        /// match leaves HSItem unchanged.
        /// </summary>
        private void HsItemAreaLength(DrawingItem item)
        {

            float MutableArea = 0.0f;
            float mx = 0.0f;
            float my = 0.0f;
            for (int i = 0; i < HSItem.Count; i++)
            {
                if (HSItem[i].Key == item.Key)
                {
                    switch (item.type)
                    {
                        case Type.DrawType.Line:
                            // Lines get a length from the summed segment lengths and an area of 25
                            // times that length.
                            item.AllLength = CalLineLength(item.Lines);
                            item.AllArea = CalLineArea(item.AllLength);

                            item.MinMaxPt = iasm.Graphic.PointMinMax(item.Lines, 0, 0, 0);
                            item.RectangleArea = iasm.Graphic.PolygonToRectangeF(item.MinMaxPt.Min, item.MinMaxPt.Max);
                            break;
                        case Type.DrawType.Circle:
                            item.AllArea = CalArea(item.Start, item.End, Type.DrawType.Circle);

                            item.MinMaxPt = iasm.Graphic.PointMinMax(item.Start, item.End);
                            item.RectangleArea = iasm.Graphic.PolygonToRectangeF(item.MinMaxPt.Min, item.MinMaxPt.Max);
                            break;
                        case Type.DrawType.Rectangle:
                            item.AllArea = CalArea(item.Start, item.End, Type.DrawType.Rectangle);

                            item.MinMaxPt = iasm.Graphic.PointMinMax(item.Start, item.End);
                            item.RectangleArea = iasm.Graphic.PolygonToRectangeF(item.MinMaxPt.Min, item.MinMaxPt.Max);
                            break;
                        case Type.DrawType.Polygon:
                        case Type.DrawType.MultiPolygon:
                            // The reference point is Start plus half the absolute span to End on
                            // each axis.
                            mx = item.Start.X + ((float)(System.Math.Abs(item.Start.X - item.End.X)) / 2);
                            my = item.Start.Y + ((float)(System.Math.Abs(item.Start.Y - item.End.Y)) / 2);
                            for (int j = 0; j < item.Lines.Length; j++)
                            {
                                if (j == item.Lines.Length - 1)
                                {
                                    // Each term is the signed shoelace area of the triangle
                                    // (reference point, vertex j, next vertex), and the last
                                    // vertex closes back to vertex 0; for the square
                                    // (0,0),(2,0),(2,2),(0,2) with reference (1,1), each term is 1
                                    // and the total is 4.
                                    MutableArea += 0.5f * (((mx * item.Lines[j].Y) + (item.Lines[j].X * item.Lines[0].Y) + (item.Lines[0].X * my)) - ((item.Lines[j].X * my) + (item.Lines[0].X * item.Lines[j].Y) + (mx * item.Lines[0].Y)));
                                }
                                else
                                {
                                    MutableArea += 0.5f * (((mx * item.Lines[j].Y) + (item.Lines[j].X * item.Lines[j + 1].Y) + (item.Lines[j + 1].X * my)) - ((item.Lines[j].X * my) + (item.Lines[j + 1].X * item.Lines[j].Y) + (mx * item.Lines[j + 1].Y)));
                                }
                            }
                            item.AllArea = (float)System.Math.Abs(MutableArea);
                            item.MinMaxPt = iasm.Graphic.PointMinMax(item.Lines, 0, 0, 0);
                            item.RectangleArea = iasm.Graphic.PolygonToRectangeF(item.MinMaxPt.Min, item.MinMaxPt.Max);
                            break;
                        case Type.DrawType.Triangle:
                            item.AllArea = CalArea(item.Start, item.End, Type.DrawType.Triangle);
                            item.MinMaxPt = iasm.Graphic.PointMinMax(item.Start, item.End);
                            item.RectangleArea = iasm.Graphic.PolygonToRectangeF(item.MinMaxPt.Min, item.MinMaxPt.Max);
                            break;
                        case Type.DrawType.Cross:
                            break;
                        case Type.DrawType.Ruller:
                            break;
                    }
                    // Cross and ruler items get no new values but are still written back to the
                    // slot.
                    HSItem[i] = item;
                    break;
                }
            }

        }

        /// <summary>
        /// Writes a debug line when the zoom, as trimmed text, is six or more characters long.
        /// </summary>
        private void CheckZoom()
        {
            float zoom = _Zoom;
            if ((ExtensionObject.ToTrim(zoom)).Length >= 6)
            {
                System.Diagnostics.Debug.WriteLine("줌상태 이상");
            }
        }

        /// <summary>
        /// 면적 = C * D
        /// </summary>
        private float CalArea(PointF Start, PointF End, Type.DrawType type)
        {
            // Area from the box spanned by Start and End: width times height for a rectangle, half
            // that for a triangle, and pi times the half-axes for a circle or ellipse; any other
            // type gives 0.
            PointF fStart = new PointF();
            PointF fEnd = new PointF();
            float AreaStart;
            float AreaEnd;

            float rtnArea = 0.0F;

            // Swapping by X does not change the result, since both spans take Math.Abs.
            if (Start.X <= End.X)
            {
                fStart = Start;
                fEnd = End;
            }
            else if (Start.X > End.X)
            {
                fStart = End;
                fEnd = Start;
            }
            AreaStart = Math.Abs(fEnd.X - fStart.X);
            AreaEnd = Math.Abs(fEnd.Y - fStart.Y);

            if (type == Type.DrawType.Rectangle)
            {
                rtnArea = (AreaStart) * (AreaEnd);
            }
            else if (type == Type.DrawType.Circle)
            {
                // A 4x4 box gives pi * 2^2, about 12.57; a 4x2 box takes the ellipse branch, pi *
                // 2 * 1, about 6.28.
                if (AreaStart == AreaEnd)
                {
                    rtnArea = (float)Math.PI * (float)Math.Pow(AreaStart / 2, 2);
                }
                else
                {
                    //타원일때 방식
                    rtnArea = (float)((((float)AreaStart / 2) * ((float)AreaEnd / 2)) * Math.PI);
                }
            }
            else if (type == Type.DrawType.Triangle)
            {
                rtnArea = (AreaStart * AreaEnd) / 2;
            }
            return rtnArea;
        }

        /// <summary>
        /// Multiplies the length by 25: a length of 4 gives 100.
        /// </summary>
        private float CalLineArea(float Lines)
        {
            float rtnLine = 0.0F;
            rtnLine = Lines * 25;
            return rtnLine;
        }

        private float CalLineLength(PointF[] Lines)
        {
            float Area = 0.0F;
            // Adds HSDistance for each consecutive pair; with fewer than two points the loop does
            // not run and 0 is returned.
            for (int i = 0; i < Lines.Length - 1; i++)
            {
                Area += HSDistance(Lines[i], Lines[i + 1]);
            }
            return Area;
        }

        public void HSMove_Zero()
        {
            // Scrolls to the origin and reruns the full layout, which also refreshes the magnifier
            // and preview.
            this.AutoScrollPosition = new Point(0, 0);
            MainSIzeSetting();
        }

        /// <summary>
        /// 현재 스크롤바를 중심위치로 이동시킵니다.
        /// </summary>
        public void HSMove_Center(bool zoommode)
        {
            // Zooms in or out when zoom mode is on, then rescrolls so the offset kept in world
            // units matches the new scale.
            PointF Mutiple = new PointF();
            PointF Scroll = new PointF();

            // The pre-zoom units-per-pixel, taken before _Zoom and _Mutiple change.
            Mutiple.X = ((_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X));
            Mutiple.Y = ((_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y));
            Scroll.X = ((this.Width / 2 - this.AutoScrollPosition.X - (_Margin.X + RulerSize.X)) * Mutiple.X) + _StartPoint.X;
            Scroll.Y = ((this.Height / 2 - this.AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) * Mutiple.Y) + _StartPoint.Y;

            // With zoom mode off only the rescroll below runs, at the unchanged scale.
            if (_ISZoomMode)
            {
                _PitToscreen = false;
                float Old_Zoom = _Zoom;
                if(zoommode)
                {
                    // Zooming in divides by HsisZoomIn and zooming out multiplies by HsisZoomOut;
                    // with _Zoom 1 and HsisZoomIn 0.5, zooming in gives 2.
                    _Zoom /= _Zoomin;
                }
                else
                {
                    _Zoom *= _ZoomOut;
                }
                CheckZoom();
                _AllWidth = _PitToscreenSize.X;
                _AllHeight = _PitToscreenSize.Y;
                // Rescaled inline rather than through MainSIzeSetting, so no repaint or magnifier
                // update happens here.
                CalPoint(_AllWidth, _AllHeight);
                float w = _AllWidth * _Zoom;
                float h = _AllHeight * _Zoom;

                AutoScroll = true;
                AutoScrollMinSize = new Size((int)w, (int)h);
                Type.HSZoom Zoom_Evnet = null;
                if (zoommode)
                {
                    Zoom_Evnet = new Type.HSZoom(_Zoom, Old_Zoom, Type.ZoomState.Zoom_IN);
                }
                else
                {
                    Zoom_Evnet = new Type.HSZoom(_Zoom, Old_Zoom, Type.ZoomState.Zoom_Out);
                }
                // The event carries both the new and the previous zoom, with a state telling which
                // direction was taken.
                Fire_Hs_ZoomEvent(Zoom_Evnet);
            }
            PointF NotmalPoint1, NotmalPoint2;
            NotmalPoint1 = Scroll;
            NotmalPoint2 = new PointF();
            // NotmalPoint1 minus NotmalPoint2 reduces to the current scroll offset times the old
            // units-per-pixel, so Scroll itself cancels out.
            NotmalPoint2.X = NotmalPoint1.X - (-this.AutoScrollPosition.X * Mutiple.X);
            NotmalPoint2.Y = NotmalPoint1.Y - (-this.AutoScrollPosition.Y * Mutiple.Y);
            // That world offset is multiplied by the new _Mutiple to give the new pixel scroll
            // position.
            HSMove_PositionZoomMode(new PointF(NotmalPoint1.X - NotmalPoint2.X, NotmalPoint1.Y - NotmalPoint2.Y));
            // Any partial-zoom state is cleared whether or not a zoom happened.
            _ISPartZoom = false;
        }

        private void HSMove_PositionZoomMode(PointF pt)
        {
            // Converts a world offset to a pixel scroll position, repaints the client area, and
            // applies the position truncated to integers.
            PointF uPoint = HSTransCenterPointFZoom(pt);
            base.Invalidate(base.ClientRectangle);
            base.AutoScrollPosition = new Point((int)uPoint.X, (int)uPoint.Y);
        }

        /// <summary>
        /// 현재 포인트 좌표 구하기
        /// </summary>
        private PointF HSTransCenterPointFZoom(PointF CurrentPoint)
        {
            PointF MulPoint = new PointF();
            // In preview sequence mode the point is offset by margin, ruler and start without
            // scaling; otherwise it is scaled by _Mutiple.
            if (isPreviewSeq)
            {
                MulPoint.X = CurrentPoint.X + (_Margin.X + RulerSize.X) - _StartPoint.X;
                MulPoint.Y = CurrentPoint.Y + (_Margin.Y + RulerSize.Y) - _StartPoint.Y;
            }
            else
            {
                MulPoint.X = CurrentPoint.X * _Mutiple.X;
                MulPoint.Y = CurrentPoint.Y * _Mutiple.Y;
                // The scaling branch also refreshes MStartPoint and MEndPoint from the current
                // _Mutiple, with the same formulas as CalPoint.
                MStartPoint.X = (_StartPoint.X * _Mutiple.X) - (_StartPoint.X * _Mutiple.X) + (_Margin.X + RulerSize.X);
                MStartPoint.Y = (_StartPoint.Y * _Mutiple.Y) - (_StartPoint.Y * _Mutiple.Y) + (_Margin.Y + RulerSize.Y);
                MEndPoint.X = (_Endpoint.X * _Mutiple.X) - (_StartPoint.X * _Mutiple.X) + (_Margin.X + RulerSize.X);
                MEndPoint.Y = (_Endpoint.Y * _Mutiple.Y) - (_StartPoint.Y * _Mutiple.Y) + (_Margin.Y + RulerSize.Y);
            }
            return MulPoint;
        }

        /// <summary>
        /// 스크롤바 이동시키기
        /// </summary>
        public void HSMove_Position(PointF pt)
        {
            // pt is in pixels; the AutoScrollPosition setter takes positive offsets, while its
            // getter returns them negated.
            base.Invalidate(base.ClientRectangle);
            base.AutoScrollPosition = new Point((int)pt.X, (int)pt.Y);
        }

        /// <summary>
        ///Screen 좌표에서 30부터시작하는것들 위치 찾기
        /// </summary>
        public PointF HSGetLeftTopPoint()
        {
            PointF Scroll = new PointF();
            PointF Mutiple = new PointF();
            Mutiple.X = ((_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X));
            Mutiple.Y = ((_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y));
            // Scales the scroll offset and the start to world units, then adds margin plus ruler
            // in pixels unscaled.
            Scroll.X = (float)((-this.AutoScrollPosition.X * Mutiple.X) + (this._Margin.X + RulerSize.X) - (_StartPoint.X * Mutiple.X));
            Scroll.Y = (float)((-this.AutoScrollPosition.Y * Mutiple.Y) + (this._Margin.Y + RulerSize.Y) - (_StartPoint.Y * Mutiple.Y));
            return Scroll;
        }

        public PointF HsGetCenterPoint()
        {
            PointF Scroll = new PointF();
            PointF Mutiple = new PointF();
            Mutiple.X = ((_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X));
            Mutiple.Y = ((_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y));

            // Scrolled distance plus half the client size, times units-per-pixel, without
            // subtracting margin or ruler or adding the start.
            Scroll.X = ((-this.AutoScrollPosition.X) + (this.Width / 2)) * Mutiple.X;
            Scroll.Y = ((-this.AutoScrollPosition.Y) + (this.Height / 2)) * Mutiple.Y;

            return Scroll;
        }
    }
}
