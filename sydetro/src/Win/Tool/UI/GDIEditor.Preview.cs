/*
 * Renders the editor's side views and handles its input: a magnified view with crosshair and ticks
 * in ZoomedPanel, an overview preview with the visible region marked, rulers on PanOutSide, and
 * keyboard and wheel handling for PanMain. Repaint requests go through InvalidateCore and
 * RefreshCore. Both do nothing while is_PanMain_Painting or is_CorePaing is set. The list-based
 * InvalidateManager starts a one-second timer on its first call; later calls only set
 * doValidateNow, which the timer handler turns into a repaint. Dragging on the preview scrolls
 * PanMain so the dragged point is centred. Tool changes reset per-tool state and the cursor.
 */
using AForge.Imaging;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class GDIEditor : System.Windows.Forms.UserControl
    {
        #region 확대 이미지 표시

        /// <summary>
        /// Builds the magnified image. It stretches bmp to the panel size, samples the centre pixel
        /// into MouseCenterColor, and draws the crosshair, ticks and scale label. The result
        /// becomes ZoomedPanel's background, and listeners are then notified. Both bmp and g are
        /// disposed here, so callers must not use either after the call. _isZoomWorking is cleared
        /// only when the method runs to the end.
        /// </summary>
        private void UpdateZoomedImage(System.Drawing.Graphics g, PointF e, System.Drawing.Bitmap bmp)
        {
            if (ZoomedPanel == null) return;
            if (!ZoomedPanelUpdate) return;
            int PanW = ZoomedPanel.Width;
            int PanH = ZoomedPanel.Height;
            var CenterXRul = PanW / 2;
            var CenterYRul = PanH / 2;
            // The source bitmap is scaled to exactly the panel's width and height, whatever its
            // own aspect ratio.
            System.Drawing.Bitmap bmpManaged = new System.Drawing.Bitmap(ZoomedPanel.Width, ZoomedPanel.Height);
            System.Drawing.Graphics gManaged = System.Drawing.Graphics.FromImage(bmpManaged);
            gManaged.DrawImage(bmp, bmpManaged.Bound().ToRectangleF(), bmp.Bound().ToRectangleF(), System.Drawing.GraphicsUnit.Pixel);
            bmp.Dispose();
            bmp = null;

            // Samples the centre of the scaled image, which lies under the crosshair. For a
            // 200x150 panel this reads pixel (100, 75).
            this.MouseCenterColor = bmpManaged.GetPixel(bmpManaged.Width / 2, bmpManaged.Height / 2);
            // The crosshair and ticks use _ZoomedColor with _Zoomedalpha as its alpha, so they can
            // be drawn semi-transparent over the image.
            System.Drawing.Color tempColor = System.Drawing.Color.FromArgb(_Zoomedalpha, _ZoomedColor);
            gManaged.DrawLine(new System.Drawing.Pen(tempColor, (float)0.2), new PointF(CenterXRul, 0), new PointF(CenterXRul, ZoomedPanel.Height));
            gManaged.DrawLine(new System.Drawing.Pen(tempColor, (float)0.2), new PointF(0, CenterYRul), new PointF(ZoomedPanel.Width, CenterYRul));
            // Panel pixels per drawing unit in the magnified view: the editor zoom multiplied by
            // the extra magnifier factor. A tick at step i sits i times this distance from the
            // centre.
            double XRateZoomed = ZoomX * _ZoomedZoom;
            double YRateZoomed = ZoomY * _ZoomedZoom;
            float tempMargin = 2;
            // Tick spacing in drawing units. With _ZoomedRulCnt 10 the loop places ticks at 10,
            // 20, ... 110, which gives 11 on each side of the centre along both axes.
            float tempPer = 1f * _ZoomedRulCnt;

            for (float i = tempPer; i < 120; i = i + tempPer)
            {
                // A failing draw for one tick is swallowed, and the loop goes on with the next
                // tick.
                try
                {
                    // Each tick is a short segment 2 * tempMargin = 4 px long, crossing the axis.
                    // The first two calls mark the horizontal axis to the right and left, and the
                    // last two mark the vertical axis below and above.
                    gManaged.DrawLine(new System.Drawing.Pen(tempColor, (float)0.1), new PointF(CenterXRul + (float)(XRateZoomed * i), (float)(PanH / 2 - tempMargin)), new PointF(CenterXRul + (float)(XRateZoomed * i), (float)(PanH / 2 + tempMargin)));
                    gManaged.DrawLine(new System.Drawing.Pen(tempColor, (float)0.1), new PointF(CenterXRul - (float)(XRateZoomed * i), (float)(PanH / 2 - tempMargin)), new PointF(CenterXRul - (float)(XRateZoomed * i), (float)(PanH / 2 + tempMargin)));
                    gManaged.DrawLine(new System.Drawing.Pen(tempColor, (float)0.1), new PointF((float)(PanW / 2 - tempMargin), CenterYRul + (float)(YRateZoomed * i)), new PointF((float)(PanW / 2 + tempMargin), CenterYRul + (float)(YRateZoomed * i)));
                    gManaged.DrawLine(new System.Drawing.Pen(tempColor, (float)0.1), new PointF((float)(PanW / 2 - tempMargin), CenterYRul - (float)(YRateZoomed * i)), new PointF((float)(PanW / 2 + tempMargin), CenterYRul - (float)(YRateZoomed * i)));
                }
                catch { }
            }

           

            // The scale label reads "1 : " plus _ZoomedZoom and is aligned to the top-right corner
            // of the image.
            gManaged.DrawString("축척 1 : " + this._ZoomedZoom, this.MagniFont, new System.Drawing.Pen(_ZoomedColor).Brush, new System.Windows.Rect(0, 3, bmpManaged.Width - 3, 30).ToRectangleF(), iasm.AllRightTopFormat);

            // The old background is held until the new bitmap is assigned, then disposed. The
            // panel therefore never holds a disposed image.
            System.Drawing.Bitmap oldbmp = null;
            if (ZoomedPanel.BackgroundImage != null)
                oldbmp = (System.Drawing.Bitmap)ZoomedPanel.BackgroundImage;
            ZoomedPanel.BackgroundImage = bmpManaged;
            // Zoom layout fits the bitmap into the panel while keeping its aspect ratio. The
            // property is set only when it differs, which avoids needless layout work.
            if (ZoomedPanel.BackgroundImageLayout != ImageLayout.Zoom) ZoomedPanel.BackgroundImageLayout = ImageLayout.Zoom;
            if (oldbmp != bmpManaged && oldbmp != null)
            {
                oldbmp.Dispose();
                oldbmp = null;
            }
            g.Dispose();
            gManaged.Dispose();
            try
            {
                // The refresh is marshalled to the UI thread through InvokeEx, because this method
                // may run elsewhere. Any exception that escapes it is ignored.
                this.InvokeEx(() =>
                {
                    ZoomedPanel.Refresh();
                }, AggregateExceptionHandle.MessageBox);
            }
            catch { }
            // Subscribers receive the colour sampled under the crosshair.
            OnZoomedImageChanged(new ZoomedImageChangedArgs(this.MouseCenterColor));
            // Clearing this flag allows the next magnifier update to start.
            this._isZoomWorking = false;
        }

        /// <summary>
        /// Rebuilds the magnified view at the last known mouse position, for example after zoom or
        /// colour settings change.
        /// </summary>
        public void RefreshZoomedImage()
        {
            CheckZoomedImage(LastMousePosition);
        }

        #endregion 확대 이미지 표시

        #region 미리보기 관련 이벤트

        /// <summary>
        /// Paints the preview: the whole drawing is scaled into ppw's client area through CorePaint
        /// in preview mode, and the part currently shown in PanMain is marked on top. BlockPaint
        /// suppresses all of it.
        /// </summary>
        public void Preview_Paint(object sender, PaintEventArgs e)
        {
            if (this.BlockPaint) return;
            Rect ZoomedArea = this.ZoomedArea;
            Rect RealArea = new Rect(0, 0, this.RealSize.Width, this.RealSize.Height);
            Rect outsiderect = new Rect(0, 0, ppw.ClientRectangle.Width, ppw.ClientRectangle.Height);
            // These locals shadow the editor's own ZoomX and ZoomY and hold preview scale only.
            // For example, a 200 px wide preview of a 1000 unit drawing gives 0.2.
            double ZoomX = ppw.ClientRectangle.Width / this.RealSize.Width;
            double ZoomY = ppw.ClientRectangle.Height / this.RealSize.Height;
            GraphicData Data = new GraphicData(PaintGraphicMode.isPreview, outsiderect, this.RealSize, ppw, ZoomX, ZoomY);
            CorePaint(Data, e.Graphics);

            // Maps ZoomedArea from drawing units to preview pixels. ZoomedArea.X 500 in a 1000
            // unit drawing with a 200 px preview gives x = 100.
            double x = ZoomedArea.X * ppw.Width / RealArea.Width;
            double y = ZoomedArea.Y * ppw.Height / RealArea.Height;
            double w = ZoomedArea.Width * ppw.Width / RealArea.Width;
            double h = ZoomedArea.Height * ppw.Height / RealArea.Height;
            Rect CurrentZoomArea = new Rect(x, y, w, h);

            #region 현재 화면 표시

            // With _PreviewDrawInside the visible region gets a white outline. Otherwise the area
            // outside it is dimmed with black at _PreviewDrawAlpha.
            if (_PreviewDrawInside)
            {
                e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, System.Drawing.Color.White)), CurrentZoomArea.ToRectangleF());
            }
            else
            {
                // The four fills shade bands above, to the right of, to the left of and below
                // CurrentZoomArea, leaving the region itself undimmed.
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this._PreviewDrawAlpha, System.Drawing.Color.Black)), 0, 0, ppw.Width, Convert.ToSingle(y));
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this._PreviewDrawAlpha, System.Drawing.Color.Black)), Convert.ToSingle(x + w), Convert.ToSingle(y), Convert.ToSingle(ppw.Width - x + w), Convert.ToSingle(ppw.Height - y));
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this._PreviewDrawAlpha, System.Drawing.Color.Black)), 0, Convert.ToSingle(y), Convert.ToSingle(x), Convert.ToSingle(ppw.Height - y));
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this._PreviewDrawAlpha, System.Drawing.Color.Black)), Convert.ToSingle(x), Convert.ToSingle(y + h), Convert.ToSingle(w), Convert.ToSingle(ppw.Height - y + h));
            }

            #endregion 현재 화면 표시
        }

        /// <summary>
        /// Marks a drag in progress. Mouse moves scroll the main view only while this flag is set.
        /// </summary>
        private void Preview_MouseDown(object sender, MouseEventArgs e)
        {
            PreviewMouseDown = true;
        }

        private void Preview_MouseMove(object sender, MouseEventArgs e)
        {
            if (PreviewMouseDown) MovePreviewMouse(e.Location);
        }

        private void Preview_MouseUp(object sender, MouseEventArgs e)
        {
            // The release position is applied once more before the drag ends, so the final scroll
            // matches where the button was let go.
            if (PreviewMouseDown) MovePreviewMouse(e.Location);
            PreviewMouseDown = false;
        }

        /// <summary>
        /// Scrolls PanMain so that the drawing point under the preview cursor becomes the centre of
        /// the visible area. Example: a 200 px preview of a 1000 unit drawing maps x 50 to 250
        /// units. With a 400 px wide view at ZoomX 2, w = 200 units, so the scroll is (250 - 100) *
        /// 2 = 300.
        /// </summary>
        private void MovePreviewMouse(System.Drawing.Point Location)
        {
            System.Drawing.PointF ptMovePreview = new
                System.Drawing.PointF((float)(Location.X * _RealSize.Width / ppw.Width),
                (float)(Location.Y * _RealSize.Height / ppw.Height));
            Rect ZoomedArea = this.ZoomedArea;
            Rect RealArea = new Rect(0, 0, this.RealSize.Width, this.RealSize.Height);
            System.Drawing.RectangleF VisibleRect = PanMain.ClientRectangle.ToRectangleF();
            System.Drawing.PointF ScrollPos = PanMain.AutoScrollPosition.ToPointF();
            double x = -ScrollPos.X / ZoomX;
            double y = -ScrollPos.Y / ZoomY;
            // Size of PanMain's client area in drawing units. Half of it is subtracted below to
            // centre the target point.
            double w = VisibleRect.Width / ZoomX;
            double h = VisibleRect.Height / ZoomY;
            Rect myZoomedRectFull = new Rect(x, y, w, h);
            double ScrollPx = (ptMovePreview.X - w / 2) * ZoomX;
            double ScrollPy = (ptMovePreview.Y - h / 2) * ZoomY;
            // Requests a repaint of the main panel and rulers for the new scroll position.
            InvalidateCore();
            // The AutoScrollPosition setter takes positive offsets, while its getter reports
            // negative ones.
            PanMain.AutoScrollPosition = new System.Drawing.Point((int)ScrollPx, (int)ScrollPy);
        }

        #endregion 미리보기 관련 이벤트

        #region Tool Tip 설정

        /// <summary>
        /// Non-blank text adds or replaces the tooltip under DrawItemKey. Text that is blank after
        /// ToTrim removes any existing entry.
        /// </summary>
        public void SetToolTip(string DrawItemKey, string ToolTip)
        {
            if (ToolTip.ToTrim() != "")
            {
                if (ToolTipData.ContainsKey(DrawItemKey))
                {
                    ToolTipData[DrawItemKey] = ToolTip;
                }
                else
                {
                    ToolTipData.Add(DrawItemKey, ToolTip);
                }
            }
            else
            {
                if (ToolTipData.ContainsKey(DrawItemKey)) ToolTipData.Remove(DrawItemKey);
            }
        }

        /// <summary>
        /// Same add, replace or remove rule, keyed by the string "Column_Row"; column 3 and row 7
        /// give "3_7".
        /// </summary>
        public void SetToolTip(int Column, int Row, string ToolTip)
        {
            string DrawItemKey = Column.ToString() + "_" + Row.ToString();
            if (ToolTip.ToTrim() != "")
            {
                if (ToolTipData.ContainsKey(DrawItemKey))
                {
                    ToolTipData[DrawItemKey] = ToolTip;
                }
                else
                {
                    ToolTipData.Add(DrawItemKey, ToolTip);
                }
            }
            else
            {
                if (ToolTipData.ContainsKey(DrawItemKey)) ToolTipData.Remove(DrawItemKey);
            }
        }

        #endregion Tool Tip 설정

        #region 화면 재생성에 관련된 것

        /// <summary>
        /// Repaints the main view and rulers, then the preview, so both reflect the same state.
        /// </summary>
        public void RefreshPaint()
        {
            InvalidateCore();
            RefreshPreview();
        }

        public void RefreshPreview()
        {
            if (ppw != null)
            {
                ppw.Invalidate();
            }
        }

        #region 화면 전환 구문

        /// <summary>
        /// Throttled repaint. The first call repaints at once and creates a 1000 ms WinForms timer
        /// on the UI thread. Later calls only set doValidateNow, which the next tick turns into a
        /// repaint. With targetKeys, the flag is set only when one of the keys appears in
        /// VisibleKeysSTR; null targetKeys always set it.
        /// </summary>
        public void InvalidateManager(List<string> targetKeys)
        {
            if (TimerValidate == null)
            {
                InvalidateCore();
                this.InvokeEx(() =>
                {
                    TimerValidate = new System.Windows.Forms.Timer();
                    TimerValidate.Interval = 1000;
                    TimerValidate.Tick += TimerValidate_Tick;
                    TimerValidate.Enabled = true;
                }, AggregateExceptionHandle.MessageBox);
            }
            else
            {
                if (targetKeys != null)
                {
                    string VisibleKeysSTRing = VisibleKeysSTR.ToString();
                    for (int i = 0; i < targetKeys.Count; i++)
                    {
                        // Keys are matched with a trailing ";", so "A1" matches in "A1;B2;".
                        if (VisibleKeysSTRing.indexOfEx(targetKeys[i] + ";") >= 0)
                        {
                            doValidateNow = true;
                            break;
                        }
                    }
                }
                else
                {
                    doValidateNow = true;
                }

            }
        }

        /// <summary>
        /// Runs once per second. A pending request is painted and cleared. Otherwise the flag is
        /// set every NewDataRefresh ticks while AnyNewData is positive, or else every NoMaxRefresh
        /// ticks, and the repaint happens on the following tick.
        /// </summary>
        private void TimerValidate_Tick(object sender, EventArgs e)
        {
            BaseTimerCount = BaseTimerCount + 1;
            System.Diagnostics.Debug.WriteLine(this.Name + " ㆍ보임여부:" + this.VisibleREAL().ToString() + " ㆍ보이는키개수:" + this.VisibleKeys.Count.ToString());
            if (doValidateNow)
            {
                InvalidateCore();
                doValidateNow = false;
            }
            else
            {
                //새로운 데이터가 발생할 경우 Refresh 짧음
                if (AnyNewData > 0 && BaseTimerCount % BD_DEFINE.NewDataRefresh == 0)
                {
                    doValidateNow = true;
                }
                else if (BaseTimerCount % BD_DEFINE.NoMaxRefresh == 0)
                {
                    doValidateNow = true;
                }
            }
        }

        #endregion 화면 전환 구문

        /// <summary>
        /// Immediate repaint for callers outside the timer path. isRefresh forces synchronous
        /// painting through RefreshCore instead of only queuing it.
        /// </summary>
        public void InvalidateManager(bool isRefresh = false)
        {
            if (this.is_PanMain_Painting || this.is_CorePaing) return;
            InvalidateCore();
            if (isRefresh) RefreshCore();
        }

        /// <summary>
        /// Invalidates only part of PanMain. Area's values are truncated to int and shifted up and
        /// left by MarginArea (10 px). Like the other repaint paths, it does nothing while painting
        /// is in progress.
        /// </summary>
        public void InvalidateArea(Rect Area)
        {
            if (this.is_PanMain_Painting || this.is_CorePaing) return;
            if (!is_PanMain_Painting)
            {
                int MarginArea = 10;
                PanMain.InvokeEx(() =>
                {
                    PanMain.Invalidate(new System.Drawing.Rectangle((int)Area.X - MarginArea, (int)Area.Y - MarginArea, (int)Area.Width + MarginArea, (int)Area.Height + MarginArea));
                }, AggregateExceptionHandle.MessageBox);
            }
        }

        /// <summary>
        /// Queues repaints on the UI thread. PanOutSide, which holds the rulers, is included only
        /// when rulers are shown. The painting flags are checked both before and inside the invoked
        /// action.
        /// </summary>
        private void InvalidateCore()
        {
            if (this.is_PanMain_Painting || this.is_CorePaing) return;
            this.InvokeEx(() =>
            {
                if (_ShowRuller)
                {
                    PanOutSide.Invalidate();
                    if (!is_PanMain_Painting) PanMain.Invalidate();
                }
                else
                {
                    if (!is_PanMain_Painting) PanMain.Invalidate();
                }
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Synchronous counterpart of InvalidateCore: Refresh paints immediately instead of waiting
        /// for the message loop.
        /// </summary>
        private void RefreshCore()
        {
            if (this.is_PanMain_Painting || this.is_CorePaing) return;
            this.InvokeEx(() =>
            {
                if (_ShowRuller)
                {
                    PanOutSide.Refresh();
                    if (!is_PanMain_Painting) PanMain.Refresh();
                }
                else
                {
                    if (!is_PanMain_Painting) PanMain.Refresh();
                }
            }, AggregateExceptionHandle.MessageBox);
        }

        #endregion 화면 재생성에 관련된 것

        #region Ruller를 그리는 것..

        /// <summary>
        /// Draws the rulers: white strips _RullerSize wide along the left and top edges, then ticks
        /// every _RullerPer drawing units scaled by zoom. Ticks start at _RullerSize plus the
        /// scroll offset, so they move with the scrolled content.
        /// </summary>
        private void PanOutSide_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            if (this._ShowRuller == true)
            {
                int PosX = PanMain.AutoScrollPosition.X;
                int PosY = PanMain.AutoScrollPosition.Y;

                // The size of "0" in the ruler font is used to decide whether labels fit between
                // ticks.
                System.Drawing.SizeF stringSize = g.MeasureString("0", _Rullerfont);
                Rect OutsideYRect;
                // System.Windows.Rect throws on a negative width or height, so such a case falls
                // back to an empty rectangle.
                try
                {
                    OutsideYRect = new System.Windows.Rect(0, PosY, _RullerSize, (PanMain.Size.Height - PosY + _RullerSize));
                }
                catch
                {
                    OutsideYRect = new System.Windows.Rect();
                }
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), OutsideYRect.ToRectangleF());
                Rect OutsideXRect;
                try
                {
                    OutsideXRect = new System.Windows.Rect(PosX, 0, (PanMain.Size.Width - PosX + _RullerSize), _RullerSize);
                }
                catch
                {
                    OutsideXRect = new System.Windows.Rect();
                }
                g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), OutsideXRect.ToRectangleF());

                #region 눈금 Y 보여주기

                // Pixel spacing between Y ticks; _RullerPer 10 at _ZoomY 1.5 gives 15 px.
                float PerY = (float)(_RullerPer * _ZoomY);
                float yOff = _RullerSize + PosY;
                // The loop has no bound of its own and ends only when the next tick passes the
                // strip's bottom. Every tenth tick is _RullerSize / 1.8 long and 2 px wide, every
                // fifth is / 2.5, and the rest are / 4. With a size of 20 that gives about 11.1, 8
                // and 5 px.
                for (int i = 0; ; i++)
                {
                    float rullerlen = _RullerSize;
                    float LineWidth = 1;
                    if (i % 10 == 0)
                    {
                        rullerlen = _RullerSize / 1.8f;
                        LineWidth = 2;
                    }
                    else if (i % 5 == 0)
                    {
                        rullerlen = _RullerSize / 2.5f;
                    }
                    else
                    {
                        rullerlen = (_RullerSize / 4f);
                    }
                    g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black, LineWidth), new PointF(0, yOff), new PointF(rullerlen, yOff));
                    // Major ticks are labelled i * RullerPer, so i = 20 with RullerPer 10 reads
                    // 200. The label is drawn only when the text height fits within the spacing
                    // plus 2 px.
                    if (i % 10 == 0 && stringSize.Height <= PerY + 2)
                        g.DrawString(ExtensionNumber.FormatNumber((int)(i * RullerPer)), _Rullerfont, new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                            new RectangleF(0, yOff + 2, _RullerSize - 2, PerY), iasm.AllRightTopFormat);
                    yOff += PerY;
                    if (yOff > OutsideYRect.Bottom)
                    {
                        break;
                    }
                }

                #endregion 눈금 Y 보여주기

                #region 눈금 X 보여주기

                // Same tick scheme along the top strip, using _ZoomX.
                float PerX = (float)(_RullerPer * _ZoomX);
                float xOff = _RullerSize + PosX;
                for (int i = 0; ; i++)
                {
                    float rullerlen = _RullerSize;
                    float LineWidth = 1;
                    if (i % 10 == 0)
                    {
                        rullerlen = _RullerSize / 1.8f;
                        LineWidth = 2;
                    }
                    else if (i % 5 == 0)
                    {
                        rullerlen = _RullerSize / 2.5f;
                    }
                    else
                    {
                        rullerlen = (_RullerSize / 4f);
                    }
                    g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black, LineWidth), new PointF(xOff, 0), new PointF(xOff, rullerlen));
                    // Labels sit in a box nine tick spacings wide to the right of the major tick,
                    // aligned left-bottom.
                    if (i % 10 == 0 && stringSize.Width * i.ToString().Length <= PerY * 10)
                        g.DrawString(ExtensionNumber.FormatNumber((int)(i * RullerPer)), _Rullerfont, new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                            new RectangleF(xOff + 2, 0, PerX * 9, _RullerSize - 2), iasm.AllLeftBottomFormat);
                    xOff += PerX;
                    if (xOff > OutsideXRect.Right)
                    {
                        break;
                    }
                }

                #endregion 눈금 X 보여주기
            }
        }
        #endregion Ruller를 그리는 것..

        #region 이밴트들...

        /// <summary>
        /// In ZoomMove mode the wheel always zooms; in other modes it zooms only with Ctrl held. A
        /// positive Delta zooms in, and the event is marked handled. A plain wheel in other modes
        /// only requests a repaint, so content and rulers follow the scroll.
        /// </summary>
        private void PanMain_WheelChaned(object sender, PanelD.WheelChanedArgs e)
        {
            if (this.SelectUtil == GDIEditorSelect.ZoomMove)
            {
                e.Handled = true;
                if (e.data.Delta > 0)
                {
                    ZoomIn();
                }
                else if (e.data.Delta < 0)
                {
                    ZoomOut();
                }
                else
                {
                }
            }
            else
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    e.Handled = true;
                    if (e.data.Delta > 0)
                    {
                        ZoomIn();
                    }
                    else if (e.data.Delta < 0)
                    {
                        ZoomOut();
                    }
                    else
                    {
                    }
                }
                else
                {
                    InvalidateCore();
                }
            }
        }

        private void GDIEditor_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Keys consumed by KeyProcessing stop here. All others go to the base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (KeyProcessing(keyData)) return true;
            else return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// With a selection or a selection mode active, Delete and the arrow keys act on items. In
        /// other cases, navigation keys scroll PanMain by 1/AmendSize of the zoomed size and +/-
        /// zoom. Returns whether the key was consumed.
        /// </summary>
        private bool KeyProcessing(Keys keyData)
        {
            bool isProcess = false;
            int AmendSize = 30;
            if (SelectedItem.Count > 0 || SelectUtil == GDIEditorSelect.SelectOne || SelectUtil == GDIEditorSelect.SelectMulti)
            {
                bool Selected = false;
                System.Windows.Point moveValue = new System.Windows.Point();

                // Delete is consumed in selection context even with nothing selected. Items are
                // dropped from the selection only when the delete-request handlers set CanDelete.
                if (keyData == Keys.Delete)
                {
                    if (SelectedItem.Count > 0)
                    {
                        ItemDeleteRequestArgs e = new ItemDeleteRequestArgs(this, false, this.SelectedItem.ToArray(), true);
                        OnItemDeleteRequest(e);
                        if (e.CanDelete)
                        {
                            SelectedItem = new List<GdiItemData>();
                            OnSelectitemChanged(null);
                            InvalidateCore();
                        }
                    }
                    isProcess = true;
                    return isProcess;
                }
                else if (keyData == Keys.Left)
                {
                    // Trans_PixelToSourceX(1) is one screen pixel in drawing units, so a nudge
                    // moves items one visible pixel at any zoom.
                    moveValue = new System.Windows.Point(-Trans_PixelToSourceX(1), 0);
                    Selected = true;
                }
                else if (keyData == Keys.Right)
                {
                    moveValue = new System.Windows.Point(Trans_PixelToSourceX(1), 0);
                    Selected = true;
                }
                else if (keyData == Keys.Up)
                {
                    moveValue = new System.Windows.Point(0, -Trans_PixelToSourceX(1));
                    Selected = true;
                }
                else if (keyData == Keys.Down)
                {
                    moveValue = new System.Windows.Point(0, Trans_PixelToSourceX(1));
                    Selected = true;
                }

                if (Selected)
                {
                    for (int i = 0; i < SelectedItem.Count; i++)
                    {
                        GdiItemData item = SelectedItem[i];
                        // A copy of the item is taken before it moves, so ItemInfoChanged receives
                        // both the old and the new state.
                        GdiItemData oldItem = new GdiItemData();
                        item.CopyTo(oldItem);
                        item.SourceRect = item.SourceRect.AddPoint(moveValue.X, moveValue.Y);
                        OnItemInfoChanged(new ItemInfoChangedArgs(this, true, oldItem, item, MinPts, false));
                    }

                    // A synchronous refresh shows the moved items immediately, even under key
                    // repeat.
                    PanMain.Refresh();
                    isProcess = true;
                    return isProcess;
                }
            }

            // Reached when no selection-context branch returned. Arrow keys here therefore scroll
            // only outside the selection context.
            if (keyData == Keys.PageUp)
            {
                if (PanMain.VerticalScroll.Visible)
                {
                    API.SendMessage(PanMain.Handle, 277, (IntPtr)API.ScrollBarCommands.SB_PAGEUP, IntPtr.Zero); // WM_VSCROLL
                    isProcess = true;
                }
            }
            else if (keyData == Keys.PageDown)
            {
                if (PanMain.VerticalScroll.Visible)
                {
                    API.SendMessage(PanMain.Handle, 277, (IntPtr)API.ScrollBarCommands.SB_PAGEDOWN, IntPtr.Zero); // WM_VSCROLL
                    isProcess = true;
                }
            }
            else if (keyData == Keys.Home)
            {
                InvalidateCore();
                // AutoScrollPosition reads as negative, so negating X keeps the horizontal
                // position while Y goes to the top.
                PanMain.AutoScrollPosition = new System.Drawing.Point(-PanMain.AutoScrollPosition.X, 0);
                isProcess = true;
            }
            else if (keyData == Keys.End)
            {
                InvalidateCore();
                PanMain.AutoScrollPosition = new System.Drawing.Point(-PanMain.AutoScrollPosition.X, (int)this.ZoomSize.Height);
                isProcess = true;
            }
            else if (keyData == Keys.NumPad4 || keyData == Keys.Left)
            {
                InvalidateCore();
                // Step size is ZoomSize.Width / 30. With 3000 that is 100 px: from position X
                // -500, -(-500 + 100) = 400 moves the view left by 100.
                PanMain.AutoScrollPosition = new System.Drawing.Point(-(PanMain.AutoScrollPosition.X + (int)(this.ZoomSize.Width / AmendSize)), -(PanMain.AutoScrollPosition.Y));
                isProcess = true;
            }
            else if (keyData == Keys.NumPad6 || keyData == Keys.Right)
            {
                InvalidateCore();
                // Same step in the other direction: -(-500 - 100) = 600 moves the view right by
                // 100.
                PanMain.AutoScrollPosition = new System.Drawing.Point(-(PanMain.AutoScrollPosition.X - (int)(this.ZoomSize.Width / AmendSize)), -(PanMain.AutoScrollPosition.Y));
                isProcess = true;
            }
            else if (keyData == Keys.NumPad8 || keyData == Keys.Up)
            {
                InvalidateCore();
                PanMain.AutoScrollPosition = new System.Drawing.Point(-(PanMain.AutoScrollPosition.X), -(PanMain.AutoScrollPosition.Y + (int)(this.ZoomSize.Height / AmendSize)));
                isProcess = true;
            }
            else if (keyData == Keys.NumPad2 || keyData == Keys.Down)
            {
                InvalidateCore();
                PanMain.AutoScrollPosition = new System.Drawing.Point(-(PanMain.AutoScrollPosition.X), -(PanMain.AutoScrollPosition.Y - (int)(this.ZoomSize.Height / AmendSize)));
                isProcess = true;
            }
            else if (keyData == Keys.Add)
            {
                // The numeric keypad + and - keys zoom in and out.
                ZoomIn();
                isProcess = true;
            }
            else if (keyData == Keys.Subtract)
            {
                ZoomOut();
                isProcess = true;
            }
            return isProcess;
        }

        /// <summary>
        /// Resets state when the tool changes. It clears auto_meas and auto_area, drops leftover
        /// rectangles and points of the area-zoom and measuring tools unless SelectUtil is that
        /// tool, and empties the selection when leaving the select modes. It then sets PanMain's
        /// cursor for the current tool.
        /// </summary>
        private void ModeUtilChangeCheck(GDIEditorSelect modeselect)
        {
            auto_meas = false;
            auto_area = false;
            if (this.SelectUtil != GDIEditorSelect.AreaZoom)
            {
                AreaZoom_Rect = new System.Windows.Rect();
                this.AreaZoom_RectOverZoom = false;
            }
            if (this.SelectUtil != GDIEditorSelect.Meas_Area) Meas_Area_CurrentRect = new System.Windows.Rect();
            if (this.SelectUtil != GDIEditorSelect.Meas_Line)
            {
                Meas_Line_CurrentStart = new System.Windows.Point();
                Meas_Line_CurrentEnd = new System.Windows.Point();
            }

            if (this.SelectUtil != GDIEditorSelect.SelectMulti && this.SelectUtil != GDIEditorSelect.SelectOne)
            {
                SelectedItemDown = false;
                SelectedItemMoving = false;
                SelectedItem = new List<GdiItemData>();
                OnSelectitemChanged(null);
            }

            if (this.SelectUtil == GDIEditorSelect.None)
            {
                PanMain.Cursor = Cursors.Arrow;
            }
            else if (this.SelectUtil == GDIEditorSelect.ZoomMove)
            {
                // The hand cursor is shown only when the view can actually scroll.
                if (CanScroll)
                {
                    PanMain.Cursor = Cursors.Hand;
                }
                else
                {
                    PanMain.Cursor = Cursors.Arrow;
                }
            }
            else if (this.SelectUtil == GDIEditorSelect.AreaZoom)
            {
                PanMain.Cursor = Cursors.Cross;
            }
            else if (this.SelectUtil == GDIEditorSelect.Meas_Area)
            {
                PanMain.Cursor = Cursors.Cross;
            }
            else if (this.SelectUtil == GDIEditorSelect.Meas_Line)
            {
                PanMain.Cursor = Cursors.Cross;
            }
            else if (this.SelectUtil == GDIEditorSelect.TextTool)
            {
                PanMain.Cursor = Cursors.IBeam;
            }

            // A repaint removes overlays of the state that was just cleared.
            InvalidateCore();
        }

        #endregion 이밴트들...
    }
}
