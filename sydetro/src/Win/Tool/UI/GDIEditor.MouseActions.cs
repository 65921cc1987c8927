/*
 * Handles mouse input on the editor's scrolling panel: dragging to pan, moving selected items,
 * area zoom, and area and line measuring, with the branch chosen by the current SelectUtil mode.
 * MouseMove updates live previews and item positions, and MouseUp commits them by raising
 * item-change, zoom and measurement-complete events before clearing the shared drag state. Both
 * handlers rely on ClickStartX/Y and ClickStartScrollX/Y having been recorded when the button went
 * down, and on flags such as ScrollMouseMode, SelectedItemDown and UtilMouseDowned being set
 * elsewhere. Double-clicks and context-menu entries open an item editor through
 * ShowInfoEditWindow, which lets an ItemInfoWindows subscriber handle the edit before falling back
 * to a built-in dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using sydetro.Type;
using System.Windows;
using System.ServiceModel;
using System.IO;
using sydetro.Win.Forms;
using sydetro;
using sydetro.Win;
using System.Drawing.Drawing2D;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace sydetro.Win.Tool.UI
{
    public partial class GDIEditor : UserControl
    {
        #region << Control Mouse 동작 >>

        /// <summary>
        /// Every move is reported through OnMouseInfoChange first. Panning takes priority over all
        /// tool modes, and the tool modes run only when neither panning nor a pending
        /// isFixMouseMove applies.
        /// </summary>
        private void PanMain_MouseMove(object sender, MouseEventArgs e)
        {
            bool isFix = false; // Fix를 걸어서 제외되는 이벤트도 있다
            
            this.OnMouseInfoChange(MouseEventFlag.MouseMove, e.Location, e.Button);
            // isFixMouseMove swallows exactly one move event and is then cleared, so the next move
            // is processed normally.
            if (this.isFixMouseMove) 
            {
                this.isFixMouseMove = false;
            }
            
            else if (ScrollMouseMode)
            {
                isFix = true;
                if (PanMain.Cursor != Cursors.NoMove2D) PanMain.Cursor = Cursors.NoMove2D;
                // 포인트에 마우스 위치를 더하면 문제가 생김
                int dx = e.X - ClickStartX;
                // The offset is measured from the press point, not the previous event, so the
                // scroll target is absolute. For example, pressing at X=100 with scroll 300 and
                // moving to X=140 gives dx=40 and px=260, so the content follows the pointer.
                int dy = e.Y - ClickStartY;

                int px = ClickStartScrollX - dx;
                int py = ClickStartScrollY - dy;

                // Negative scroll targets are clamped to zero. Overshoot past the far edge is left
                // to the panel's own AutoScrollPosition limits.
                if (px < 0) px = 0;
                if (py < 0) py = 0;

                // AutoScrollPosition is set with positive offsets but reads back as negative,
                // hence the comparison against -px and -py. Nothing is repainted when the position
                // is unchanged.
                if (PanMain.AutoScrollPosition.X != -px || PanMain.AutoScrollPosition.Y != -py)
                {
                    InvalidateCore();
                    PanMain.AutoScrollPosition = new System.Drawing.Point(px, py);
                    // ScrollAnyMoved is read in MouseUp to decide whether a final repaint is
                    // needed after panning.
                    ScrollAnyMoved = true;
                }

                // LastMousePosition holds client coordinates, and the area rectangles in both
                // handlers derive their width and height from it.
                LastMousePosition = e.Location;
            }

            else
            {
                LastMousePosition = e.Location;
                // With no tool active, the only work is clearing any non-blank tooltip text from
                // the control.
                if (SelectUtil == GDIEditorSelect.None)
                {
                    string tooltip = "";
                    bool showtooltip = false;

                    if (!showtooltip)
                    {
                        if (toolTip1.GetToolTip(this).ToTrim() != "")
                        {
                            toolTip1.SetToolTip(this, "");
                            toolTip1.Hide(this);
                        }
                    }
                    else
                    {
                        if (toolTip1.GetToolTip(this).ToTrimLower() != tooltip.ToTrimLower())
                        {
                            toolTip1.SetToolTip(this, tooltip);
                        }
                    }
                }
                else if (SelectedItem.Count >= 1 && SelectedItemDown || SelectUtil == GDIEditorSelect.SelectOne || SelectUtil == GDIEditorSelect.SelectMulti)
                {
                    // Because && binds tighter than ||, this branch is entered in SelectOne or
                    // SelectMulti mode, or whenever items are held down. Items move only while
                    // SelectedItemDown is set.
                    if (SelectedItemDown)
                    {
                        // The first move of a drag sets SelectedItemMoving and raises the
                        // selection-changed notification once. Later moves skip it.
                        if (!SelectedItemMoving)
                        {
                            SelectedItemMoving = true;
                            this.OnSelectitemChanged();
                        }

                        bool complete = true;
                        // Both points are converted to source units as (scroll + client) / zoom.
                        // For example, scroll 200, client 100 and zoom 2 give 150.
                        Point mousestart = new Point((ClickStartScrollX + ClickStartX) / ZoomX, (ClickStartScrollY + ClickStartY) / ZoomY);
                        Point mousenow = new Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                        Point mousedelta = new Point(mousenow.X - mousestart.X, mousenow.Y - mousestart.Y);

                        for (int i = 0; i < SelectedItem.Count; i++)
                        {
                            GdiItemData item = SelectedItem[i];
                            
                            // A copy of the item taken before it moves gives listeners the
                            // previous state alongside the new one.
                            GdiItemData itemOld = new GdiItemData();
                            item.CopyTo(itemOld);

                            // The new position is always MouseStartRect plus the total delta, not
                            // an increment on the last position, so repeated move events never
                            // compound.
                            item.SourceRect = item.MouseStartRect.AddPoint(mousedelta.X, mousedelta.Y);

                            // The second argument is false here and true in the MouseUp version,
                            // which separates live drag updates from the final one.
                            this.OnItemInfoChanged(new ItemInfoChangedArgs(this, false, itemOld, item, MinPts, true));
                        }

                        this.InvalidateCore();
                    }
                }
                else if (SelectUtil == GDIEditorSelect.ZoomMove)
                {
                }

                else if (SelectUtil == GDIEditorSelect.AreaZoom)
                {
                    if (UtilMouseDowned)
                    {
                        // The rectangle's origin is the press point in scrolled content pixels,
                        // and its size is the client-space pointer movement. Any scrolling during
                        // the drag is not included in the size.
                        RectangleF r = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, LastMousePosition.X - ClickStartX, LastMousePosition.Y - ClickStartY);
                        // Dragging up or to the left gives a non-positive width or height, so no
                        // preview is drawn and UtilMouseMoved stays as it was.
                        if (r.Width > 0 && r.Height > 0)
                        {
                            // AreaZoomis_DrawReversibleFrame selects between an XOR frame drawn on
                            // screen and a rectangle stored for the painter to draw.
                            if (AreaZoomis_DrawReversibleFrame)
                            {
                                if (ZoomMode == GDIZoomType.Stretch)
                                {
                                    // do nothing
                                }
                                else
                                {
                                    // The usable client area is the panel's client size minus
                                    // AreaPadding on each side.
                                    Size areaclient = new Size(PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right, PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom);

                                    // Outside Stretch mode, RatioSizeD's result replaces the drag
                                    // rectangle's width and height while its origin is kept.
                                    VECTOR newsize = iasm.Picture.RatioSizeD(r.Width, r.Height, areaclient.Width, areaclient.Height, false); // 화면에 맞추도록
                                    Size s = new Size(newsize.Width, newsize.Height);
                                    r = new RectangleF(r.X, r.Y, (float)s.Width, (float)s.Height);

                                }

                                // DrawReversibleFrame works in screen coordinates, so the panel
                                // rectangle is converted with RectangleToScreen first.
                                Rectangle screen = PanMain.RectangleToScreen(r.ToRectangle());

                                InvalidateCore();

                                ControlPaint.DrawReversibleFrame(screen, this.BackColor, FrameStyle.Dashed);

                            }
                            else
                            {
                                // AreaZoom_Rect is stored in source units, taken before the
                                // rectangle is resized by RatioSizeD below.
                                AreaZoom_Rect = new Rect(r.X / ZoomX, r.Y / ZoomY, r.Width / ZoomX, r.Height / ZoomY);

                                Size areaclient = new Size(PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right, PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom);

                                if (ZoomMode == GDIZoomType.Stretch)
                                {
                                    // do nothing
                                }
                                else
                                {
                                    VECTOR newsize = iasm.Picture.RatioSizeD(r.Width, r.Height, areaclient.Width, areaclient.Height, false); // 화면에 맞추도록
                                    Size s = new Size(newsize.Width, newsize.Height);
                                    r = new RectangleF(r.X, r.Y, (float)s.Width, (float)s.Height);

                                }

                                Rect screen = new Rect(r.X / ZoomX, r.Y / ZoomY, r.Width / ZoomX, r.Height / ZoomY);

                                // w is the zoom at which the adjusted width would fill the client
                                // width. For example, a client width of 800 and a source width of
                                // 100 give 8, which exceeds a _ZoomMax of 5 and sets
                                // AreaZoom_RectOverZoom.
                                double w = areaclient.Width / screen.Width;
                                if (w <= this._ZoomMax)
                                {
                                    AreaZoom_RectOverZoom = false;
                                }
                                else
                                {
                                    AreaZoom_RectOverZoom = true;
                                }

                                InvalidateCore();
                            }


                            // UtilMouseMoved is set only after a positive-size drag, and MouseUp
                            // acts on the area only when it is set.
                            UtilMouseMoved = true;
                        }
                    }
                }
                else if (SelectUtil == GDIEditorSelect.Meas_Area)
                {
                    if (UtilMouseDowned)
                    {
                        // The same press-to-pointer rectangle as in area zoom, measured in
                        // scrolled content pixels.
                        RectangleF r = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, LastMousePosition.X - ClickStartX, LastMousePosition.Y - ClickStartY);
                        if (r.Width > 0 && r.Height > 0)
                        {
                            if (Meas_Areais_DrawReversibleFrame)
                            {
                                // In frame mode the measure area is shown only as an XOR frame.
                                // Meas_Area_CurrentRect is not updated here.
                                Rectangle screen = PanMain.RectangleToScreen(r.ToRectangle());

                                InvalidateCore();

                                ControlPaint.DrawReversibleFrame(screen, this.BackColor, FrameStyle.Dashed);
                            }
                            else
                            {
                                // Meas_Area_CurrentRect holds the selection in source units, which
                                // the painter and the completion in MouseUp use.
                                Meas_Area_CurrentRect = new Rect(r.X / ZoomX, r.Y / ZoomY, r.Width / ZoomX, r.Height / ZoomY);

                                InvalidateCore();
                            }


                            UtilMouseMoved = true;
                        }
                        else
                        {
                            // A non-positive drag collapses the rectangle to a zero-size one at
                            // the press point, and UtilMouseMoved is left unchanged.
                            Meas_Area_CurrentRect = new Rect(r.X / ZoomX, r.Y / ZoomY, 0, 0);
                            InvalidateCore();
                        }

                    }
                }

                else if (SelectUtil == GDIEditorSelect.Meas_Line)
                {
                    if (UtilMouseDowned)
                    {
                        // Holding Shift changes how the end point is derived.
                        bool Shift = (ModifierKeys & Keys.Shift) == Keys.Shift;

                        if (Shift)
                        {
                            Point memdo = new Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                            // With Shift held, the end is LineFunc_VerHoriPoint applied to the
                            // start and the pointer's source position, rather than the raw pointer
                            // position.
                            Meas_Line_CurrentEnd = Meas_Line_CurrentStart.LineFunc_VerHoriPoint(memdo);
                        }
                        else
                        {
                            Meas_Line_CurrentEnd = new Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                        }

                        Point start = Meas_Line_CurrentStart;
                        Point end = Meas_Line_CurrentEnd;

                        // The Euclidean length in source units. It is zero only when the end
                        // equals the start.
                        double diff = Math.Abs(Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2)));
                        
                        if (diff <= 0)
                        {
                            // A zero-length line clears the end point and UtilMouseMoved, so
                            // MouseUp will not complete a measurement for it.
                            Meas_Line_CurrentEnd = new Point();
                            UtilMouseMoved = false;
                            InvalidateCore();
                            return;
                        }

                        UtilMouseMoved = true;

                        // 화면에 표시

                        InvalidateCore();
                    }
                }

                // CheckZoomedImage runs after every non-panning move, whatever the mode.
                CheckZoomedImage(e.Location);
            }
        }

        /// <summary>
        /// Commits whatever MouseMove previewed: it ends panning, finalizes item moves, applies an
        /// area zoom or completes a measurement. It then clears the shared drag state unless an
        /// early return or isFixMouseUp skips that.
        /// </summary>
        private void PanMain_MouseUp(object sender, MouseEventArgs e)
        {
            bool isFix = false;
            
            this.OnMouseInfoChange(MouseEventFlag.MouseUp, e.Location, e.Button);
            // isFixMouseUp swallows one release. In that case none of the state below, including
            // the common reset at the end, is touched.
            if (this.isFixMouseUp)
            {
                this.isFixMouseUp = false;
            }

            else
            {
                // 스크롤 체크
                if (ScrollMouseMode)
                {
                    isFix = true;
                    // Ending a pan restores the default cursor. The mode branches below still run
                    // afterwards, because this check is not part of the mode if/else chain.
                    if (PanMain.Cursor != Cursors.Default) PanMain.Cursor = Cursors.Default;
                    ScrollMouseMode = false;

                    if (ScrollAnyMoved)
                    {
                        InvalidateCore();
                    }
                }

                if (SelectUtil == GDIEditorSelect.None)
                {
                }
                else if (SelectedItem.Count >= 1 && SelectedItemDown || SelectUtil == GDIEditorSelect.SelectOne || SelectUtil == GDIEditorSelect.SelectMulti)
                {
                    // The delta is recomputed from the release point, so the final position
                    // matches the pointer even if no move event arrived at that exact spot.
                    if (SelectedItemMoving)
                    {
                        Point mousestart = new Point((ClickStartScrollX + ClickStartX) / ZoomX, (ClickStartScrollY + ClickStartY) / ZoomY);
                        Point mousenow = new Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                        Point mousedelta = new Point(mousenow.X - mousestart.X, mousenow.Y - mousestart.Y);

                        for (int i = 0; i < SelectedItem.Count; i++)
                        {
                            GdiItemData item = SelectedItem[i];

                            GdiItemData itemOld = new GdiItemData();
                            item.CopyTo(itemOld);

                            // itemOld's rect is reset to MouseStartRect, so the final event
                            // describes the whole drag from where it began rather than from the
                            // last MouseMove position.
                            itemOld.SourceRect = item.MouseStartRect;
                            item.SourceRect = item.MouseStartRect.AddPoint(mousedelta.X, mousedelta.Y);

                            this.OnItemInfoChanged(new ItemInfoChangedArgs(this, true, itemOld, item, MinPts, true));
                        }
                    }
                    // The drag flags are cleared even when nothing moved. Refresh repaints
                    // immediately instead of only invalidating.
                    SelectedItemDown = false;
                    SelectedItemMoving = false;
                    this.OnSelectitemChanged();
                    this.Refresh();
                }
                else if (SelectUtil == GDIEditorSelect.ZoomMove)
                {
                    // In ZoomMove mode the cursor after release shows whether the view can
                    // currently be scrolled.
                    if (this.CanScroll)
                    {
                        PanMain.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        PanMain.Cursor = Cursors.Arrow;
                    }
                    
                }
                else if (SelectUtil == GDIEditorSelect.AreaZoom)
                {
                    // An area zoom is applied only after a positive-size drag recorded by
                    // MouseMove.
                    if (UtilMouseMoved)
                    {
                        Size areaclient = new Size(PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right, PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom);
                        RectangleF r = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, LastMousePosition.X - ClickStartX, LastMousePosition.Y - ClickStartY);

                        if (ZoomMode == GDIZoomType.Stretch)
                        {
                            // do nothing
                        }
                        else
                        {
                            VECTOR newsize = iasm.Picture.RatioSizeD(r.Width, r.Height, areaclient.Width, areaclient.Height, false); // 화면에 맞추도록
                            Size s = new Size(newsize.Width, newsize.Height);
                            r = new RectangleF(r.X, r.Y, (float)s.Width, (float)s.Height);

                        }

                        Rect screen = new Rect(r.X / ZoomX, r.Y / ZoomY, r.Width / ZoomX, r.Height / ZoomY);

                        // 영역을 작게 지정했다면 무시
                        double z = areaclient.Width / screen.Width;
                        if (z <= _ZoomMax)
                        {
                            // Both axes get the same factor, and the mode is switched to Zoom, so
                            // the area zoom takes effect even if Stretch was active.
                            _ZoomX = _ZoomY = z;
                            if(ZoomMode != GDIZoomType.Zoom) ZoomMode = GDIZoomType.Zoom;
                            // 먼저 화면출력준비를 완료하고
                            System.Drawing.Size sizenew = new System.Drawing.Size((int)ZoomSize.Width + AreaPadding.Left + AreaPadding.Right, (int)ZoomSize.Height + AreaPadding.Top + AreaPadding.Bottom);
                            // The scrollable size is the zoomed content size plus padding.
                            // AutoScroll is enabled with a new minimum size only if that size
                            // differs from the panel and from the current minimum, and it is
                            // disabled when the sizes match.
                            if (PanMain.Size.Width != sizenew.Width ||
                                PanMain.Size.Height != sizenew.Height)
                            {
                                if (
                                    sizenew.Width != PanMain.AutoScrollMinSize.Width ||
                                    sizenew.Height != PanMain.AutoScrollMinSize.Height)
                                {
                                    PanMain.AutoScroll = true;
                                    PanMain.AutoScrollMinSize = sizenew;
                                }

                            }
                            else
                            {
                                PanMain.AutoScroll = false;
                            }

                            // The repaint is requested and the scroll area prepared before the
                            // scroll position is set, so the new position falls inside the
                            // enlarged scroll range.
                            InvalidateCore();
                            // The scroll offset is the zoom times the source top-left, which
                            // places the selected corner at the panel origin. For example, zoom 4
                            // with screen.Left 50 gives an offset of 200.
                            PanMain.AutoScrollPosition = new System.Drawing.Point((int)(_ZoomX * screen.Left), (int)(_ZoomY * screen.Top));
                            // After scrolling, CalculateBaack(true) runs and OnZoomChanged reports
                            // the new factors, the mode and whether scrolling is possible.
                            CalculateBaack(true);
                            this.OnZoomChanged(new ZoomChangedArgs(Zoom,_ZoomX, _ZoomY, this.CanScroll, _ZoomMode, _zd));
                        }
                        else
                        {
                            // When the requested zoom is too high, the preview rectangle is
                            // cleared and the zoom is left unchanged.
                            AreaZoom_Rect = new Rect();
                            InvalidateCore();
                        }
                    }
                }
                else if (SelectUtil == GDIEditorSelect.Meas_Area)
                {
                    if (UtilMouseMoved)
                    {
                        Size areaclient = new Size(PanMain.ClientRectangle.Width - AreaPadding.Left - AreaPadding.Right, PanMain.ClientRectangle.Height - AreaPadding.Top - AreaPadding.Bottom);
                        RectangleF r = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, LastMousePosition.X - ClickStartX, LastMousePosition.Y - ClickStartY);

                        // A non-positive area returns before the common reset at the end, so the
                        // two util flags are cleared here instead.
                        if (r.Width <= 0 || r.Height <= 0)
                        {
                            Meas_Area_CurrentRect = new Rect();
                            UtilMouseMoved = false;
                            UtilMouseDowned = false;

                            InvalidateCore();


                            return;
                        }

                        // The finished area is converted to source units before it is reported.
                        Rect screen = new Rect(r.X / ZoomX, r.Y / ZoomY, r.Width / ZoomX, r.Height / ZoomY);

                        // 영역이 바뀌면서 완료됨

                        StringWriter sw = new StringWriter();
                        sw.WriteLine("원본의 크기 : " + this._RealSize.Width.ToString(this.MeasFormat) + this.RealSizeUnit + " x " + this._RealSize.Height.ToString(this.MeasFormat) + this.RealSizeUnit);
                        sw.WriteLine("선택영역 위치 : " + screen.X.ToString(this.MeasFormat) + this.RealSizeUnit + " , " + screen.Y.ToString(this.MeasFormat) + this.RealSizeUnit);
                        sw.WriteLine("선택영역 크기 : " + screen.Width.ToString(this.MeasFormat) + this.RealSizeUnit + " x " + screen.Height.ToString(this.MeasFormat) + this.RealSizeUnit + " [부피:" + (screen.Width * screen.Height).ToString(this.MeasFormat) + this.RealSizeUnit + "]");

                        Meas_Area_CurrentRect = screen;

                        InvalidateCore();

                        #region << 자동 표시 >>

                        // OnMeasAreaComplete receives the area. If a subscriber sets AutoDisplay,
                        // the area is kept in auto_measrect for display after the live rectangle
                        // is cleared.
                        MeasAreaCompleteArgs e2 = new MeasAreaCompleteArgs(this.Meas_Area_CurrentRect);
                        this.OnMeasAreaComplete(e2);
                        if (e2.AutoDisplay)
                        {
                            auto_area = true;
                            auto_measrect = Meas_Area_CurrentRect;
                        }
                        else
                        {
                            auto_area = false;
                        }

                        #endregion

                        // The live measurement rectangle is cleared whatever the subscriber
                        // answered.
                        Meas_Area_CurrentRect = new Rect();
                        InvalidateCore();


                    }
                }
                else if (SelectUtil == GDIEditorSelect.Meas_Line)
                {
                    if (UtilMouseMoved)
                    {
                        // The end point is recomputed from the release position using the same
                        // Shift rule as MouseMove.
                        bool Shift = (ModifierKeys & Keys.Shift) == Keys.Shift;

                        if (Shift)
                        {
                            Point memdo = new Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                            Meas_Line_CurrentEnd = Meas_Line_CurrentStart.LineFunc_VerHoriPoint(memdo);
                        }
                        else
                        {
                            Meas_Line_CurrentEnd = new Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                        }

                        Point start = Meas_Line_CurrentStart;
                        Point end = Meas_Line_CurrentEnd;

                        double diff = Math.Abs(Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2)));

                        // A zero-length line clears both points and the util flags, then returns
                        // before any completion event is raised.
                        if (diff <= 0)
                        {
                            Meas_Line_CurrentStart = new Point();
                            Meas_Line_CurrentEnd = new Point();
                            UtilMouseDowned = false;
                            UtilMouseMoved = false;
                            InvalidateCore();
                            return;
                        }

                        // 화면에 표시

                        InvalidateCore();

                        StringWriter sw = new StringWriter();

                        sw.WriteLine("시작 위치 : " + start.X.ToString(MeasFormat) + RealSizeUnit + " , " + start.Y.ToString(MeasFormat) + RealSizeUnit);
                        sw.WriteLine("끝 위치 : " + end.X.ToString(MeasFormat) + RealSizeUnit + " , " + end.Y.ToString(MeasFormat) + RealSizeUnit);
                        sw.WriteLine("* 특정 길이 : " + (diff).ToString(MeasFormat) + RealSizeUnit);


                        #region << 자동 표시 >>

                        // OnMeasLineComplete receives the line. With AutoDisplay set, the start
                        // and end are kept in auto_Measstart and auto_Measend.
                        MeasLineCompleteArgs e2 = new MeasLineCompleteArgs(Meas_Line_CurrentStart, Meas_Line_CurrentEnd);
                        this.OnMeasLineComplete(e2);

                        if (e2.AutoDisplay)
                        {
                            auto_meas = true;
                            auto_Measstart = Meas_Line_CurrentStart;
                            auto_Measend = Meas_Line_CurrentEnd;
                        }
                        else
                        {
                            auto_meas = false;
                        }

                        #endregion
                        
                        // The live line is cleared after completion, so the next press starts a
                        // new measurement.
                        Meas_Line_CurrentStart = new Point();
                        Meas_Line_CurrentEnd = new Point();
                        UtilMouseDowned = false;
                        UtilMouseMoved = false;

                        InvalidateCore();
                    }
                }
                else if (SelectUtil == GDIEditorSelect.TextTool)
                {
                    
                }


                // This common reset runs after every mode branch that did not return early. It
                // ends panning, clears the util flags and resets LastColindex and LastRowindex to
                // -1.
                ScrollMouseMode = false;
                UtilMouseDowned = false;
                UtilMouseMoved = false;
                LastColindex = -1;
                LastRowindex = -1;
            }
        }

        /// <summary>
        /// A single click is only reported to OnMouseInfoChange and has no other effect.
        /// </summary>
        private void PanMain_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseInfoChange(MouseEventFlag.MouseClick, e.Location, e.Button);
        }

        /// <summary>
        /// In ZoomMove mode a double-click zooms in, or zooms out with Ctrl held. In the select
        /// modes it opens the editor for an already selected item under the pointer. Otherwise it
        /// opens the editor for the single selected item.
        /// </summary>
        private void PanMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseInfoChange(MouseEventFlag.MouseDoubleClick, e.Location, e.Button);

            if (SelectUtil == GDIEditorSelect.ZoomMove)
            {
                bool Ctrl = (ModifierKeys & Keys.Control) == Keys.Control;
                if (!Ctrl)
                {
                    this.ZoomIn();
                }
                else
                {
                    this.ZoomOut();
                }
            }
            else if (SelectUtil == GDIEditorSelect.SelectOne || SelectUtil == GDIEditorSelect.SelectMulti)
            {
                // mouse 중심 위치를 구하기
                ClickStartX = e.X;
                // The double-click overwrites the click-start fields that the drag math in
                // MouseMove and MouseUp also reads.
                ClickStartY = e.Y;
                ClickStartScrollX = -PanMain.AutoScrollPosition.X;
                ClickStartScrollY = -PanMain.AutoScrollPosition.Y;

                // Only the rectangle's origin is used below, giving the double-click point in
                // content pixels, which is then divided by zoom for sourcep.
                RectangleF r = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, LastMousePosition.X - ClickStartX, LastMousePosition.Y - ClickStartY);
                Point p = new Point((float)(ClickStartScrollX + e.X), (ClickStartScrollY + e.Y));
                Point sourcep = new Point(r.X / this.ZoomX, r.Y / this.ZoomY);

                // The subscriber fills e2.AreaItems with the items found at the point. An empty
                // key asks for a hit test rather than a lookup by key.
                ManualSelectItemArgs e2 = new ManualSelectItemArgs(p, sourcep,"", 0, 0, GDIEditorSelect.None);
                this.OnManualSelectItem(e2);

                bool noselect = false;
                // noselect becomes true when any hit item is currently selected. If no item is
                // hit, or none of the hits is selected, the double-click does nothing, which also
                // guarantees AreaItems[0] exists below.
                for (int i = 0; i < e2.AreaItems.Count; i++)
                {
                    e2.AreaItems[i].isSelected = this.isSelectedItem(e2.AreaItems[i]);
                    if (e2.AreaItems[i].isSelected == true) noselect = true;
                }
                if (!noselect) return;

                GdiItemData selitem = null;
                // Overlapping hits are listed in reverse order with selected ones tagged, and the
                // last item is the default choice. Cancelling the dialog aborts the edit.
                if (e2.AreaItems.Count > 1)
                {
                    List<NameValue> nvs = new List<NameValue>();
                    for (int i = e2.AreaItems.Count - 1; i >= 0; i--)
                    {
                        GdiItemData item = e2.AreaItems[i];

                        string key = item.Name;
                        if (item.isSelected == true) key += " [선택됨]";
                        nvs.Add(new NameValue(key, item.Key));
                    }

                    FrmSelect f = new FrmSelect("중복 항목 선택", "맨위 항목이 맨앞 항목입니다", nvs, e2.AreaItems[e2.AreaItems.Count - 1].Key);
                    f.btnClose.Text = "취소";
                    DialogResult dr = f.ShowDialog();

                    if (dr != DialogResult.OK) return;
                    string sel = f.SelectedKey;
                    // Find yields null when no item has the chosen key, and that case is caught by
                    // the null check below.
                    selitem = e2.AreaItems.Find(x => x.Key == sel);
                }
                else
                {
                    selitem = e2.AreaItems[0];
                }

                if (selitem == null) return;
                this.ShowInfoEditWindow(selitem);
                // After editing, the item is queried again by its key so the editor's copy can
                // take the rectangle the subscriber reports.
                e2 = new ManualSelectItemArgs(p, sourcep, selitem.Key, 0, 0, GDIEditorSelect.None);
                this.OnManualSelectItem(e2);
                // The item is queried again after editing. When exactly one match comes back, its
                // rect is copied into the selected item with the edited item's key, if any.
                if (e2.AreaItems.Count == 1)
                {
                    GdiItemData editeditem = this.SelectedItem.Find(x => x.Key == selitem.Key);
                    if (editeditem != null) editeditem.SourceRect = e2.AreaItems[0].SourceRect;
                }
            }

            else if (SelectedItem.Count == 1)
            {
                // With exactly one selected item and no select mode, the editor opens for it
                // directly without a hit test. r and p use the stored click fields here.
                RectangleF r = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, LastMousePosition.X - ClickStartX, LastMousePosition.Y - ClickStartY);
                Point p = new Point((float)(ClickStartScrollX + e.X), (ClickStartScrollY + e.Y));
                Point sourcep = new Point(r.X / this.ZoomX, r.Y / this.ZoomY);

                GdiItemData selitem = SelectedItem[0];

                ShowInfoEditWindow(selitem);

                ManualSelectItemArgs e2 = new ManualSelectItemArgs(p, sourcep, selitem.Key, 0, 0, GDIEditorSelect.None);
                this.OnManualSelectItem(e2);
                // When the re-query by key returns a single match, its rect is copied into the
                // selected item.
                if (e2.AreaItems.Count == 1)
                {
                    this.SelectedItem[0].SourceRect = e2.AreaItems[0].SourceRect;
                }
            }
        }

        private void InfoEditWindow_Click(object sender, EventArgs e)
        {
            // The context menu's Tag holds the item the menu was opened for.
            GdiItemData clickedItem = editorContextMenu.Tag as GdiItemData;

            this.ShowInfoEditWindow(clickedItem);
        }

        public event EventHandler<ItemInfoWindowsArgs> ItemInfoWindows;
        /// <summary>
        /// Raises ItemInfoWindows so a subscriber can take over item editing.
        /// </summary>
        public void OnItemInfoWindows(ItemInfoWindowsArgs e)
        {
            if (this.ItemInfoWindows != null) this.ItemInfoWindows(this, e);
        }

        /// <summary>
        /// Lets an ItemInfoWindows subscriber edit the item first, and otherwise shows
        /// FrmGdiItemEditor. It returns true only when the edit is reported as applied.
        /// </summary>
        private bool ShowInfoEditWindow(GdiItemData item)
        {
            bool such = false;


            GdiItemData itemOld = new GdiItemData();
            // A snapshot taken before editing lets the change event carry both the old and the new
            // state.
            item.CopyTo(itemOld);

            ItemInfoWindowsArgs e2 = new ItemInfoWindowsArgs(item);
            this.OnItemInfoWindows(e2);

            // When a subscriber handles the edit, it decides whether a change event fires (using
            // its own ChangeFlag) and what is returned through isApplyed. The built-in dialog is
            // then skipped.
            if (e2.isHandled)
            {
                if (e2.FireChangeEvent)
                {
                    // 이벤트 보내기
                    ItemInfoChangedArgs e22 = new ItemInfoChangedArgs(this, true, itemOld,  item, this.MinPts, false);
                    e22.ChangeData.ChangeFlag = e2.ChangeFlag;
                    this.OnItemInfoChanged(e22);

                }

                such = e2.isApplyed;

                PanMain.Refresh(); // 다시그림
                return such;
            }


            FrmGdiItemEditor f = new FrmGdiItemEditor(null, this, item, RealSizeUnit, new Point());
            f.btnClose.Text = "취소";
            DialogResult dr = f.ShowDialog();

            // Cancelling the built-in dialog returns false without raising a change event.
            if (dr != DialogResult.OK) return such;
            ItemInfoChangedArgs e222 = new ItemInfoChangedArgs(this, true, itemOld,  item, this.MinPts, false);

            // When the change args report ChangeFlag None, no event is raised and false is
            // returned.
            if (e222.ChangeData.ChangeFlag == GDIItemChangeFlag.None) return such;
            this.OnItemInfoChanged(e222);

            such = true;
            PanMain.Refresh(); // 다시그림
            return such;


        }

        private void menu_Select_Click(object sender, EventArgs e)
        {
            GdiItemData clickedItem = editorContextMenu.Tag as GdiItemData;

            // Select replaces the whole selection with the clicked item, while the next handler
            // adds it to the existing selection.
            SelectedItem = new List<GdiItemData>();

            AddSelectedItem(clickedItem);
            OnSelectitemChanged();
            InvalidateCore();
        }

        private void menu_Select2_Click(object sender, EventArgs e)
        {
            GdiItemData clickedItem = editorContextMenu.Tag as GdiItemData;
            AddSelectedItem(clickedItem);
            OnSelectitemChanged();
            InvalidateCore();
        }

        private void menu_DeSelect_Click(object sender, EventArgs e)
        {
            GdiItemData clickedItem = editorContextMenu.Tag as GdiItemData;

            // Removes only the clicked item from the selection, then notifies and repaints.
            RemoveSelectedItem(clickedItem);

            OnSelectitemChanged();
            InvalidateCore();
        }

        private void menu_Delete_Click(object sender, EventArgs e)
        {
            GdiItemData clickedItem = editorContextMenu.Tag as GdiItemData;

            // Deletion is only requested. A subscriber decides through CanDelete, and the
            // selection is cleared only when it agrees.
            var args = new ItemDeleteRequestArgs(this, false, new GdiItemData[] { clickedItem }, true);
            OnItemDeleteRequest(args);

            if (args.CanDelete)
            {
                SelectedItem = new List<GdiItemData>();

                OnSelectitemChanged();
                InvalidateCore();
            }
            

        }


        #endregion

        /// <summary>
        /// Adds the item unless an item with the same key is already selected. Keys are compared
        /// trimmed and lower-cased, so keys that differ only in case or surrounding spaces count as
        /// duplicates.
        /// </summary>
        public bool AddSelectedItem(GdiItemData item)
        {
            bool such = false;

            string itemKey = item.Key.ToTrimLower();

            bool exitst = false;
            for (int i = 0; i < SelectedItem.Count; i++)
            {
                if (SelectedItem[i].Key.ToTrimLower() == itemKey) { exitst = true; break; }
            }

            if (!exitst)
            {
                SelectedItem.Add(item);
            }

            return such;
        }
    }
}
