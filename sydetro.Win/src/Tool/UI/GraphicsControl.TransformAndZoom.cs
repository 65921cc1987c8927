/*
 * Converts points and rectangles between panel pixels, zoomed "real" pixels and the coordinate
 * system, drives zooming, refreshes the preview panel and handles the control's life-cycle events.
 * The transforms share several pieces of state: the coordinate range _StartPoint/_Endpoint, the
 * padding _Margin plus RulerSize, the zoom factor _Zoom, the fit-to-screen base size
 * _PitToscreenSize and the WinForms AutoScrollPosition. isPreviewSeq switches every transform to a
 * plain offset with no scaling. The zoom methods save the old _Zoom, set a new one, call
 * MainSIzeSetting (after CheckZoom in some of them) and then fire the zoom event with the new and
 * previous values. Painting draws the items and can queue a scaled render of the whole map into
 * PreviewPannel; closing the parent form disposes item images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// 어플리케이션을 만들기 위한 개체에 그래픽 출력을 보여주거나 개체의 위치를 옮기 는 등의 인터페이스 기능을 수행하는 컨트롤 입니다.
    /// 스크린에 출력되는 모든 영역을 AutoScroll를 색용하며 Mouse Wheel을 이용하여 이동하거나 각 개체의 크키만큼 출력 점의 위치를 Zoom_In / Zoom_Out를 할수가 있습니다.
    /// 또한 Pit To Screen 기능으로 출력 개체를 스크린을 꽉채워 보여줍니다.

    /// GraphicsControl은 HSItem를 포함하여 스크린에 정해진 방향으로 출력시켜주며, 출력개체에 대한 이벤트를 발생시킵니다.
    /// 모든 출력값은 PIT값을 기준으로 하여 SCreen 비율에 맡게 Zoom_In/Zoom_Out에 따라 출력합니다.
    /// </summary>
    public partial class GraphicsControl : PanelD
    {
        /// <summary>
        /// 현재 GraphicsControl를 기준으로 CurrentPoint Point를 Coordinate System(에서 모든 좌표계산을 하는 좌표계)로 변환한다.
        /// displayRectangle(실제 출력되는 영역) 을 기준으로 한 CurrentPoint Point의 X,Y 위치를 Coordinate System의 X Y 에서의 Point위치로 변환시켜준다.
        /// </summary>
        /// <param name="CurrentPoint">Coordinate System의 X,Y값으로 변환할 Panel X,Y 값</param>
        /// <returns>Coordinate System의 X,Y값으로 변환된 값</returns>
        private System.Drawing.PointF HSTransCenterPointF(System.Drawing.PointF CurrentPoint)
        {
            System.Drawing.PointF NPt = new System.Drawing.PointF();

            // In preview mode the point is moved by the margin-plus-ruler offset and rebased on
            // _StartPoint, with no scaling. Example: X 100, margin 10, ruler 20 and start 5 give
            // 100 + 30 - 5 = 125. Outside preview mode the point is returned unchanged.
            if (isPreviewSeq == true)
            {
        NPt.X = CurrentPoint.X + (_Margin.X + RulerSize.X) - _StartPoint.X;
        NPt.Y = CurrentPoint.Y + (_Margin.Y + RulerSize.Y) - _StartPoint.Y;
      }
      else
      {
        NPt.X = CurrentPoint.X;
        NPt.Y = CurrentPoint.Y;
      }
    
            return NPt;
        }


        // One Pixel의 화면비율을 반환해준다.
        /// <summary>
        ///  Coordinate System의 1Pixel이 스크린상의 몇Pixel과 매칭이 되는지의 비율을 반환해준다.
        /// </summary>
        /// <returns></returns>

        public System.Drawing.PointF HsTransOnePixel()
        {
            // Coordinate span divided by the usable pit width or height, which is the size minus
            // both margins and the ruler. Example: start 0, end 1000, pit 1240, margin 10 and
            // ruler 20 give 1000 / 1200 ≈ 0.833 coordinate units per unzoomed pixel. This is float
            // division, so a usable size of zero yields infinity or NaN instead of throwing.
            var NPt = new System.Drawing.PointF
            {
                X = (_Endpoint.X - _StartPoint.X) / (_PitToscreenSize.X - _Margin.X * 2f - RulerSize.X),
                Y = (_Endpoint.Y - _StartPoint.Y) / (_PitToscreenSize.Y - _Margin.Y * 2f - RulerSize.Y)
            };


            return NPt;
        }


        /// <summary>
        /// RectangleF Coordinate System을 기준으로 현재 SCreen위치에 보여지는 위치의 RectangleF 계산하여 반환해준다 (Height,Width,Location범위)
        /// </summary>
        /// <param name="rect">변환할 Rectangle</param>
        /// <returns></returns>
        public System.Drawing.RectangleF HSTransRectangleF(System.Drawing.RectangleF rect)
        {
            // Passes the rectangle's top-left and bottom-right corners to the two-point overload.
            return HSTransRectangleF(new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Bottom));
        }

        public System.Drawing.RectangleF HSTransRectangleF(System.Drawing.PointF StartPoint, System.Drawing.PointF EndPointF)
        {
            System.Drawing.RectangleF NRect = new System.Drawing.RectangleF();
            System.Drawing.PointF SPt = new System.Drawing.PointF();
            System.Drawing.PointF EPt = new System.Drawing.PointF();
            // The corners are normalized to min/max first, so callers may give the two points in
            // any order.
            SPt.X = System.Math.Min(StartPoint.X, EndPointF.X);
            SPt.Y = System.Math.Min(StartPoint.Y, EndPointF.Y);
            EPt.X = System.Math.Max(StartPoint.X, EndPointF.X);
            EPt.Y = System.Math.Max(StartPoint.Y, EndPointF.Y);
            // Each corner goes through HSTransPointF, which is defined elsewhere in the class. The
            // size is the difference of the transformed corners, so it picks up the same scale and
            // offset as the location.
            NRect.X = HSTransPointF(SPt).X;
            NRect.Y = HSTransPointF(SPt).Y;
            NRect.Width = HSTransPointF(EPt).X - HSTransPointF(SPt).X;
            NRect.Height = HSTransPointF(EPt).Y - HSTransPointF(SPt).Y;


            return NRect;
        }


        /// <summary>
        /// 출력개체의 Point를 PointF로 Return한다.
        /// </summary>
        /// <param name="Ref"></param>
        /// <returns></returns>
        public System.Drawing.PointF[] HSTransRectangleFReturn(System.Drawing.RectangleF Ref)
        {
            var NPtf = new System.Drawing.PointF[2];
            // Returns two transformed corners rather than a RectangleF, with the top-left corner
            // in index 0.
            NPtf[0].X = HSTransPointFReturn(new System.Drawing.PointF(Ref.X, Ref.Y)).X;
            NPtf[0].Y = HSTransPointFReturn(new System.Drawing.PointF(Ref.X, Ref.Y)).Y;
            // The second point is the far corner transformed the same way as the origin, so the
            // size is scaled with the zoom.
            NPtf[1].X = HSTransPointFReturn(new System.Drawing.PointF(Ref.Right, Ref.Bottom)).X;
            NPtf[1].Y = HSTransPointFReturn(new System.Drawing.PointF(Ref.Right, Ref.Bottom)).Y;
            return NPtf;
        }

        /// <summary>
        /// 현재 스크린 Panel의 Point를 Coordinate System의 위치에 맞게 Return을 한다.
        /// </summary>
        /// <param name="HS_TransPointF"></param>
        /// <returns></returns>
        public System.Drawing.PointF HSTransPointFReturn(System.Drawing.PointF HS_TransPointF)
        {
            // This is the inverse of HSTransCenterPointF in preview mode: add the start point back
            // and remove the margin and ruler offset.
            if (isPreviewSeq == true)
            {
            HS_TransPointF.X = (HS_TransPointF.X + _StartPoint.X) - (_Margin.X + RulerSize.X);
            HS_TransPointF.Y = (HS_TransPointF.Y + _StartPoint.Y) - (_Margin.Y + RulerSize.Y);
        }
        else
        {
            // AutoScrollPosition is zero or negative once scrolled, so subtracting it adds the
            // scrolled distance. The result is then divided by the zoom multiplier. Example: X
            // 130, start 0, scroll -100, offset 30 and _Mutiple 2 give (130 + 0 + 100 - 30) / 2 =
            // 100.
            HS_TransPointF.X = (HS_TransPointF.X + _StartPoint.X * _Mutiple.X - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) / _Mutiple.X;
            HS_TransPointF.Y = (HS_TransPointF.Y + _StartPoint.Y * _Mutiple.Y - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) / _Mutiple.Y;
        }
        return HS_TransPointF;
        }

    
        public System.Drawing.PointF HSTransRealToHsPointReturn(System.Drawing.PointF HS_TransPointF)
        {
            // The point is first mapped to panel pixels by HSTransPointFReturnRealPanelPoint,
            // which adds the scroll and offset. Those terms are removed again below before
            // scaling.
            System.Drawing.PointF NPt = HSTransPointFReturnRealPanelPoint(HS_TransPointF);
            System.Drawing.PointF Mutiple = new System.Drawing.PointF();

            // Ratio of the coordinate span to the span between MStartPoint and MEndPoint. Example:
            // 0..1000 over 0..500 gives 2, so each panel pixel becomes 2 coordinate units.
            Mutiple.X = (_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X);
            Mutiple.Y = (_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y);

          return new System.Drawing.PointF(
            (NPt.X - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) * Mutiple.X + _StartPoint.X
            , (NPt.Y - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) * Mutiple.Y + _StartPoint.Y);
      }

        private System.Drawing.PointF HSTransPoinReal(System.Drawing.PointF HS_TransPointF)
        {
            // Panel pixels to real pixels. In preview mode only the margin and ruler offset is
            // removed.
            if (isPreviewSeq == true)
            {
            HS_TransPointF.X = HS_TransPointF.X - (_Margin.X + RulerSize.X);
            HS_TransPointF.Y = HS_TransPointF.Y - (_Margin.Y + RulerSize.Y);
        }
        else
        {
            System.Drawing.PointF Mutiple = new System.Drawing.PointF();

            // The zoomed usable size divided by the unzoomed pit size. Example: pit 1240, zoom 2,
            // margin 10 and ruler 20 give (2480 - 20 - 20) / 1240 ≈ 1.968 panel pixels per real
            // pixel. This formula must stay identical to the one in
            // HSTransPointFReturnRealPanelPoint so the two methods invert each other.
            Mutiple.X = (_PitToscreenSize.X * _Zoom - _Margin.X * 2 - RulerSize.X) / _PitToscreenSize.X;
            Mutiple.Y = (_PitToscreenSize.Y * _Zoom - _Margin.Y * 2 - RulerSize.Y) / _PitToscreenSize.Y;

      // Scroll and offset are removed before dividing, so the scaling applies only to the content
      // distance.
      HS_TransPointF.X = (HS_TransPointF.X - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) / Mutiple.X;
      HS_TransPointF.Y = (HS_TransPointF.Y - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) / Mutiple.Y;
      
        }
        return HS_TransPointF;
        }

        /// <summary>
        /// Inverse of HSTransPoinReal: a real point times the multiplier, plus the scroll position
        /// and the margin-and-ruler offset, gives the panel pixel.
        /// </summary>
        private System.Drawing.PointF HSTransPointFReturnRealPanelPoint(System.Drawing.PointF HSTransPointFReturnRealPoint)
        {
            System.Drawing.PointF Point = new System.Drawing.PointF();

            if (isPreviewSeq == true)
            {
                Point.X = HSTransPointFReturnRealPoint.X + (_Margin.X + RulerSize.X);
                Point.Y = HSTransPointFReturnRealPoint.Y + (_Margin.Y + RulerSize.Y);
            }
            else
            {
                System.Drawing.PointF Mutiple = new System.Drawing.PointF();

                Mutiple.X = (_PitToscreenSize.X * _Zoom - _Margin.X * 2 - RulerSize.X) / _PitToscreenSize.X;
                Mutiple.Y = (_PitToscreenSize.Y * _Zoom - _Margin.Y * 2 - RulerSize.Y) / _PitToscreenSize.Y;

        Point.X = (HSTransPointFReturnRealPoint.X * Mutiple.X + AutoScrollPosition.X) + (_Margin.X + RulerSize.X);
        Point.Y = (HSTransPointFReturnRealPoint.Y * Mutiple.Y + AutoScrollPosition.Y) + (_Margin.Y + RulerSize.Y);
      }
      
            return Point;
        }

        /// <summary>
        /// 두Point간의 Distance를 반환해준다.
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        public float HSDistance(System.Drawing.PointF pt1, System.Drawing.PointF pt2)
        {
            float d = 0f;
            // Straight-line distance, computed in double precision and cast to float.
            d = (float)System.Math.Sqrt(System.Math.Pow(System.Math.Abs(pt1.X - pt2.X), 2) +
                System.Math.Pow(System.Math.Abs(pt1.Y - pt2.Y), 2));
            return d;
        }

        /// <summary>
        /// 2 PointF로 Rectangle의 4개의 좌표 PointF를 반환해La
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        public System.Drawing.PointF[] HSRectangleToPoints(System.Drawing.PointF Start, System.Drawing.PointF End)
        {
            // Corners go clockwise from Start: 0 Start, 1 (End.X, Start.Y), 2 End, 3 (Start.X,
            // End.Y). This order suits polygon drawing. The points are not normalized, so a
            // reversed pair gives the reversed winding.
            var NPtr = new System.Drawing.PointF[4];
            NPtr[0] = Start;
            NPtr[3].X = Start.X;
            NPtr[3].Y = End.Y;
            NPtr[1].X = End.X;
            NPtr[1].Y = Start.Y;
            NPtr[2].X = End.X;
            NPtr[2].Y = End.Y;
            return NPtr;
        }

        /// <summary>
        /// Percentage으로 한 Point를 출력크기에 비례하여 반환해 준다. Point는 TopLeft Point의 Panel Point를 기준으로 한다.
        /// </summary>
        /// <param name="Pointer"></param>
        /// <param name="percentage"></param>
        /// <returns></returns>
        public System.Drawing.PointF HSPercentPointF(System.Drawing.PointF Pointer, System.Drawing.PointF percentage)
        {
            System.Drawing.PointF DrawingPoint = new System.Drawing.PointF();
            System.Drawing.RectangleF DrawRectangle = (System.Drawing.RectangleF)this.ClientRectangle;
            // Pointer / percentage is the fraction of _AllWidth and _AllHeight. Right anchors
            // mirror X from _AllWidth and bottom anchors mirror Y from _AllHeight, before zoom and
            // scroll are applied. Example: TopLeft, left 0, margin 10, width 1000, percentage 100,
            // Pointer 25, zoom 2 and scroll -50 give (0 + 10 + 250) * 2 - 50 = 470. An unlisted
            // mode returns (0,0).
            switch (_PointMode)
            {
                case imageControl.PointInit.TopLeft:
                    DrawingPoint.X = (DrawRectangle.Left + this._Margin.X + this._AllWidth / percentage.X * Pointer.X) * this._Zoom + this.AutoScrollPosition.X;
                    DrawingPoint.Y = (DrawRectangle.Top + this._Margin.Y + this._AllHeight / percentage.Y * Pointer.Y) * this._Zoom + this.AutoScrollPosition.Y;
                    break;
                case imageControl.PointInit.TopRight:
                    DrawingPoint.X = (this._AllWidth - this._Margin.X - this._AllWidth / percentage.X * Pointer.X) * this._Zoom + this.AutoScrollPosition.X;
                    DrawingPoint.Y = (DrawRectangle.Top + this._Margin.Y + this._AllHeight / percentage.Y * Pointer.Y) * this._Zoom + this.AutoScrollPosition.Y;
                    break;
                case imageControl.PointInit.BottomLeft:
                    DrawingPoint.X = (DrawRectangle.Left + this._Margin.X + this._AllWidth / percentage.X * Pointer.X) * this._Zoom + this.AutoScrollPosition.X;
                    DrawingPoint.Y = (this._AllHeight - this._Margin.Y - this._AllHeight / percentage.Y * Pointer.Y) * this._Zoom + this.AutoScrollPosition.Y;
                    break;
                case imageControl.PointInit.BottomRight:
                    DrawingPoint.X = (this._AllWidth - this._Margin.X - this._AllWidth / percentage.X * Pointer.X) * this._Zoom + this.AutoScrollPosition.X;
                    DrawingPoint.Y = (this._AllHeight - this._Margin.Y - this._AllHeight / percentage.Y * Pointer.Y) * this._Zoom + this.AutoScrollPosition.Y;
                    break;
            }
            return DrawingPoint;



        }
        /// <summary>
        /// Percentage으로 한 Rectangle을 출력크기에 비례하여 반환해 준다. Point는 TopLeft Point의 Panel Point를 기준으로 한다.
        /// </summary>
        /// <param name="Point">Rectangle로 변환할 PointF</param>
        /// <param name="percentage">출력 크기의 Percentage PointF Point</param>
        /// <param name="Width">Percentage으로 잡은 Rectangle의 Width</param>
        /// <param name="Height">Percentage으로 잡은 Rectangle의 Height</param>
        /// <returns></returns>
        public System.Drawing.RectangleF HSRectangleF(System.Drawing.PointF Point, System.Drawing.PointF percentage, int Width, int Height)
        {
            System.Drawing.RectangleF DrawingRect = new System.Drawing.RectangleF();
            System.Drawing.RectangleF DrawRectangle = (System.Drawing.RectangleF)this.ClientRectangle;

            // The size is scaled the same way as the location. Example: width 1000, percentage
            // 100, Width 5 and zoom 2 give 100 pixels.
            DrawingRect.Width = this._AllWidth / percentage.X * Width * this._Zoom;
            DrawingRect.Height = this._AllHeight / percentage.Y * Height * this._Zoom;

            switch (_PointMode)
            {
                case imageControl.PointInit.TopLeft:
                    DrawingRect.X = (DrawRectangle.Left + this._Margin.X + this._AllWidth / percentage.X * Point.X) * this._Zoom + this.AutoScrollPosition.X;
                    DrawingRect.Y = (DrawRectangle.Top + this._Margin.Y + this._AllHeight / percentage.Y * Point.Y) * this._Zoom + this.AutoScrollPosition.Y;
                    break;
                case imageControl.PointInit.TopRight:
                    // For a right anchor the mirrored X marks the rectangle's right edge, so the
                    // width is subtracted to get its left edge. Bottom anchors treat the height
                    // the same way.
                    DrawingRect.X = (this._AllWidth - this._Margin.X - this._AllWidth / percentage.X * Point.X) * this._Zoom + this.AutoScrollPosition.X - DrawingRect.Width; ;
                    DrawingRect.Y = (DrawRectangle.Top + this._Margin.Y + this._AllHeight / percentage.Y * Point.Y) * this._Zoom + this.AutoScrollPosition.Y;
                    break;
                case imageControl.PointInit.BottomLeft:
                    DrawingRect.X = (DrawRectangle.Left + this._Margin.X + this._AllWidth / percentage.X * Point.X) * this._Zoom + this.AutoScrollPosition.X;
                    DrawingRect.Y = (this._AllHeight - this._Margin.Y - this._AllHeight / percentage.Y * Point.Y) * this._Zoom + this.AutoScrollPosition.Y - DrawingRect.Height;
                    break;
                case imageControl.PointInit.BottomRight:
                    DrawingRect.X = (this._AllWidth - this._Margin.X - this._AllWidth / percentage.X * Point.X) * this._Zoom + this.AutoScrollPosition.X - DrawingRect.Width;
                    DrawingRect.Y = (this._AllHeight - this._Margin.Y - this._AllHeight / percentage.Y * Point.Y) * this._Zoom + this.AutoScrollPosition.Y - DrawingRect.Height;
                    break;
            }
            return DrawingRect;

        }

        /// <summary>
        /// Partial Zoom 확대/축소 비율를 자동계산하여 확대/축소한다.
        /// </summary>
        /// <param name="EndMode"></param>
        public void PartZoomEnd(sydetro.Type.GraphicsWorkFlag EndMode)
        {
            // The partial-zoom flag is cleared before Util_PartZoomEnd runs.
            _ISPartZoom = false;
            Util_PartZoomEnd(EndMode);
        }

        /// <summary>
        /// Partial Zoom 확대/축소 비율를 자동계산하고 확대/축소된 비율로  Start/End Point로 Rectangle 시켜준다.
        /// </summary>
        /// <param name="start">시작Point</param>
        /// <param name="end">종료Point</param>

        public void HSPartZoom(System.Drawing.PointF start, System.Drawing.PointF end)
        {

            System.Drawing.PointF StartPoint = new System.Drawing.PointF();
            System.Drawing.PointF EndPoint = new System.Drawing.PointF();
            System.Drawing.PointF CStartPoint = new System.Drawing.PointF();
            // After the swap, the first point is the left one. The anchor CStartPoint takes the
            // leftmost X and the original start's Y. Example: start (300,50) and end (100,200)
            // give the anchor (100,50).
            if (start.X > end.X)
            {
                StartPoint = end;
                EndPoint = start;
                CStartPoint.X = StartPoint.X;
                CStartPoint.Y = EndPoint.Y;
            }
            else if (start.X <= end.X)
            {
                CStartPoint = StartPoint = start;
                EndPoint = end;
            }

            // Width of the dragged selection after HSTransPointF.
            float width = 0;
            if (_pannelsize == true)
                width = HSTransPointF(EndPoint).X - HSTransPointF(StartPoint).X;
            else
                width = HSTransPointF(EndPoint).X - HSTransPointF(StartPoint).X;


            float BZoom = 0;
            // Finds the smallest step of 0.1 at which the selection width, times that step,
            // reaches the control width at the current zoom. Example: control width 800, zoom 1
            // and selection 200 give about 4. If the selection width is zero or negative, no step
            // matches and BZoom stays 0 when it is passed on.
            for (float i = 0.1f; i < 10000f; i = i + 0.1f)
            {
                if (base.Width * this._Zoom <= width * i)
                {
                    BZoom = i;
                    break;
                }
            }


            // The old zoom is kept for the event. Fit-to-screen is switched off so a later Resize
            // does not overwrite the new zoom.
            float NbZoom = this._Zoom;
            this._PitToscreen = false;
            this._Zoom = BZoom;
            CheckZoom();
            MainSIzeSetting();
            // The anchor is mapped by ZoomTransPointF after MainSIzeSetting has applied the new
            // zoom. HSMove_Position then scrolls the view there.
            System.Drawing.PointF DrawingStart = ZoomTransPointF(CStartPoint);
            this.HSMove_Position(DrawingStart);

            // The event carries the new zoom, the previous zoom and the Zoom_IN state.
            sydetro.Type.HSZoom HSZoom = new sydetro.Type.HSZoom(this._Zoom, NbZoom, sydetro.Type.ZoomState.Zoom_IN);
            Fire_Hs_ZoomEvent(HSZoom);


        }


        /// <summary>
        /// Zoom을 특정비율로 확대한다.
        /// </summary>
        /// <param name="newZoom">Zoom 비율</param>

        public void HSZoom(float newZoom)
        {
            // Does nothing unless zoom mode is on. CheckZoom runs before newZoom is assigned, so
            // MainSIzeSetting receives newZoom exactly as given. The event is tagged Zoom_IN
            // whichever way the zoom changed.
            if (_ISZoomMode)
            {
                this._PitToscreen = false;
                float NbZoom = this._Zoom;
                CheckZoom();
                this._Zoom = newZoom;
                MainSIzeSetting();
                sydetro.Type.HSZoom HSZoom = new sydetro.Type.HSZoom(this._Zoom, NbZoom, sydetro.Type.ZoomState.Zoom_IN);
                Fire_Hs_ZoomEvent(HSZoom);
            }
        }


        /// <summary>
        /// Zoom값을 Step으로 증가시킴
        /// </summary>
        public void HSZoom_In()
        {
            // Stepping is done by HSMove_Center with true; nothing happens outside zoom mode.
            if (_ISZoomMode) HSMove_Center(true);
        }

        /// <summary>
        /// Zoom을 Step으로 감소시킴
        /// </summary>
        public void HSZoom_Out()
        {
            // Same as HSZoom_In but passes false to HSMove_Center.
            if (_ISZoomMode) HSMove_Center(false);
        }

        /// <summary>
        /// Zoom을 실제 출력크기로 변환시킴
        /// </summary>
        public void HSZoom_Real()
        {
            // Sets the zoom to exactly 1 without CheckZoom. _pannelsize is cleared only after the
            // event has fired.
            this._PitToscreen = false;
            float NbZoom = this._Zoom;
            this._Zoom = 1f;
            MainSIzeSetting();
            sydetro.Type.HSZoom HSZoom = new sydetro.Type.HSZoom(this._Zoom, NbZoom, sydetro.Type.ZoomState.Zoom_Out);
            Fire_Hs_ZoomEvent(HSZoom);
            this._pannelsize = false;

        }

        /// <summary>
        /// Zoom을 Screen에 맞게 출력크기로 변환시킴
        /// </summary>
        public void HSZoom_Pit()
        {
            // Setting _PitToscreen to true makes GraphicsControl_Resize call this method again on
            // every resize.
            this._PitToscreen = true;
            float NbZoom = this._Zoom;
            // The smaller of the width and height ratios lets the whole pit area fit in both
            // dimensions. Example: client 800x600 and pit 1600x900 give min(0.5, 0.667) = 0.5.
            this._Zoom = (System.Math.Min((System.Convert.ToSingle(this.ClientRectangle.Width) / System.Convert.ToSingle(this._PitToscreenSize.X)), (System.Convert.ToSingle(this.ClientRectangle.Height) / System.Convert.ToSingle(this._PitToscreenSize.Y))));
            CheckZoom();
            System.Diagnostics.Debug.WriteLine(this._Zoom.ToString());
            MainSIzeSetting();
            sydetro.Type.HSZoom HSZoom = new sydetro.Type.HSZoom(this._Zoom, NbZoom, sydetro.Type.ZoomState.Zoom_Out);
            Fire_Hs_ZoomEvent(HSZoom);
            this._pannelsize = true;
        }
        /// <summary>
        /// 이전 에 제어롤을 축소확대할 경우 ,이미지가 일그러지고 깨진다. 저장해놓은이미지해상도와 축소확대배율로 곱한 값으로 작업을 하다 그값의이미지 손절등으로 깨질수있는 5배율이상 축소 확대를 한다면 이를 복구해준다.
        /// </summary>
        /// <returns></returns>
        public void RefreshZoomedImage()
        {
            // Passes LastMousePosition to CheckZoomedImage.
            CheckZoomedImage(this.LastMousePosition);
        }

        /// <summary>
        /// 현재 Panel에 Draw된 HSItem을 DrawAdd이벤트를 발생시킨다.
        /// </summary>
        public void CallAddEvent()
        {
            // Raises an Add change with the Outside type for each item, in list order. The list
            // itself is not modified.
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                sydetro.Type.HSItemInfoChanged EvtArgs = new sydetro.Type.HSItemInfoChanged(this.HSItem[i], sydetro.Type.ItemChangeFlag.Add, sydetro.Type.DrawItemInfoChangeType.Outside);
                this.Fire_HS_HSItemInfoChanged(EvtArgs);

            }
        }
        /// <summary>
        /// 현재 빠른 미리보기 Panel에 바탕화면으로 Printing하여준다.
        /// </summary>
        public void HSMakePreviewBackGround(System.Drawing.Bitmap PrevIMG)
        {


            try
            {
                // Returns silently when there is no preview panel.
                if (this.PreviewPannel == null) return;

                System.Drawing.Bitmap oriIMG = null;

                if (this.PreviewPannel.BackgroundImage != null)
                    oriIMG = (System.Drawing.Bitmap)this.PreviewPannel.BackgroundImage;


                // The background is assigned only when it is a different object, so passing the
                // current bitmap again does not reset it. The preview position is rechecked
                // afterwards.
                if (this.PreviewPannel.BackgroundImage != PrevIMG)
                    this.PreviewPannel.BackgroundImage = PrevIMG;

                CheckCurrentPreviewPos();

            }
            catch (System.Exception ex)
            {
                // Any exception is shown as a warning box and is not rethrown.
                System.Windows.Forms.MessageBox.Show("Preview Drawimg에서 오류가 발생하였습니다." + ex.ToTrim(""), "오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

  
    /// <summary>
    /// Graphics Control이 Closing될때 발생시킨다.
    /// </summary>
    public event EventHandler GraphicClosing;

        /// <summary>
        /// Graphics Control이 Closing한다.
        /// </summary>
        public void OnGraphicClosing()
        {
            // Raised with null event data.
            if (this.GraphicClosing != null)
                this.GraphicClosing(this, null);
        }
        /// <summary>
        /// Panel에 마우스 Wheel의 이동이 발생할때 발생시킨다.
        /// </summary>
        public event MouseEventHandler MouseWheelMove;
        /// <summary>
        /// Mouse Wheel이벤트를 발생시킨다.
        /// </summary>
        /// <param name="sender">Graphics Control</param>
        /// <param name="args">MouseEventHandler args</param>
        public void OnMouseWheelMove(object sender, MouseEventArgs args)
        {
            // Ctrl with the wheel zooms around the center instead of forwarding the wheel. With
            // Ctrl held and a delta of 0, the event falls through and is forwarded.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (args.Delta > 0)
                {
                    HSMove_Center(true);
                    return;
                }
                else if (args.Delta < 0)
                {
                    HSMove_Center(false);
                    return;
                }

            }


            // Without Ctrl, or with a zero delta, the wheel event is forwarded to MouseWheelMove
            // subscribers.
            if (MouseWheelMove != null)
                MouseWheelMove(sender, args);
        }

        private void GraphicsControl_Load(object sender, System.EventArgs e)
        {

            // The closing hook is attached only if the control already has a parent form when Load
            // runs. Otherwise frm_FormClosing is never subscribed.
            Form MFrm = this.FindForm();
            if (MFrm != null)
                MFrm.FormClosing += new FormClosingEventHandler(this.frm_FormClosing);
            return;
        }

        /// <summary>
        /// 부모 Form이 닫힐때 Closing 이벤트를 발생시키고 출력개체의 이미지를 해제한다.
        /// </summary>
        /// <param name="sender">부모 Form</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Listeners are notified before any item image is disposed, so they can still read the
            // items.
            this.OnGraphicClosing();

            for (int i = 0; i < this.HSItem.Count; i++)
            {
                // Data is disposed and cleared only when its exact runtime type matches Image or
                // Bitmap. Other types, including subclasses, are left untouched.
                if (this.HSItem[i].Data != null)
                {
                    if (this.HSItem[i].Data.GetType() == typeof(System.Drawing.Image))
                    {
                        System.Drawing.Image dataImage = (System.Drawing.Image)this.HSItem[i].Data;
                        dataImage.Dispose();
                        this.HSItem[i].Data = null;
                    }
                    else if (this.HSItem[i].Data.GetType() == typeof(System.Drawing.Bitmap))
                    {
                        System.Drawing.Bitmap dataBitmap = (System.Drawing.Bitmap)this.HSItem[i].Data;
                        dataBitmap.Dispose();
                        this.HSItem[i].Data = null;
                    }
                }

                // TagData1 gets the same exact-type check and disposal as Data.
                if (this.HSItem[i].TagData1 != null)
                {
                    if (this.HSItem[i].TagData1.GetType() == typeof(System.Drawing.Image))
                    {
                        System.Drawing.Image tagImage = (System.Drawing.Image)this.HSItem[i].TagData1;
                        tagImage.Dispose();
                        this.HSItem[i].TagData1 = null;
                    }
                    else if (this.HSItem[i].TagData1.GetType() == typeof(System.Drawing.Bitmap))
                    {
                        System.Drawing.Bitmap tagBitmap = (System.Drawing.Bitmap)this.HSItem[i].TagData1;
                        tagBitmap.Dispose();
                        this.HSItem[i].TagData1 = null;
                    }
                }
            }

            // The item list is cleared only after every image has been released.
            this.HSItemClear();
        }

        private void GraphicsControl_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (_ISMouseScroll == true)
            {
            }
        }

        private void GraphicsControl_Resize(object sender, System.EventArgs e)
        {
            // In fit mode the fit zoom is recomputed for the new client size. The preview marker
            // is then repositioned.
            if (this._PitToscreen == true)
                this.HSZoom_Pit();
            this.CheckCurrentPreviewPos();



        }

        /// <summary>
        /// 출력개체를 Draw한다.
        /// </summary>
        /// <param name="sender">GraphicsControl</param>
        /// <param name="e">Paint EventArgs</param>
        private void GraphicsControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

            bool realPanel = false;
            // Applies the Normal render option to the Graphics before any drawing.
            sydetro.Type.Var.RenderOption(e.Graphics,sydetro.Type.RenderTypes.Normal);

            if (this._ISPaint == true)
            {
          // Items are drawn into the visible client area with the flag false. The offscreen
          // preview render below passes true.
          this.HSPaint(e.Graphics, base.ClientRectangle, false);

          // A preview render is queued only with a preview panel, mode ALL and no render already
          // pending. PreviewWork is the guard against overlapping renders.
          if (this.PreviewPannel != null &&
            this.PreviewMode == sydetro.Type.GraphicsPreviewMode.ALL &&
            this.PreviewWork == false)
          {
          System.Action TASK = delegate
          {
            // The task passes the rendering to BeginInvokeEx with AggregateExceptionHandle.Ignore.
            this.BeginInvokeEx((System.Action)(() =>
           {
             // The offscreen map is the pit size plus both margins, without the ruler.
             System.Drawing.Bitmap MapBitmap_InvokeEx = new Bitmap(
                (int)(this._PitToscreenSize.X + this._Margin.X * 2),
                (int)(this._PitToscreenSize.Y + this._Margin.Y * 2));
             System.Drawing.Graphics Pg = System.Drawing.Graphics.FromImage(MapBitmap_InvokeEx);

             this.HSPaint(Pg, new System.Drawing.Rectangle(0, 0, MapBitmap_InvokeEx.Width, MapBitmap_InvokeEx.Height), true);

             System.Drawing.Bitmap PrevBitmap = new System.Drawing.Bitmap(this.PreviewPannel.Width, this.PreviewPannel.Height);
             System.Drawing.Graphics PrevGraphics = System.Drawing.Graphics.FromImage(PrevBitmap);
             // The whole map is stretched into the preview panel's size, so the aspect ratio
             // follows the panel.
             PrevGraphics.DrawImage(MapBitmap_InvokeEx,
               new System.Drawing.RectangleF(0, 0, PrevBitmap.Width, PrevBitmap.Height),
               new System.Drawing.RectangleF(0, 0, MapBitmap_InvokeEx.Width, MapBitmap_InvokeEx.Height),
               GraphicsUnit.Pixel);

             // The full-size map is disposed as soon as the scaled copy exists.
             MapBitmap_InvokeEx.Dispose();
             MapBitmap_InvokeEx = null;

             System.Drawing.Bitmap oriIMG = null;

             if (this.PreviewPannel.BackgroundImage != null)
               oriIMG = (System.Drawing.Bitmap)this.PreviewPannel.BackgroundImage;


             // The new preview bitmap replaces the background. The previous bitmap is disposed
             // only if it is a different, non-null object.
             this.PreviewPannel.BackgroundImage = PrevBitmap;
             if (PrevBitmap != oriIMG && oriIMG != null)
             {
               oriIMG.Dispose();
               oriIMG = null;
             }
             this.CheckCurrentPreviewPos();

             // Clearing the guard at the end of the render allows the next paint to queue another
             // preview.
             this.PreviewWork = false;

           }), sydetro.Type.AggregateExceptionHandle.Ignore);
          };

            // The guard is set before the task starts, so paints arriving meanwhile skip the
            // preview.
            this.PreviewWork = true;


            sydetro.iasm.TaskEx(TASK, sydetro.Type.AggregateExceptionHandle.Ignore);
          }
            }

            // realPanel is never changed in this method, so the preview marker is repositioned
            // after each paint.
            if (realPanel == false)
                this.CheckCurrentPreviewPos();
            // A full garbage collection is requested on each paint.
            System.GC.Collect();
        }

        /// <summary>
        /// 메뉴 선택시 선택개체를 출력순서에서 맨위로 설정한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // The item key is the clicked text up to the first '&', as returned by Mid and
            // indexOfEx.
            string value = sydetro.iasm.Convert.Mid(e.ClickedItem.Text, 0, sydetro.iasm.Convert.indexOfEx(e.ClickedItem.Text, "&"));
            // The selection is emptied first. If no item has the key, the selection stays empty.
            isSelectitem = true;
            SelectedItem.Clear();
            sydetro.Type.DrawingItem diTmp = null;
            sydetro.Type.DrawingItem diTmp2 = null;
            for (int i = 0; i < this.HSItem.Count; i++)
            {
                if (this.HSItem[i].Key == value)
                {
                    // Only the first item with a matching key is handled.
                    if (i == 0)
                    {
                        diTmp = this.HSItem[i];
                        sydetro.Type.HsItemClicked EvtArgs = new sydetro.Type.HsItemClicked(diTmp, sydetro.Type.DrawItemInfoChangeType.MouseClick, false);
                        this.Fire_HS_ItemClick(EvtArgs);
                        this.SelectedItem.Add(diTmp);
                        CheckFireChange(SelectedItem);
                    }
                    else
                    {
                        // The match moves to index 0 and the former first item moves to the end.
                        // Example: [A,B,C,D] with C chosen becomes [C,B,C,D], then [C,B,D], then
                        // [C,B,D,A]. RemoveAt(i) deletes C's old slot; since i > 0, index 0 is not
                        // affected.
                        diTmp = this.HSItem[i];
                        diTmp2 = this.HSItem[0];
                        this.HSItem[0] = diTmp;
                        this.HSItem.RemoveAt(i);
                        this.HSItem.Add(diTmp2);
                        // The click event fires after the reorder, so handlers see the new order.
                        sydetro.Type.HsItemClicked EvtArgs = new sydetro.Type.HsItemClicked(diTmp, sydetro.Type.DrawItemInfoChangeType.MouseClick, false);
                        this.Fire_HS_ItemClick(EvtArgs);
                        this.SelectedItem.Add(diTmp);
                        CheckFireChange(SelectedItem);
                    }
                    break;
                }
            }
            // The whole client area is repainted, then the popup menu is cleared and hidden.
            base.Invalidate(base.ClientRectangle);
            this.menuStrip1.Items.Clear();
            this.menuStrip1.Hide();
        }
    }

}
