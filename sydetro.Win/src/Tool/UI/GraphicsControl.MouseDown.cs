/*
 * Turns mouse presses on the drawing surface into shape selection, resize-handle grabs,
 * drag-scroll anchors, partial-zoom anchors and rubber-band starts, and releasing Ctrl ends
 * wheel-move mode. Each press goes first to the Util_ handlers, which can consume it. Otherwise
 * the press is converted from screen to image coordinates, hit-tested against every HSItem, and
 * the results are written into shared fields: SelectedItem, SelectOneItem, IsSizeChange,
 * SelctItemPositon, isSelectItemMove, and the point snapshots Sectpt and SelectPPtt. The
 * mouse-move and mouse-up handlers are expected to read these fields, so the order of steps here
 * sets what a drag will do.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using sydetro.Type;

namespace sydetro.Win.Tool.UI {
    /// <summary>
    /// 영상처리에서 그림을 그리고 도형들을 회전,확대,크기때 선택된 도형을 그리는 곳
    /// </summary>
    public partial class GraphicsControl : PanelD {
        /// <summary>
        /// Takes focus back on every key release, so later key and wheel events keep reaching this
        /// control.
        /// </summary>
        void GraphicsControl_KeyUp(object sender, KeyEventArgs e) {
            Focus();
            // When utility mode is on and Util_KeyUp reports that it handled the key, the
            // wheel-move logic below is skipped.
            if (_IsGraphicsControlUtil) {
                if (Util_KeyUp(e)) return;
            }
            // Wheel-move mode lasts only while Ctrl is held, so releasing Ctrl turns it off.
            if (_ISMouseWheelMove) {
                if (e.KeyCode == Keys.ControlKey) {
                    _ISMouseWheelMove = false;
                }
            }
        }

        /// <summary>
        /// Handles a press in stages: utility hook, drag-scroll anchor, coordinate conversion,
        /// hit-testing and selection, then the partial-zoom or rubber-band start.
        /// </summary>
        void GraphicsControl_MouseDown(object sender, MouseEventArgs e) {
            #region guUtil
            // A true result from Util_MouseDown means the utility layer owns this press, and none
            // of the state below is touched.
            if (_IsGraphicsControlUtil) {
                if (Util_MouseDown(e)) return;
            }
            #endregion
            #region DragMove
            // All selection and drag logic runs only while _ISMouseDown is set. AnyItem is cleared
            // here so that, after the loop, it holds only a shape hit by this press.
            if (_ISMouseDown) {

                AnyItem = null;
                FirstSelected = true;
                bool IsSelect = false;
                bool IsVisble = false;
                bool IsClick = false;

                // Stores the press point and the current scroll offset. AutoScrollPosition is
                // negative when scrolled, so negating it gives the offset as a positive value that
                // a later move can add to the mouse delta.
                if (_IsMouseDrag) {
                    if (e.Button == _DragButton) {
                        DragStartX = e.X;
                        DragStartY = e.Y;
                        DragStartCurX = -AutoScrollPosition.X;
                        DragStartCurY = -AutoScrollPosition.Y;
                    }
                }
                // ZoomRate is image units per screen pixel: image span divided by on-screen span.
                // Example: image X from 0 to 1000 shown across screen X 0 to 500 gives a rate of
                // 2.
                PointF ZoomRate = new PointF();
                ZoomRate.X = (_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X);
                ZoomRate.Y = (_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y);
                // Converts the press to image coordinates. It undoes the scroll, removes the
                // margin and ruler, scales by ZoomRate and adds the image origin. Example: mouse X
                // 120, AutoScrollPosition.X -30, margin 10, ruler 20, rate 2, start 0 gives
                // (120+30-30)*2+0 = 240.
                MoveStart.X = ((e.Location.X - AutoScrollPosition.X) - (_Margin.X + RulerSize.X)) * ZoomRate.X + _StartPoint.X;
                MoveStart.Y = ((e.Location.Y - AutoScrollPosition.Y) - (_Margin.Y + RulerSize.Y)) * ZoomRate.Y + _StartPoint.Y;
                bool isSizeOrMove = false;
                // Selection hit-testing only happens in single-select mode with the left button.
                // Right or other buttons skip straight to the resize and move snapshot logic with
                // the selection unchanged.
                if (_ItemSelectType == ItemSelectType.Single) { //선택이 하나면
                    if (e.Button == MouseButtons.Left) { //마우스 왼쪽이면
                        // The menu is rebuilt on every press. It collects one entry per shape hit,
                        // and it is shown only when Shift gathers several overlapping shapes.
                        this.menuStrip1.Items.Clear();
                        for (int i = 0; i < HSItem.Count; i++) {
                            // The local IsVisble means the shape can be resized or moved. Only
                            // such shapes can join SelectedItem or count as a click below.
                            if (HSItem[i].isSize || HSItem[i].isMove) {
                                isSizeOrMove = true;
                                IsVisble = true;
                            } else {
                                isSizeOrMove = false;
                                IsVisble = false;
                            }
                            // Builds the hit-test path from the shape's screen-space edge points.
                            // Lines become a curve with tension 0.8. Other shapes become a polygon
                            // only with three or more points, so a two-point non-line leaves the
                            // path empty and can never be hit.
                            PointF[] temp = HSItem[i].ToEdgePoint(false, this);
                            path.Reset();
                            if (temp.Length >= 2) {
                                if (HSItem[i].type == DrawType.Line) {
                                    path.AddCurve(temp, 0.8f);
                                } else {
                                    if (temp.Length > 2) {
                                        path.AddPolygon(temp);
                                    }
                                }
                            }
                            // A line has no interior, so it is hit through its outline widened by
                            // a 10-pixel pen, which reaches about 5 pixels to each side of the
                            // stroke.
                            if (HSItem[i].type == sydetro.Type.DrawType.Line) {
                                //선인경우 선과의 거리가 10이면
                                if (path.IsOutlineVisible(e.Location, new Pen(Brushes.Black, 10))) {
                                    bool Isin = true;
                                    AnyItem = HSItem[i];
                                    // Without Ctrl, a hit replaces a single selection but keeps a
                                    // selection of two or more. That lets pressing on one shape of
                                    // a group start moving the whole group.
                                    if (Control.ModifierKeys == Keys.Control) { //킨트롤을 누른채
                                    } else {
                                        if (SelectedItem.Count >= 2) {   //선택이 2개 이상
                                        } else {
                                            SelectedItem.Clear();
                                        }
                                    }
                                    // Adds the hit shape if it is not already selected. With Ctrl
                                    // held, an already selected shape is removed, so Ctrl-click
                                    // toggles. Keys are compared, so the same shape is never added
                                    // twice.
                                    if (IsVisble) {
                                        if (SelectedItem.Count == 0) {
                                            SelectedItem.Add(HSItem[i]);
                                        } else {
                                            for (int a = 0; a < SelectedItem.Count; a++) {
                                                if (SelectedItem[a].Key == HSItem[i].Key) {
                                                    if (Control.ModifierKeys == Keys.Control) {
                                                        SelectedItem.RemoveAt(a);
                                                    }
                                                    Isin = true;
                                                    break;
                                                } else {
                                                    Isin = false;
                                                }
                                            }
                                            if (!Isin) {
                                                SelectedItem.Add(HSItem[i]);
                                            }
                                        }
                                    }
                                }
                            } else {
                                //선이아닌경우 2개의 점을 연결한 path가 마우스 영역에 들어갓다면
                                if (HSItem[i].isVisble && path.IsVisible(e.Location)) {
                                    // Closed shapes are hit through their filled interior and must
                                    // also be visible. The selection update below is the same as
                                    // for lines.
                                    bool isin = true;
                                    AnyItem = HSItem[i];
                                    if (Control.ModifierKeys == Keys.Control) { //킨트롤을 누른채
                                    } else {
                                        if (SelectedItem.Count >= 2) {    //선택이 2개 이상
                                        } else {
                                            SelectedItem.Clear();
                                        }
                                    }
                                    if (IsVisble) {
                                        if (SelectedItem.Count == 0) {
                                            SelectedItem.Add(HSItem[i]);
                                        } else {
                                            for (int a = 0; a < SelectedItem.Count; a++) {
                                                if (SelectedItem[a].Key == HSItem[i].Key) {
                                                    if (Control.ModifierKeys == Keys.Control) {
                                                        SelectedItem.RemoveAt(a);
                                                    }
                                                    isin = true;
                                                    break;
                                                } else {
                                                    isin = false;
                                                }
                                            }
                                            if (!isin) {
                                                SelectedItem.Add(HSItem[i]);
                                            }
                                        }
                                    }
                                }

                            }

                            // For a visible shape that is selected and editable, checks whether
                            // the press landed on a resize handle. If it did not, the press counts
                            // as the start of a move.
                            if (HSItem[i].isVisble) {
                                for (int a = 0; a < SelectedItem.Count; a++) {
                                    if (SelectedItem[a].Key == HSItem[i].Key) {
                                        if (IsVisble) {
                                            IsSizeChange = false;
                                            // Box-like shapes get a handle square of side
                                            // 2*PTResizeWidth just inside each corner. For point 0
                                            // it extends right and down, for point 1 left and
                                            // down, for point 2 left and up, and for the rest
                                            // right and up. SelectedItemPoint is overwritten on
                                            // every pass, so it ends as the image-space position
                                            // of the last corner examined.
                                            if (SelectedItem[a].type == DrawType.Rectangle ||
                                                SelectedItem[a].type == DrawType.Triangle ||
                                                SelectedItem[a].type == DrawType.Circle ||
                                                SelectedItem[a].type == DrawType.Text ||
                                                SelectedItem[a].type == DrawType.Polygon) {
                                                RectangleF rectpoint = new RectangleF();
                                                for (int g = 0; g < temp.Length; g++) {
                                                    if (g == 0) {
                                                        SelectedItemPoint.X = ((temp[g].X - AutoScrollPosition.X) - (_Margin.X + RulerSize.X)) * ZoomRate.X + _StartPoint.X;
                                                        SelectedItemPoint.Y = ((temp[g].Y - AutoScrollPosition.Y) - (_Margin.Y + RulerSize.Y)) * ZoomRate.Y + _StartPoint.Y;
                                                        rectpoint = new RectangleF(temp[g].X, temp[g].Y, PTResizeWidth * 2, PTResizeWidth * 2);
                                                    } else if (g == 1) {
                                                        SelectedItemPoint.X = ((temp[g].X - AutoScrollPosition.X) - (_Margin.X + RulerSize.X)) * ZoomRate.X + _StartPoint.X;
                                                        SelectedItemPoint.Y = ((temp[g].Y - AutoScrollPosition.Y) - (_Margin.Y + RulerSize.Y)) * ZoomRate.Y + _StartPoint.Y;
                                                        rectpoint = new RectangleF(temp[g].X - PTResizeWidth * 2, temp[g].Y, PTResizeWidth * 2, PTResizeWidth * 2);
                                                    } else if (g == 2) {
                                                        SelectedItemPoint.X = ((temp[g].X - AutoScrollPosition.X) - (_Margin.X + RulerSize.X)) * ZoomRate.X + _StartPoint.X;
                                                        SelectedItemPoint.Y = ((temp[g].Y - AutoScrollPosition.Y) - (_Margin.Y + RulerSize.Y)) * ZoomRate.Y + _StartPoint.Y;
                                                        rectpoint = new RectangleF(temp[g].X - PTResizeWidth * 2, temp[g].Y - PTResizeWidth * 2, PTResizeWidth * 2, PTResizeWidth * 2);
                                                    } else {
                                                        SelectedItemPoint.X = ((temp[g].X - AutoScrollPosition.X) - (_Margin.X + RulerSize.X)) * ZoomRate.X + _StartPoint.X;
                                                        SelectedItemPoint.Y = ((temp[g].Y - AutoScrollPosition.Y) - (_Margin.Y + RulerSize.Y)) * ZoomRate.Y + _StartPoint.Y;
                                                        rectpoint = new RectangleF(temp[g].X, temp[g].Y - PTResizeWidth * 2, PTResizeWidth * 2, PTResizeWidth * 2);
                                                    }

                                                    // On a handle hit, SelctItemPositon records which
                                                    // point index is being dragged and the scan stops. A
                                                    // miss on every handle leaves IsSizeChange false and
                                                    // isSelectItemMove true.
                                                    if (HSItem[i].isSize && rectpoint.Contains(e.Location)) {
                                                        IsSizeChange = true;
                                                        SelctItemPositon = g;
                                                        if (!CursorLock) this.Cursor = Cursors.Cross;
                                                        break;
                                                    } else {
                                                        if (!CursorLock) this.Cursor = Cursors.Default;
                                                        IsSizeChange = false;
                                                        isSelectItemMove = true;
                                                    }

                                                }

                                            } else if (SelectedItem[a].type == DrawType.Line) {
                                                // Lines and all other shapes use handle squares
                                                // centred on each point. Example: PTResizeWidth 4
                                                // and a point at (100,50) give a square from 96 to
                                                // 104 in X and 46 to 54 in Y.
                                                for (int g = 0; g < temp.Length; g++) {
                                                    RectangleF r = new RectangleF(temp[g].X - (PTResizeWidth), temp[g].Y - (PTResizeWidth), PTResizeWidth * 2, PTResizeWidth * 2);
                                                    if (HSItem[i].isSize && r.Contains(e.Location)) {
                                                        IsSizeChange = true;
                                                        SelctItemPositon = g;
                                                        if (!CursorLock) this.Cursor = Cursors.Cross;
                                                        break;
                                                    } else {
                                                        if (!CursorLock) this.Cursor = Cursors.Default;
                                                        IsSizeChange = false;
                                                        isSelectItemMove = true;
                                                    }
                                                }

                                            } else {
                                                for (int g = 0; g < temp.Length; g++) {
                                                    RectangleF r = new RectangleF(temp[g].X - (PTResizeWidth), temp[g].Y - (PTResizeWidth), PTResizeWidth * 2, PTResizeWidth * 2);
                                                    if (HSItem[i].isSize && r.Contains(e.Location)) {
                                                        IsSizeChange = true;
                                                        SelctItemPositon = g;
                                                        if (!CursorLock) this.Cursor = Cursors.Cross;
                                                        break;
                                                    } else {
                                                        if (!CursorLock) this.Cursor = Cursors.Default;
                                                        IsSizeChange = false;
                                                        isSelectItemMove = true;
                                                    }
                                                }
                                            }
                                            // A press inside the shape but not on a handle marks
                                            // the shape as selected, which keeps it from being
                                            // cleared after the loop.
                                            if (!IsSizeChange) {
                                                if (path.IsVisible(e.Location)) {
                                                    IsSelect = true;
                                                    isSelectitem = true;
                                                }
                                            }
                                        }
                                    }

                                }

                                // Reports the hit line as clicked, adds it to the menu and
                                // repaints. IsClick is reset on each later miss, so after a Shift
                                // scan it describes only the last item examined.
                                if (HSItem[i].type == sydetro.Type.DrawType.Line) {
                                    if (path.IsOutlineVisible(e.Location, new Pen(Brushes.Black, 10))) {
                                        isSelectitem = IsSelect = true;
                                        SelectOneItem = HSItem[i];
                                        CheckFireChange(SelectedItem);
                                        HsItemClicked item = new HsItemClicked(HSItem[i], DrawItemInfoChangeType.MouseClick, false);
                                        Fire_HS_ItemClick(item);
                                        menuStrip1.Items.Add(HSItem[i].Key + "& " + HSItem[i].Name);
                                        IsClick = true;
                                        Invalidate(ClientRectangle);
                                        // Without Shift the topmost hit in list order ends the
                                        // scan. With Shift the scan goes on, so every overlapping
                                        // shape lands in the menu.
                                        if (ModifierKeys != Keys.Shift) //쉬프트키를 눌렀을때 도형이 찿아진다.
                                            break;
                                    } else {
                                        IsClick = false;
                                    }

                                } else {
                                    // Uses a non-short-circuit & between interior containment and
                                    // the local editable flag. A closed shape that cannot be
                                    // resized or moved therefore never counts as clicked.
                                    if (path.IsVisible(e.Location) & IsVisble) {
                                        isSelectitem = IsSelect = true;
                                        SelectOneItem = HSItem[i];
                                        CheckFireChange(SelectedItem);
                                        HsItemClicked item = new HsItemClicked(HSItem[i], DrawItemInfoChangeType.MouseClick, false);
                                        Fire_HS_ItemClick(item);
                                        menuStrip1.Items.Add(HSItem[i].Key + "& " + HSItem[i].Name);
                                        IsClick = true;
                                        Invalidate(ClientRectangle);
                                        if (ModifierKeys != Keys.Shift) //쉬프트키를 눌렀을때 도형이 찿아진다.
                                            break;
                                    } else {
                                        IsClick = false;
                                    }
                                }
                            }
                        }
                        // When no shape took the click, one click event is still fired with the
                        // flag set to true. It carries AnyItem, which is null unless some shape's
                        // geometry was hit.
                        if (!IsClick) {
                            HsItemClicked item = new HsItemClicked(AnyItem, DrawItemInfoChangeType.MouseClick, true);
                            Fire_HS_ItemClick(item);
                        }
                        // The chooser menu appears at the press point only when Shift gathered
                        // more than one shape. Otherwise it is emptied and hidden.
                        if (menuStrip1.Items.Count > 1 && ModifierKeys == Keys.Shift) {
                            menuStrip1.Location = e.Location;
                            menuStrip1.Show();
                        } else {
                            menuStrip1.Items.Clear();
                            menuStrip1.Hide();
                        }
                    }
                    // Before a resize starts, the current points of every selected shape are
                    // copied into new arrays, so the resize can be computed from the original
                    // geometry rather than from points it has already changed.
                    if (IsSizeChange) {
                        Sectpt.Clear();
                        for (int readyresize = 0; readyresize < SelectedItem.Count; readyresize++) {
                            PointF[] temp = SelectedItem[readyresize].ToPoint();
                            SelectPoint p = new SelectPoint();
                            p.Item = SelectedItem[readyresize];
                            p.Points = new PointF[temp.Length];
                            temp.CopyTo(p.Points, 0);
                            Sectpt.Add(p);
                        }
                        SelectPPtt = null;
                        SelectPPtt = new SelectPoint[SelectedItem.Count];
                        Sectpt.CopyTo(SelectPPtt);
                    } else {
                        // A press that selected nothing clears the selection and reports the
                        // change. When nothing was selected, the change is reported only if
                        // LastChangeSelItem still holds something.
                        if (!IsSelect) {
                            if (SelectedItem.Count != 0) {
                                isSelectitem = false;
                                SelectedItem.Clear();
                                SelectOneItem = null;
                                CheckFireChange(SelectedItem);
                                SelectOneItem = null;
                                Invalidate(ClientRectangle);
                            } else {
                                SelectOneItem = null;
                                if (LastChangeSelItem != null) {
                                    CheckFireChange(SelectedItem);
                                }
                                Invalidate(ClientRectangle);
                            }
                        }
                        // With a selection in place, takes the same point snapshot for a move,
                        // shows the hand cursor and arms move mode.
                        if (isSelectitem && SelectedItem.Count != 0) { //도형이 선택되고 도형이 아무것도 없지 않으면
                            Sectpt.Clear();
                            for (int readyresize = 0; readyresize < SelectedItem.Count; readyresize++) {
                                PointF[] temp = SelectedItem[readyresize].ToPoint();
                                SelectPoint p = new SelectPoint();
                                p.Item = SelectedItem[readyresize];
                                p.Points = new PointF[temp.Length];
                                temp.CopyTo(p.Points, 0);
                                Sectpt.Add(p);
                            }
                            SelectPPtt = null;
                            SelectPPtt = new SelectPoint[SelectedItem.Count];
                            Sectpt.CopyTo(SelectPPtt);
                            if (!CursorLock) {
                                if (this.Cursor != Cursors.Hand) this.Cursor = Cursors.Hand;
                            }
                            isSelectItemMove = true;
                        }
                    }
                }
                #region Partzoom

                // Partial-zoom mode works in every selection mode. It records the screen point of
                // the press and its image position from MoveStart as the zoom rectangle's anchor.
                if (_ISPartZoom) {
                    if (e.Button == MouseButtons.Left) {
                        ZOOMSelectPointer = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                        ZOOMStartMouseArea = MoveStart;
                        _partzoom = true;
                    }
                } else {
                    // A rubber-band selection may start only when the press neither clicked a
                    // shape nor grabbed a resize handle.
                    if (IsClick) {
                        _IsMultiSelect = false;
                    } else if (IsSizeChange) {
                        _IsMultiSelect = false;
                    } else {
                        _IsMultiSelect = true;
                    }
                    // _RealMultiSelect gates the rubber band. When it starts, the anchor is kept
                    // both as a screen point and in image units.
                    if (_RealMultiSelect) {
                        if (e.Button == MouseButtons.Left) {
                            if (_IsMultiSelect) {

                                FirstMultiSelect = true;
                                SelectPointer = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                                // The image-space anchor uses the same scale and origin as
                                // MoveStart but subtracts only _Margin, without RulerSize.
                                StartMouseArea.X = ((e.Location.X - AutoScrollPosition.X) - _Margin.X) * ZoomRate.X + _StartPoint.X;
                                StartMouseArea.Y = ((e.Location.Y - AutoScrollPosition.Y) - _Margin.Y) * ZoomRate.Y + _StartPoint.Y;

                            }
                        }
                    }
                }
                #endregion
            }
            #endregion
        }
    }
}
