/*
 * Tracks a multi-selection of drawing items, sets up the item context menu, and paints the
 * overlays for the zoom-area and measuring tools. It also converts between source and pixel
 * coordinates, aligns selected items, and renders the whole drawing to an image file or a printer.
 * Selection lookups compare item keys after ToTrimLower on both sides, so keys differing only in
 * what that call normalises count as the same item. Alignment mutates the items in SelectedItem in
 * place and reports each change through OnItemInfoChanged. Saving and printing both build a
 * GraphicData sized to the target and hand it to CorePaint. The nested classes carry data for the
 * editor's events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using sydetro.Type;
using System.Windows;
using sydetro.Win;

namespace sydetro.Win.Tool.UI
{
    public partial class GDIEditor
    {

        #region Multi Select

        /// <summary>
        /// Scans SelectedItem in order and removes only the first entry whose normalised key
        /// matches; returns true if something was removed, false if the key was absent or the list
        /// empty. Any later duplicates of the same key stay in the list.
        /// </summary>
        public bool RemoveSelectedItem(GdiItemData item)
        {
            bool isSelected = false;
            string Key = item.Key.ToTrimLower();
            for (int i = 0; i < SelectedItem.Count; i++)
            {
                if (SelectedItem[i].Key.ToTrimLower() == Key)
                {
                    SelectedItem.RemoveAt(i);
                    isSelected = true;
                    break;
                }
            }
            return isSelected;
        }

        /// <summary>
        /// Same normalised-key comparison as RemoveSelectedItem, but read-only; the loop stops at
        /// the first match, so the cost grows with the position of the match.
        /// </summary>
        public bool HaveSelectedItem(GdiItemData item)
        {
            bool isSelected = false;
            string Key = item.Key.ToTrimLower();
            for (int i = 0; i < SelectedItem.Count; i++)
            {
                if (SelectedItem[i].Key.ToTrimLower() == Key)
                {
                    isSelected = true;
                    break;
                }
            }
            return isSelected;
        }

        #endregion


        #region 컨텍스트 메뉴

        /// <summary>
        /// The menu's Tag holds the item the menu was opened on. "Add to selection" is enabled only
        /// when something is already selected and this item is not. "Deselect" is enabled only when
        /// this item is selected, so the two are never enabled together.
        /// </summary>
        private void editorContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GdiItemData dropitem = editorContextMenu.Tag as GdiItemData;

            menu_Select2.Enabled = SelectedItem.Count >= 1 &&  !HaveSelectedItem(dropitem);
            menu_DeSelect.Enabled = HaveSelectedItem(dropitem);

            GdiItemData item = editorContextMenu.Tag as GdiItemData;

            // Asks the host whether the single item may be deleted; handlers answer through
            // CanDelete, which only decides whether the delete entry is shown.
            ItemDeleteRequestArgs deleteRequest = new ItemDeleteRequestArgs(this, true, new GdiItemData[] { dropitem }, false);
            OnItemDeleteRequest(deleteRequest);

            menu_Delete.Visible = deleteRequest.CanDelete;
        }

        #endregion

        #region 그리기


        /// <summary>
        /// 그리기 도구 - GDIEditor에서 제작 한 것을 그림
        /// </summary>
        /// <param name="e"></param>
        public void DrawUtil(ItemPaintArgs e)
        {

            //도면 설정
            switch (SelectUtil)
            {
                // The rectangle is painted here only when reversible-frame drawing is off, the
                // mouse is held and the rectangle has positive width. Otherwise nothing is drawn
                // by this method.
                case GDIEditorSelect.AreaZoom:
                    #region AreaZoom
                    {
                        Rect rt = AreaZoom_Rect;
                        if (!AreaZoomis_DrawReversibleFrame && UtilMouseDowned && rt.Width > 0)
                        {
                            // When the dragged area would exceed the maximum zoom, the frame
                            // switches to AreaZoomColor with a dash-dot-dot pattern and a yellow
                            // warning label.
                            if (AreaZoom_RectOverZoom)
                            {
                                Pen p = new Pen(AreaZoomColor);
                                p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                e.DrawRectangle(p, rt);
                                // Two screen pixels converted to source units; the same value
                                // offsets the label both right and down from the bottom-right
                                // corner.
                                double x = e.Trans_PixelToSourceX(2);
                                e.DrawString("최대 Zoom 초과", this.Font, new SolidBrush(System.Drawing.Color.Yellow), rt.BottomRight.AddPoint(x,x));
                            }
                            else
                            {
                                Pen p = new Pen(ZoomArea_Current_Color);
                                p.DashStyle = ZoomArea_Dash;
                                e.DrawRectangle(p, rt);
                            }
                        }
                    }
                    break;
                #endregion
                case GDIEditorSelect.Meas_Area:
                    #region Meas_Area
                    {
                        // The sample text size is measured once, on the first paint that has a
                        // Graphics, and cached; a zero width marks it as not yet measured.
                        if(Meas_Area_measfnt.Width == 0) Meas_Area_measfnt = e.g.MeasureString("가나다", Meas_Area_fnt);
                        if (!Meas_Areais_DrawReversibleFrame)
                        {
                            Rect rt = Meas_Area_CurrentRect;
                            System.Drawing.Color color = Meas_Area_Current_Color;


                            System.Diagnostics.Debug.WriteLine(string.Concat(new string[] { this.UtilMouseDowned.ToString(), (" W:"), rt.Width.ToString(), (" H:"), rt.Height.ToString() }));

                            // Requires both dimensions positive, so a click without a drag draws
                            // nothing.
                            if (UtilMouseDowned && rt.Width > 0 && rt.Height > 0)
                            {
                                e.DrawRectangle(new Pen(color), rt);
                                // The area is computed from the already formatted width and height
                                // parsed back to numbers, so the product matches the displayed
                                // values. With a one-decimal format, 2.04 x 3.06 shows as 2.0 x
                                // 3.1 and the area as 6.2.
                                e.DrawString("[" + rt.Width.ToString(MeasFormat) + RealSizeUnit + " x " + rt.Height.ToString(MeasFormat) + RealSizeUnit + "]\r\n" + ((rt.Width.ToString(MeasFormat).ToDouble() * rt.Height.ToString(MeasFormat).ToDouble()).ToString(MeasFormat) + RealSizeUnit + "²")
                                    , Meas_Area_fnt, new SolidBrush(color), new System.Windows.Point(rt.Right, rt.Bottom + e.Trans_PixelToSourceY(FontSpace)));
                            }
                        }
                    }
                    break;
                #endregion
                case GDIEditorSelect.Meas_Line:
                    #region Meas_Line
                    {
                        if (Meas_Line_measfnt.Width == 0) Meas_Line_measfnt = e.g.MeasureString("가나다", Meas_Line_fnt);
                        System.Windows.Point pts = Meas_Line_CurrentStart;
                        System.Windows.Point pte = Meas_Line_CurrentEnd;
                        System.Drawing.Color color = Meas_Line_Current_Color;

                        // A coordinate of exactly zero on either point is treated as unset, so a
                        // line starting or ending on an axis is not drawn.
                        if (UtilMouseDowned && pts.X != 0 && pts.Y != 0 && pte.X != 0 && pte.Y != 0)
                        {
                            Pen p =  new Pen(color);
                            e.DrawLine(p, pts, pte, false);
                            // Draws perpendicular end marks at both the start and the end of the
                            // measured line.
                            NormalLine(e, pts, pte , p , true);
                            NormalLine(e, pts, pte, p, false);

                            double FontMinusHeight = pts.Y - e.Trans_PixelToSourceY(Meas_Line_measfnt.Height - FontSpace);

                            if (pts.Y >= pte.Y) FontMinusHeight = pts.Y + e.Trans_PixelToSourceY(FontSpace);

                            // Label text is the Euclidean length of the segment. For example, from
                            // (1,1) to (4,5) it is sqrt(9+16) = 5. The label sits below the end
                            // point, offset by FontSpace pixels converted to source units.
                            e.DrawString(Math.Abs(Math.Sqrt(Math.Pow(pte.X - pts.X, 2) + Math.Pow(pte.Y - pts.Y, 2))).ToString(MeasFormat) + RealSizeUnit, Meas_Line_fnt, new SolidBrush(color), new System.Windows.Point(pte.X , pte.Y + e.Trans_PixelToSourceY(FontSpace)));
                        }
                    }
                    break;
                    #endregion
                default:
                    break;
            }
        }


        /// <summary>
        /// Draws a tick across one end of the segment, perpendicular to it, reaching BorderSize on
        /// each side. For a segment pointing along +X the direction angle is 0. The offsets at -90
        /// and +90 degrees are (0,-BorderSize) and (0,+BorderSize), giving a vertical tick
        /// 2*BorderSize long centred on the chosen end point. If the two points coincide,
        /// Atan2(0,0) is 0 and the tick is vertical.
        /// </summary>
        public void NormalLine(System.Drawing.Graphics g, double BorderSize, System.Windows.Point pts, System.Windows.Point pte, System.Drawing.Pen linePen, bool isStart)
        {
            // 방향 각도 구하기        
            double x_dist = pte.X - pts.X;
            double y_dist = pte.Y - pts.Y;
            double radian = Math.Atan2(y_dist, x_dist);
            double dir_angle = RadianToDegree(radian);

            // 방향의 직각 방향 좌표 구하기
            double max_angle = DegreeToRadian(dir_angle - 90);
            double min_angle = DegreeToRadian(dir_angle + 90);
            double max_dist = BorderSize;
            double min_dist = BorderSize;

            System.Windows.Point est_max = new System.Windows.Point(max_dist * Math.Cos(max_angle), max_dist * Math.Sin(max_angle));
            System.Windows.Point est_min = new System.Windows.Point(min_dist * Math.Cos(min_angle), min_dist * Math.Sin(min_angle));

            if (isStart)
            {
                g.DrawLine(linePen
                    , est_max.AddPoint(pts).ToPointF()
                    , est_min.AddPoint(pts).ToPointF());
            }
            else
            {
                g.DrawLine(linePen
                   , est_max.AddPoint(pte).ToPointF()
                   , est_min.AddPoint(pte).ToPointF());
            }
        }

        /// <summary>
        /// Same perpendicular tick as the Graphics overload, but in source coordinates through
        /// ItemPaintArgs. The half-lengths are 10 screen pixels converted with the X zoom for one
        /// side and the Y zoom for the other, so the tick keeps its on-screen size at any zoom.
        /// </summary>
        public void NormalLine(ItemPaintArgs e, System.Windows.Point pts, System.Windows.Point pte, System.Drawing.Pen linePen, bool isStart)
        {
            // 방향 각도 구하기        
            double x_dist = pte.X - pts.X;
            double y_dist = pte.Y - pts.Y;
            double radian = Math.Atan2(y_dist, x_dist);
            double dir_angle = RadianToDegree(radian);

            // 방향의 직각 방향 좌표 구하기
            double max_angle = DegreeToRadian(dir_angle - 90);
            double min_angle = DegreeToRadian(dir_angle + 90);
            double max_dist = e.Trans_PixelToSourceX(10);
            double min_dist = e.Trans_PixelToSourceY(10);

            System.Windows.Point est_max = new System.Windows.Point(max_dist * Math.Cos(max_angle), max_dist * Math.Sin(max_angle));
            System.Windows.Point est_min = new System.Windows.Point(min_dist * Math.Cos(min_angle), min_dist * Math.Sin(min_angle));

            if (isStart)
            {
                e.DrawLine(linePen, est_max.AddPoint(pts), est_min.AddPoint(pts),false);
            }
            else
            {
                e.DrawLine(linePen, est_max.AddPoint(pte), est_min.AddPoint(pte), false);
            }
        }

        /// <summary>
        /// Returns the four corners of a band around the segment, offset 10 screen pixels to each
        /// side. The order is start and end on one side, then end and start on the other, so the
        /// points trace the outline in sequence. Conversion uses this editor's own zoom rather than
        /// a paint argument.
        /// </summary>
        public System.Windows.Point[] NormalLinePoints(System.Windows.Point pts, System.Windows.Point pte) 
        {
            System.Windows.Point[] pentagon = new System.Windows.Point[4];

            // 방향 각도 구하기        
            double x_dist = pte.X - pts.X;
            double y_dist = pte.Y - pts.Y;
            double radian = Math.Atan2(y_dist, x_dist);
            double dir_angle = RadianToDegree(radian);

            // 방향의 직각 방향 좌표 구하기
            double max_angle = DegreeToRadian(dir_angle - 90);
            double min_angle = DegreeToRadian(dir_angle + 90);
            double max_dist = Trans_PixelToSourceX(10);
            double min_dist = Trans_PixelToSourceY(10);

            System.Windows.Point est_max = new System.Windows.Point(max_dist * Math.Cos(max_angle), max_dist * Math.Sin(max_angle));
            System.Windows.Point est_min = new System.Windows.Point(min_dist * Math.Cos(min_angle), min_dist * Math.Sin(min_angle));

           
            pentagon[0] = est_max.AddPoint(pts);
            pentagon[1] = est_max.AddPoint(pte);
            pentagon[2] = est_min.AddPoint(pte);
            pentagon[3] = est_min.AddPoint(pts);

            return pentagon;

        }

        /// <summary>
        /// Plain degree/radian conversions used by the tick helpers; for example, 180 degrees gives
        /// pi and pi gives 180.
        /// </summary>
        private double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }
        private double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }


        /// <summary>
        /// Source units scale to pixels by the zoom factor and back by dividing by it. With ZoomX
        /// 2, source 10 becomes pixel 20, and pixel 20 becomes source 10. A zoom of zero makes the
        /// pixel-to-source results infinite or NaN.
        /// </summary>
        public double Trans_SourceToPixelX(double sourcex)
        {
            double result = 0;
            result = sourcex * ZoomX;
            return result;
        }

        public double Trans_SourceToPixelY(double sourcey)
        {
            double result = 0;
            result = sourcey * ZoomY;
            return result;
        }

        public double Trans_PixelToSourceX(double pixelx)
        {
            double result = 0;
            result = pixelx / ZoomX;
            return result;
        }
        public double Trans_PixelToSourceY(double pixely)
        {
            double result = 0;
            result = pixely / ZoomY;
            return result;
        }
        #endregion

        #region 정렬도구

        /// <summary>
        /// Answers the same question as HaveSelectedItem but does not stop at a match, so it always
        /// walks the whole list.
        /// </summary>
        public bool isSelectedItem(GdiItemData data)
        {
            bool result = false;
            string Key = data.Key.ToTrimLower();
            for (int i = 0; i < SelectedItem.Count; i++)
            {
                if (SelectedItem[i].Key.ToTrimLower() == Key)
                {
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Moves every selected item after the first so its left edge equals the first item's X,
        /// keeping its Y and size. With fewer than two selected items it returns false without
        /// changing anything.
        /// </summary>
        public bool DoAlignLeft()
        {
            bool isChanged = false;
            if (SelectedItem.Count < 2) return isChanged;

            GdiItemData boundItem = SelectedItem[0];
            for (int i = 1; i < SelectedItem.Count; i++)
            {
                GdiItemData item = SelectedItem[i];
                // A snapshot is copied before the rectangle changes so the change event can carry
                // both the old and new state. The event is raised for every item, even one that
                // did not move.
                GdiItemData olditem = new GdiItemData();
                item.CopyTo(olditem);
                item.SourceRect = new System.Windows.Rect(boundItem.SourceRect.X, item.SourceRect.Y, item.SourceRect.Width, item.SourceRect.Height);
               
                if (olditem.SourceRect.X != item.SourceRect.X) isChanged = true;
                OnItemInfoChanged(new ItemInfoChangedArgs(this, true, olditem, item, MinPts,false));
            }

            // Repaints only when at least one item actually moved; the return value reports the
            // same condition.
            if (isChanged) this.Refresh();



            return isChanged;
        }
        /// <summary>
        /// Right alignment sets X to the reference's Right minus the item's own width. For example,
        /// a reference at X 10 with width 50 has Right 60, so an item of width 20 moves to X 40.
        /// </summary>
        public bool DoAlignRight()
        {
            bool isChanged = false;
            if (SelectedItem.Count < 2) return isChanged;

            GdiItemData boundItem = SelectedItem[0];
            for (int i = 1; i < SelectedItem.Count; i++)
            {
                GdiItemData item = SelectedItem[i];
                GdiItemData olditem = new GdiItemData();
                item.CopyTo(olditem);
                item.SourceRect = new System.Windows.Rect(boundItem.SourceRect.Right - item.SourceRect.Width, item.SourceRect.Y, item.SourceRect.Width, item.SourceRect.Height);
               
                if (olditem.SourceRect.X != item.SourceRect.X) isChanged = true;
                OnItemInfoChanged(new ItemInfoChangedArgs(this, true, olditem, item, MinPts, false));
            }

            if (isChanged) this.Refresh();



            return isChanged;
        }
        /// <summary>
        /// Top alignment copies the first item's Y and leaves X and size alone; the change test
        /// compares only Y.
        /// </summary>
        public bool DoAlignTop()
        {
            bool isChanged = false;
            if (SelectedItem.Count < 2) return isChanged;

            GdiItemData boundItem = SelectedItem[0];
            for (int i = 1; i < SelectedItem.Count; i++)
            {
                GdiItemData item = SelectedItem[i];
                GdiItemData olditem = new GdiItemData();
                item.CopyTo(olditem);
                item.SourceRect = new System.Windows.Rect(item.SourceRect.X, boundItem.SourceRect.Y, item.SourceRect.Width, item.SourceRect.Height);
               
                if (olditem.SourceRect.Y != item.SourceRect.Y) isChanged = true;
                OnItemInfoChanged(new ItemInfoChangedArgs(this, true, olditem, item, MinPts, false));
            }

            if (isChanged) this.Refresh();



            return isChanged;
        }
        /// <summary>
        /// Bottom alignment sets Y to the reference's Bottom minus the item's height, so bottoms
        /// line up regardless of each item's height.
        /// </summary>
        public bool DoAlignBottom()
        {
            bool isChanged = false;
            if (SelectedItem.Count < 2) return isChanged;

            GdiItemData boundItem = SelectedItem[0];
            for (int i = 1; i < SelectedItem.Count; i++)
            {
                GdiItemData item = SelectedItem[i];
                GdiItemData olditem = new GdiItemData();
                item.CopyTo(olditem);
                item.SourceRect = new System.Windows.Rect(item.SourceRect.X, boundItem.SourceRect.Bottom - item.SourceRect.Height, item.SourceRect.Width, item.SourceRect.Height);

                if (olditem.SourceRect.Y != item.SourceRect.Y) isChanged = true;
                OnItemInfoChanged(new ItemInfoChangedArgs(this, true, olditem, item, MinPts, false));
            }

            if (isChanged) this.Refresh();



            return isChanged;
        }
        #endregion

        #region 기타

        /// <summary>
        /// Disposes and detaches the zoomed panel's background image if there is one, invalidates
        /// that panel, then repaints the editor in every case.
        /// </summary>
        public void DoClose()
        {
            if (ZoomedPanel != null)
            {
                if (ZoomedPanel.BackgroundImage != null)
                {
                    ZoomedPanel.BackgroundImage.Dispose();
                    ZoomedPanel.BackgroundImage = null;
                    ZoomedPanel.Invalidate();
                }
            }
            RefreshPaint();
        }

        public void DoFocus()
        {
            PanMain.Focus();
        }


        #region 저장 및 인쇄

        /// <summary>
        /// 이미지를 선택한 경로에 저장한다.
        /// </summary>
        /// <param name="BottomClipPercent"></param>
        /// <param name="ShowMessageBox"></param>
        /// <returns></returns>
        public bool SaveImageUI(double BottomClipPercent = 0, bool ShowMessageBox = true)
        {
            // The host can supply the suggested file name through OnNeedFileName, keyed
            // "SaveImage" and seeded with the last saved path. The file is written only after OK
            // with a non-empty name, and that name becomes the new remembered path.
            bool result = false;
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Title = "저장할 이미지 파일을 입력 하십시요.";

            NeedFileNameArgs args = new NeedFileNameArgs("SaveImage", LastSaveImageFile);
            OnNeedFileName(args);

            dlg.FileName = args.FileName;
            
            dlg.Filter = iasm.Picture.PictureFileFilter(false, 2);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (dlg.FileName != null && dlg.FileName != "")
                {
                    LastSaveImageFile = dlg.FileName;
                    result = SaveImage(LastSaveImageFile, BottomClipPercent, true);
                }
            }
            return result;
        }


        /// <summary>
        /// 현재 화면의 이미지를 저장한다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="BottomClipPercent"></param>
        /// <param name="ShowMessageBox"></param>
        /// <returns></returns>
        public bool SaveImage(string fileName, double BottomClipPercent = 0, bool ShowMessageBox = true)
        {
            // Renders the whole drawing, not only the visible area, into a new 24-bit bitmap and
            // writes it to fileName. Any exception along the way makes it return false, with an
            // error box if ShowMessageBox is set.
            bool isSaved = false;
            try
            {
                System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(this);

                // The output size comes from iasm.Picture.RatioSizeD applied to the bounds of the
                // monitor showing this control and RealSize, so the image resolution depends on
                // that monitor.
                System.Windows.Rect destrt2 = iasm.Picture.RatioSizeD(new Rect(0, 0, screen.Bounds.Width, screen.Bounds.Height), RealSize, false, System.Drawing.ContentAlignment.MiddleCenter);
                System.Drawing.Rectangle destrt = destrt2.ToRectangle(false);

                System.Windows.Rect aa = this.ZoomedArea;
                Rect zoomsource = new System.Windows.Rect(0, 0, RealSize.Width, RealSize.Height);
                int Height = destrt.Height;
                // Clipping removes a percentage of the bitmap height while the render scale still
                // uses the full height, so the bottom of the drawing is cut off. For example, a
                // height of 1000 with 10 percent gives 900.
                if (BottomClipPercent > 0) Height = (int)(Height - (((double)Height) * (BottomClipPercent / 100.0)));

                System.Drawing.Bitmap bm = new System.Drawing.Bitmap(destrt.Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
          
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm);
                sydetro.Type.Var.RenderOption(g, sydetro.Type.RenderTypes.QualityDrawing);

                // Scale factors map RealSize source units onto the destination pixels; CorePaint
                // draws with them in picture-save mode.
                double wRatio = destrt.Width / RealSize.Width;
                double hRatio = destrt.Height / RealSize.Height;
                Rect rt = new Rect(0, 0, destrt.Width, destrt.Height);
                GraphicData data = new GraphicData(PaintGraphicMode.isPictureSave, rt, RealSize, null, wRatio, hRatio);

                CorePaint(data, g);

                iasm.Picture.SaveImage(fileName, bm);
                
                
                isSaved = true;
                if (ShowMessageBox) System.Windows.Forms.MessageBox.Show("이미지가 " + fileName + "에 저장 되었습니다.", "저장완료", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch 
            {
                if (ShowMessageBox) System.Windows.Forms.MessageBox.Show("이미지가 " + fileName + "에 저장 되지 않았습니다.", "저장오류", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return isSaved;
        }



        /// <summary>
        /// Integer arithmetic multiplying by 2.54 and truncating; for example, 100 gives 254 and 1
        /// gives 2.
        /// </summary>
        private int InchToCm(int x)
        {
            return (254 * x) / 100;
        }

        /// <summary>
        /// Prints the whole drawing on one page, scaled into the page bounds via RatioSizeD and
        /// drawn by CorePaint in print mode. HasMorePages is left at its default of false, so only
        /// one page is produced.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Rectangle m = new System.Drawing.Rectangle();
            m.X = e.MarginBounds.X;
            m.Y = e.MarginBounds.Y;
            m.Width = e.MarginBounds.Width;
            m.Height = e.MarginBounds.Height;

            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(this);

            System.Windows.Rect destrt2 = iasm.Picture.RatioSizeD(new Rect(0, 0, e.PageBounds.Width, e.PageBounds.Height), RealSize, false, System.Drawing.ContentAlignment.MiddleCenter);
            System.Drawing.Rectangle destrt = destrt2.ToRectangle(false);

            System.Windows.Rect aa = this.ZoomedArea;
            Rect zoomsource = new System.Windows.Rect(0, 0, RealSize.Width, RealSize.Height);

            double wRatio = destrt.Width / RealSize.Width;
            double hRatio = destrt.Height / RealSize.Height;
            Rect rt = new Rect(0, 0, destrt.Width, destrt.Height);
            GraphicData data = new GraphicData(PaintGraphicMode.isPrint, rt, RealSize, null, wRatio, hRatio);

            CorePaint(data, e.Graphics);
        }

        public void PrintSetup()
        {
            // Reset before the dialog so it ends true only if the user confirms.
            PageSetupIsOK = false;

            pageSetupDialog.Document = printDocument;

            try
            {
                // On the first call only, the stored margins start at PrinterDefaultMargin and the
                // dialog gets a fresh Margins object. A failure here is ignored so the dialog can
                // still open.
                if (!pageSetuped)
                {
                    int tm = PrinterDefaultMargin;
                    MarinLastValue.X = tm;
                    MarinLastValue.Y = tm;
                    MarinLastValue.Width = tm;
                    MarinLastValue.Height = tm;

                    pageSetupDialog.PageSettings.Margins = new System.Drawing.Printing.Margins();
                }
            }
            catch
            {

            }

            //여백선택 메뉴 활성
            pageSetupDialog.PageSettings.Margins.Left = MarinLastValue.X;
            pageSetupDialog.PageSettings.Margins.Top = MarinLastValue.Y;
            pageSetupDialog.PageSettings.Margins.Right = MarinLastValue.Width;
            pageSetupDialog.PageSettings.Margins.Bottom = MarinLastValue.Height;

            try
            {
                // The margins are read back and pageSetuped is set even when the dialog is
                // cancelled; only PageSetupIsOK depends on OK.
                if (pageSetupDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    PageSetupIsOK = true;

                pageSetuped = true;
               
                // Stored margins pass through InchToCm before being kept, and these stored values
                // are what the next call puts back into the dialog.
                MarinLastValue.X = InchToCm(pageSetupDialog.PageSettings.Margins.Left);
                MarinLastValue.Y = InchToCm(pageSetupDialog.PageSettings.Margins.Top);
                MarinLastValue.Width = InchToCm(pageSetupDialog.PageSettings.Margins.Right);
                MarinLastValue.Height = InchToCm(pageSetupDialog.PageSettings.Margins.Bottom);


                printDocument = pageSetupDialog.Document;
            }
            catch (System.Drawing.Printing.InvalidPrinterException)
            {
                MessageBoxEx.Show("Failed accessing printer device", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The preview runs the same PrintPage handler, so it shows exactly what Print would
        /// output.
        /// </summary>
        public void PrintPreView()
        {
            this.printPreviewDialog1.Document =  printDocument;

            this.printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// Prints only after the print dialog is confirmed; the settings chosen there apply to the
        /// shared printDocument.
        /// </summary>
        public void Print()
        {
            printDialog1.Document = printDocument;

            if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                printDocument.Print();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and context menu created with
        /// it, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu, the gray outer panel holding the white PanMain docked to fill
        /// it, and the print dialogs and document, and wires their events. The menu, panels and
        /// print objects used elsewhere in the class are null until this has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GDIEditor));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.editorContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_InfoName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_InfoText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_InfoEditWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Select = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Select2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_DeSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.PanOutSide = new PanelD();
            this.PanMain = new PanelD();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.editorContextMenu.SuspendLayout();
            this.PanOutSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorContextMenu
            // 
            this.editorContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_InfoName,
            this.toolStripMenuItem2,
            this.menu_InfoText,
            this.toolStripMenuItem1,
            this.menu_InfoEditWindow,
            this.menu_Select,
            this.menu_Select2,
            this.menu_DeSelect,
            this.menu_Delete});
            this.editorContextMenu.Name = "editorContextMenu";
            this.editorContextMenu.Size = new System.Drawing.Size(243, 170);
            this.editorContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.editorContextMenu_Opening);
            // 
            // menu_InfoName
            // 
            this.menu_InfoName.Name = "menu_InfoName";
            this.menu_InfoName.Size = new System.Drawing.Size(242, 22);
            this.menu_InfoName.Text = "선택항목 이름";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(239, 6);
            // 
            // menu_InfoText
            // 
            this.menu_InfoText.Name = "menu_InfoText";
            this.menu_InfoText.Size = new System.Drawing.Size(242, 22);
            this.menu_InfoText.Text = "선택항목 정보";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(239, 6);
            // 
            // menu_InfoEditWindow
            // 
            this.menu_InfoEditWindow.Name = "menu_InfoEditWindow";
            this.menu_InfoEditWindow.Size = new System.Drawing.Size(242, 22);
            this.menu_InfoEditWindow.Text = "정보 변경";
            this.menu_InfoEditWindow.Click += new System.EventHandler(this.InfoEditWindow_Click);
            // 
            // menu_Select
            // 
            this.menu_Select.Name = "menu_Select";
            this.menu_Select.Size = new System.Drawing.Size(242, 22);
            this.menu_Select.Text = "해당 항목 선택";
            this.menu_Select.Click += new System.EventHandler(this.menu_Select_Click);
            // 
            // menu_Select2
            // 
            this.menu_Select2.Name = "menu_Select2";
            this.menu_Select2.Size = new System.Drawing.Size(242, 22);
            this.menu_Select2.Text = "해당 항목 선택 추가 (멀티선택)";
            this.menu_Select2.Click += new System.EventHandler(this.menu_Select2_Click);
            // 
            // menu_DeSelect
            // 
            this.menu_DeSelect.Name = "menu_DeSelect";
            this.menu_DeSelect.Size = new System.Drawing.Size(242, 22);
            this.menu_DeSelect.Text = "해당 항목 선택 해지";
            this.menu_DeSelect.Click += new System.EventHandler(this.menu_DeSelect_Click);
            // 
            // menu_Delete
            // 
            this.menu_Delete.Name = "menu_Delete";
            this.menu_Delete.Size = new System.Drawing.Size(242, 22);
            this.menu_Delete.Text = "해당 항목 삭제";
            this.menu_Delete.Click += new System.EventHandler(this.menu_Delete_Click);
            // 
            // PanOutSide
            // 
            this.PanOutSide.BackColor = System.Drawing.Color.Gray;
            this.PanOutSide.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanOutSide.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanOutSide.BorderColorRight = System.Drawing.Color.Empty;
            this.PanOutSide.BorderColorTop = System.Drawing.Color.Empty;
            this.PanOutSide.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanOutSide.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanOutSide.Controls.Add(this.PanMain);
            this.PanOutSide.DoubleBuffering = true;
            this.PanOutSide.FocusAble = true;
            this.PanOutSide.Location = new System.Drawing.Point(0, 0);
            this.PanOutSide.MouseScroll = false;
            this.PanOutSide.Name = "PanOutSide";
            this.PanOutSide.Size = new System.Drawing.Size(419, 386);
            this.PanOutSide.TabIndex = 0;
            this.PanOutSide.TabStop = true;
            this.PanOutSide.Paint += new System.Windows.Forms.PaintEventHandler(this.PanOutSide_Paint);
            // 
            // PanMain
            // 
            this.PanMain.BackColor = System.Drawing.Color.White;
            this.PanMain.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanMain.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanMain.BorderColorRight = System.Drawing.Color.Empty;
            this.PanMain.BorderColorTop = System.Drawing.Color.Empty;
            this.PanMain.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMain.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanMain.DoubleBuffering = true;
            this.PanMain.FocusAble = true;
            this.PanMain.Location = new System.Drawing.Point(0, 0);
            this.PanMain.MouseScroll = false;
            this.PanMain.Name = "PanMain";
            this.PanMain.Size = new System.Drawing.Size(419, 386);
            this.PanMain.TabIndex = 1;
            this.PanMain.TabStop = true;
            this.PanMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PanMain_Scroll);
            this.PanMain.Paint += new System.Windows.Forms.PaintEventHandler(this.PanMain_Paint);
            this.PanMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseClick);
            this.PanMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseDoubleClick);
            this.PanMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseDown);
            this.PanMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseMove);
            this.PanMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseUp);
            this.PanMain.Resize += new System.EventHandler(this.PanMain_Resize);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // GDIEditor
            // 
            this.Controls.Add(this.PanOutSide);
            this.DoubleBuffered = true;
            this.Name = "GDIEditor";
            this.Size = new System.Drawing.Size(711, 636);
            this.Load += new System.EventHandler(this.GDIEditor_Load);
            this.editorContextMenu.ResumeLayout(false);
            this.PanOutSide.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Data for a right-click on the canvas: the item hit, the pointer in client and screen
        /// coordinates, and the active tool. isHandled starts false and ItemInfoText starts empty
        /// until a handler fills them.
        /// </summary>
        public class RightContextArgs : EventArgs
        {
            public GdiItemData selectitem;
            public System.Drawing.Point MouseLocation;
            public System.Drawing.Point ScreenLocation;
            public bool isHandled;
            public GDIEditorSelect SelectUtil;
            public string ItemInfoText = "";

            public RightContextArgs(GDIEditorSelect m_SelectUtil, GdiItemData m_selectitem, System.Drawing.Point m_MouseLocation, System.Drawing.Point m_ScreenLocation)
            {
                selectitem = m_selectitem;
                MouseLocation = m_MouseLocation;
                ScreenLocation = m_ScreenLocation;
                SelectUtil = m_SelectUtil;

            }
        }
        /// <summary>
        /// Start and end of a finished line measurement; AutoDisplay starts false unless a handler
        /// sets it.
        /// </summary>
        public class MeasLineCompleteArgs : EventArgs
        {
            public System.Windows.Point Start;
            public System.Windows.Point End;
            public bool AutoDisplay = false;

            public MeasLineCompleteArgs(System.Windows.Point _Start, System.Windows.Point _End)
            {
                Start = _Start;
                End = _End;

            }
        }

        /// <summary>
        /// Rectangle of a finished area measurement; AutoDisplay starts false unless a handler sets
        /// it.
        /// </summary>
        public class MeasAreaCompleteArgs : EventArgs
        {
            public Rect Area;
            public bool AutoDisplay = false;

            public MeasAreaCompleteArgs(Rect _Area)
            {
                Area = _Area;

            }
        }

        /// <summary>
        /// Point where the text tool was used; TextAdded stays null unless a handler supplies the
        /// created item.
        /// </summary>
        public class TextToolCompleteArgs : EventArgs
        {
            public System.Windows.Point TextPoint;
            public GdiItemData TextAdded = null;
            public TextToolCompleteArgs(System.Windows.Point _TextPoint)
            {
                TextPoint = _TextPoint;
            }
        }


        /// <summary>
        /// Only the item is set by the constructor; isHandled, isApplyed and FireChangeEvent start
        /// false and ChangeFlag starts at None, so a handler must set them to report what it did.
        /// </summary>
        public class ItemInfoWindowsArgs : EventArgs
        {
            public GdiItemData item ;
            public bool isHandled;
            public bool isApplyed;
            public bool FireChangeEvent;
            public GDIItemChangeFlag ChangeFlag = GDIItemChangeFlag.None;
            

            public ItemInfoWindowsArgs(GdiItemData _item)
            {
                item = _item;
            }
        }
    }
}
