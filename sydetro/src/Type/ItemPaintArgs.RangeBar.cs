/*
 * Draws a time-based range-bar chart item and handles its mouse interaction, plus a screen-switch
 * button and clip helpers for the same painter. DrawRangeBar works out the layout and may reset
 * the cursor through RangeBar_CursorCheck. In GDI mode it then installs the CursorEvent and
 * CursorRefresh closures on the item, and CoreRangeBar paints the background, rulers, series
 * lines, cursor band, History button and range caption. The closures capture this draw's
 * GraphRealArea, ValueData and Data, and they read the cursor rectangles that CoreRangeBar stored
 * on the item during the previous paint. On a left mouse-up that changes the cursor range, a range
 * search is raised through FireItemSerachData. SetClip and ResetClip must be called in pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using sydetro.Base;
using sydetro.Type;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// When isDraw is true, builds a one-off BD_DrawText with static 8pt text, a 1-px solid
        /// outline and a solid fill, and draws it. Either way it returns area shifted by
        /// gData.Rectangle and scaled by gData.ZoomX/ZoomY. Callers can therefore pass false just
        /// to get the on-screen hit rectangle, and let a later call draw the button.
        /// </summary>
        public Rect PointBar_DrawButton(Rect area, DrawButtonInfo info, Boolean isDraw = true)
        {
            if (isDraw)
            {
                BD_DrawText t = new BD_DrawText();
                t.GraphicLayer.Char = new BD_CharSetting();
                t.GraphicLayer.Char.Data = new BD_CharData();
                t.GraphicLayer.Char.Data.DataType = BD_CharDataType.StaticData;
                t.GraphicLayer.Char.Data.StaticText = info.Text;
                t.GraphicLayer.Char.Display = new BD_CharDisplay();
                t.GraphicLayer.Char.Display.FontSizes = 8;
                t.GraphicLayer.Char.Display.isFull = true;

                t.GraphicLayer.OutLine = new BD_LineSetting();
                t.GraphicLayer.OutLine.LineDashStyle = BD_LineDashTypes.Solid;
                t.GraphicLayer.OutLine.LineUse = true;
                t.GraphicLayer.OutLine.LineThickness = 1;

                t.GraphicLayer.Background = new BD_FillSetting();
                t.GraphicLayer.Background.FillMode = BD_FillMode.FillColor;

                // Colours follow the button state: the hover palette for MouseMove, the pressed
                // palette for MouseDown and MouseUp, and the resting palette for clicks and
                // MouseNormal. A disabled button always gets the grey palette, whatever its Type.
                if (info.isEnable == true)
                {
                
                    switch(info.Type)
                    {
                        case MouseEventFlag.MouseMove:
                            t.GraphicLayer.Char.Display.ForeColor = System.Drawing.Color.Black;
                            t.GraphicLayer.OutLine.LineColor = "#0078d7".HTMLToColor();
                            t.GraphicLayer.Background.FillColor = "#e5f1fb".HTMLToColor();
                            break;

                        case MouseEventFlag.MouseDown:
                        case MouseEventFlag.MouseUp:

                            t.GraphicLayer.Char.Display.ForeColor = System.Drawing.Color.Black;
                            t.GraphicLayer.OutLine.LineColor = "#005499".HTMLToColor();
                            t.GraphicLayer.Background.FillColor = "#cce4f7".HTMLToColor();

                            break;

                        case MouseEventFlag.MouseDoubleClick:
                        case MouseEventFlag.MouseClick:
                        case MouseEventFlag.MouseNormal:
                     
                            t.GraphicLayer.Char.Display.ForeColor = System.Drawing.Color.Black;
                            t.GraphicLayer.OutLine.LineColor = "#adadad".HTMLToColor();
                            t.GraphicLayer.Background.FillColor = "#e1e1e1".HTMLToColor();
                            break;

                    }
                    
                }
                else
                {
                    t.GraphicLayer.Char.Display.ForeColor = System.Drawing.Color.Black;
                    t.GraphicLayer.OutLine.LineColor = "#bfbfbf".HTMLToColor();
                    t.GraphicLayer.Background.FillColor = "#cccccc".HTMLToColor();
                }

                // The text is StaticData, so the button always shows info.Text as it is.
                System_Drawing.BD_DrawTextDraw(this, area, t, new BDEditorData());
            }

            // This is computed whether or not anything was drawn, so the hit rectangle and the
            // drawn button always agree for the same area and zoom.
            return AddPointAndZoomSize(area, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
        }

        /// <summary>
        /// Packs a search request. pt1 becomes the point time, pt2 the start and pt3 the end, and
        /// the data list is resolved from the screen data through the item's data keys and mapping.
        /// The range search below passes DateTime.MaxValue as the point and the two cursor times as
        /// start and end.
        /// </summary>
        private SearchBdDataInfo PointBarDataTrans(SearchBdDataTypes type, BD_ScreenData ScreenData, HwCommList<BD_GraphKeys> DatasKeys, HwCommList<BD_MappingData> MappingKey, DateTime pt1, DateTime pt2, DateTime pt3)
        {
            SearchBdDataInfo inf = new SearchBdDataInfo();
            inf.Type = type;
            inf.Pointdt = pt1;
            inf.Startdt = pt2;
            inf.Enddt = pt3;
            inf.Datas = BD_DEFINE.FindMappingKeysData(ScreenData, DatasKeys, MappingKey);
            return inf;
        }


        /// <summary>
        /// Entry point for one range-bar item. The order matters: the layout and GraphRealArea are
        /// fixed first, the cursor check may then move the cursors, the handlers are then
        /// installed, and only after that is the item painted. A synthetic mouse-up at the end
        /// fires a search when the cursor was reset. Any exception ends the draw quietly through
        /// Exception.
        /// </summary>
        public void DrawRangeBar(Rect sourceRect, BD_RangeBar item, MathMainData ValueData, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LeftLargeY, GraphXYRulerGDI LeftSmallY, GraphXYRulerGDI RightLargeY, GraphXYRulerGDI RightSmallY, BDEditorData Data)
        {
            try
            {
                Rect rect_RangeSettingR;

                // The visibility test uses the offset and zoomed rectangle. It is skipped entirely
                // when CheckVisibleScreenLine is false.
                Rect sourceRectZoom = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine == true) { if (isVisibleScreenRect(sourceRectZoom) == false) { return; } }

                // Fixed layout in unzoomed units. Buttons are 60 by 20, the 25-unit top and bottom
                // margins hold the caption and the X labels, and the 80-unit side margins hold the
                // left and right Y rulers.
                double btn_width = 60;
                double btn_height = 20;
                double bar_top = 25;
                double bar_bottom = 25;
                double bar_left = 80;
                double bar_right = 80;

                Thickness GraphMargin = new Thickness(bar_left, bar_top, bar_right, bar_bottom);

                // SetLimit fixes GraphArea for sourceRect minus the margins. The zoomed copy is
                // taken between SetNoLimit and ResetNoLimit, and the mouse closures later use it
                // to clamp pointer X. ClearLimit then drops the limit before anything is drawn.
                SetLimit(sourceRect, GraphMargin, ValueData);

                // 이벤트 좌표 계산용 영역값
                SetNoLimit();
                Rect GraphRealArea = AddPointAndZoomSize(GraphArea, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                ResetNoLimit();

                ClearLimit();


                // Five 60-wide slots sit right-aligned against the right margin and are centred
                // vertically in the top margin. For a sourceRect at X 0, Y 0 and width 600, the
                // strip is 300 wide starting at X 220, at Y 12.5 - 10 = 2.5. Only the last slot is
                // used for the range-setting button.
                double button_width = (btn_width * 5);
                Rect rect = new Rect(sourceRect.Right - bar_right - button_width, sourceRect.Y + (bar_top* 0.5) - (btn_height * 0.5), button_width, btn_height);
                Rect[] btns = ExtensionDrawing.Split_ColxRow(rect, 5, 1, 1);
                Rect rect_RangeSetting = btns[4];

                // For Recent this stays an empty Rect, so the handler never treats the pointer as
                // over the button. For History it is the zoomed hit area of the button, worked out
                // without drawing it. CoreRangeBar draws the button later at the same slot.
                rect_RangeSettingR = new Rect();

                switch (item.KeyDataTypes)
                {
                    case BD_KeyDataTypes.Recent:
                        break;
                    case BD_KeyDataTypes.History:
                        rect_RangeSettingR = PointBar_DrawButton(rect_RangeSetting, item.btn_RangeSetting, false);

                        break;
                }

                // This must run before CoreRangeBar so that any reset cursor positions are the
                // ones painted and stored as hit rectangles.
                Boolean isRefresh = RangeBar_CursorCheck(ValueData, item);

                // Handlers are only installed in GDI mode. Each draw replaces them, so they always
                // hold this draw's GraphRealArea, ValueData and Data.
                if(DrawType == BDEditorDrawTypes.GDI)
                {
                    item.CursorEvent = new Action<MouseInfoChangeArgs,Win.Tool.UI.GDIEditor>((e,pan) =>
                        {

                            switch (item.KeyDataTypes)
                            {
                                case BD_KeyDataTypes.Recent:
                                    break;
                                case BD_KeyDataTypes.History:
                                    // The button's Type follows the event flag while the pointer
                                    // is inside its area and drops back to MouseNormal outside.
                                    // The next repaint turns this into the hover or pressed
                                    // colours in PointBar_DrawButton.
                                    if (rect_RangeSettingR.Contains(e.Location) == true) item.btn_RangeSetting.Type = e.EventFlag; else item.btn_RangeSetting.Type = MouseEventFlag.MouseNormal;
                                    break;
                            }

                            if (item.btn_RangeSetting != null)
                            {
                                // When the button reports isClickCheck and the event carries the
                                // left button, CursorRefresh("form") opens the date dialog.
                                if (item.btn_RangeSetting.isClickCheck == true && e.Button == System.Windows.Forms.MouseButtons.Left)
                                {
                                    if (item.CursorRefresh != null) item.CursorRefresh("form");
                                }
                            }

                            // Hit tests run in the order start edge, end edge, centre. The centre
                            // rectangle spans both edges, so a press on an edge always picks the
                            // edge. For a centre grab, the press point and the centre rectangle
                            // are saved as the origin of the drag.
                            if (e.EventFlag == MouseEventFlag.MouseDown)
                            {
                                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                                {
                                    if (item.CursorStartPoint.Contains(e.Location))
                                    {
                                        if(pan != null) pan.isFixMouseDown = true;
                                        item.isCursorStartSelectRect = true;
                                    }
                                    else if (item.CursorEndPoint.Contains(e.Location))
                                    {
                                        if (pan != null) pan.isFixMouseDown = true;
                                        item.isCursorEndSelectRect = true;
                                    }
                                    else if (item.CursorCenterPoint.Contains(e.Location))
                                    {
                                        if (pan != null) pan.isFixMouseDown = true;
                                        item.MouseStartPoint = e.Location;
                                        item.MouseStartRect = item.CursorCenterPoint;
                                        item.isCursorCenterSelectRect = true;
                                    }
                                }
                            }
                            else if (e.EventFlag == MouseEventFlag.MouseMove)
                            {
                                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                                {
                                    // Edge drag. The pointer X is clamped to GraphRealArea, turned
                                    // into a fraction of its width and scaled by LimitRatioW
                                    // before conversion to a time. For an area at X 100 with width
                                    // 400, a pointer at 300 gives h = LimitRatioW * 0.5.
                                    if (item.isCursorStartSelectRect)
                                    {
                                        if (pan != null) pan.isFixMouseMove = true;
                                        double x = e.Location.X;
                                        double y = e.Location.Y;
                                        if (x >= GraphRealArea.Right) x = GraphRealArea.Right;
                                        if (x <= GraphRealArea.Left) x = GraphRealArea.Left;
                                        double h = LimitRatioW * (x - GraphRealArea.X) / GraphRealArea.Width;

                                        item.CursorPosStart = Trans_SourceToMathXdt(h);
                                    }
                                    else if (item.isCursorEndSelectRect)
                                    {
                                        if (pan != null) pan.isFixMouseMove = true;
                                        double x = e.Location.X;
                                        double y = e.Location.Y;
                                        if (x >= GraphRealArea.Right) x = GraphRealArea.Right;
                                        if (x <= GraphRealArea.Left) x = GraphRealArea.Left;
                                        double h = LimitRatioW * (x - GraphRealArea.X) / GraphRealArea.Width;

                                        item.CursorPosEnd = Trans_SourceToMathXdt(h);
                                    }
                                    else if (item.isCursorCenterSelectRect)
                                    {
                                        if (pan != null) pan.isFixMouseMove = true;
                                        // Centre drag. The saved rectangle is shifted by the
                                        // pointer's travel since the press: a press at 300 and a
                                        // pointer now at 350 give diff -50, which moves it 50 to
                                        // the right. The right clamp keeps the original width, and
                                        // the left clamp runs last, so the left edge never passes
                                        // the area.
                                        Double diff = item.MouseStartPoint.X - e.Location.X;
                                        var t = new Rect(item.MouseStartRect.X - diff, item.MouseStartRect.Y, item.MouseStartRect.Width,item.MouseStartRect.Height);
                                        if (t.Right >= GraphRealArea.Right)
                                        {   t.X = GraphRealArea.Right - item.MouseStartRect.Width;
                                            t.Width = GraphRealArea.Right - t.X;
                                        }
                                        if (t.X <= GraphRealArea.Left) t.X = GraphRealArea.Left;
                                        

                                        double h = LimitRatioW * (t.Left - GraphRealArea.X) / GraphRealArea.Width;
                                        double h2 = LimitRatioW * (t.Right - GraphRealArea.X) / GraphRealArea.Width;

                                        DateTime CursorPosStart = Trans_SourceToMathXdt(h);
                                        DateTime CursorPosEnd = Trans_SourceToMathXdt(h2);

                                        // The two times are put in order, because the clamped
                                        // rectangle edges can map to times in either order.
                                        item.CursorPosStart = CursorPosStart > CursorPosEnd ? CursorPosEnd : CursorPosStart;
                                        item.CursorPosEnd = CursorPosStart > CursorPosEnd ? CursorPosStart : CursorPosEnd;
                                    }

                                    // This runs after every left-button move, grabbed or not. It
                                    // keeps start no later than end and both inside item.Startdt
                                    // to item.Enddt.
                                    DateTime s = item.CursorPosStart;
                                    DateTime t2 = item.CursorPosEnd;

                                    if (item.CursorPosStart > item.CursorPosEnd)
                                    {
                                        s = item.CursorPosEnd;
                                        t2 = item.CursorPosStart;
                                    }

                                    if (s < item.Startdt) s = item.Startdt;
                                    if (t2 > item.Enddt) t2 = item.Enddt;

                                    item.CursorPosStart = s;
                                    item.CursorPosEnd = t2;
                                }
                                else
                                {
                                    // With no button held, only the pointer shape changes: a
                                    // horizontal resize cursor over either edge, a move cursor
                                    // over the band, and an arrow elsewhere.
                                    if(pan != null) 
                                    {
                                        if (item.CursorStartPoint.Contains(e.Location))
                                            pan.Cursor = System.Windows.Forms.Cursors.SizeWE;
                                        else if (item.CursorEndPoint.Contains(e.Location))
                                            pan.Cursor = System.Windows.Forms.Cursors.SizeWE;
                                        else if (item.CursorCenterPoint.Contains(e.Location))
                                            pan.Cursor = System.Windows.Forms.Cursors.SizeAll;
                                        else
                                            pan.Cursor = System.Windows.Forms.Cursors.Arrow;
                                    }
                                  
                                }
                            }
                            else if (e.EventFlag == MouseEventFlag.MouseUp)
                            {
                                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                                {
                                    // isFind is true only when this release ends an edge or centre
                                    // drag. The synthetic mouse-ups set isCursorStartSelectRect
                                    // first so that they count as a drag end.
                                    Boolean isFind = false;

                                    if (item.isCursorStartSelectRect)
                                    {
                                        if (pan != null) pan.isFixMouseUp = true;
                                        item.isCursorStartSelectRect = false;

                                        isFind = true;
                                    }
                                    else if (item.isCursorEndSelectRect)
                                    {
                                        if (pan != null) pan.isFixMouseUp = true;
                                        item.isCursorEndSelectRect = false;

                                        isFind = true;
                                    }
                                    else if (item.isCursorCenterSelectRect)
                                    {
                                        if (pan != null) pan.isFixMouseUp = true;
                                        item.isCursorCenterSelectRect = false;

                                        isFind = true;
                                    }

                                    // The same ordering and clamping as during the drag is
                                    // applied, because a release can come without any move event.
                                    DateTime s = item.CursorPosStart;
                                    DateTime t = item.CursorPosEnd;

                                    if (item.CursorPosStart > item.CursorPosEnd)
                                    {
                                        s = item.CursorPosEnd;
                                        t = item.CursorPosStart;
                                    }

                                    if (s < item.Startdt) s = item.Startdt;
                                    if (t > item.Enddt) t = item.Enddt;

                                    item.CursorPosStart = s;
                                    item.CursorPosEnd = t;

                                    // 값이 변경되었을 경우에만 호출함.
                                    if (Data.ScreenData != null)
                                    {
                                        // If the last searched range exists and both ends match by
                                        // isSameDate, the search is suppressed. When nothing has
                                        // been searched yet, isFind is left as it is.
                                        if (item.TempCursorPosStart != null)
                                        {
                                            if (iasm.Compair.isSameDate(item.TempCursorPosStart.Value, item.CursorPosStart) == true
                                                && iasm.Compair.isSameDate(item.TempCursorPosEnd.Value, item.CursorPosEnd) == true)
                                            {
                                                isFind = false;
                                            }
                                        }
                                        else
                                        {
                                            // 값이 없는 첨 만들때는 무조건 호출 되게 해야함
                                        }

                                        // The remembered range is updated on every release that
                                        // has screen data, even when no search is fired.
                                        item.TempCursorPosStart = item.CursorPosStart;
                                        item.TempCursorPosEnd = item.CursorPosEnd;

                                        // isForceRefresh overrides the unchanged-range check.
                                        if (item.isForceRefresh) isFind = true;

                                        if (isFind == true)
                                        {
                                            // Raises a range search for the cursor span. The point
                                            // time is DateTime.MaxValue, and the data keys come
                                            // from item.TotalDatasKeys and item.MappingKey.
                                            FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.PointorRange, PointBarDataTrans(SearchBdDataTypes.RangeData, Data.ScreenData, item.TotalDatasKeys(), item.MappingKey, DateTime.MaxValue, item.CursorPosStart, item.CursorPosEnd), item));
                                        }

                                    }

                                }

                            }
                        });

                    // With "form", a date dialog is shown. OK stores the new Startdt and Enddt and
                    // sets isDataRecentInit, while cancel leaves everything untouched and returns.
                    // Any other argument skips the dialog.
                    item.CursorRefresh = new Action<string>((a) =>
                        {
                            if (a == "form")
                            {
                                Win.Forms.FrmBDEditorSelectedDate r = new Win.Forms.FrmBDEditorSelectedDate(item.GraphicLayer.ObjectKey);

                                if (r.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    item.isDataRecentInit = true;

                                    item.Startdt = r.StartDateTime;
                                    item.Enddt = r.EndDateTime;
                                }
                                else
                                {
                                    return;
                                }
                                
                            }
                            // Cursors are first clamped to the X range of the ValueData captured
                            // at install time. The synthetic release below then orders them and
                            // clamps them to Startdt and Enddt.
                            if (item.CursorPosStart < ValueData.xdtMin) item.CursorPosStart = ValueData.xdtMin;
                            if (item.CursorPosStart > ValueData.xdtMax) item.CursorPosStart = ValueData.xdtMax;

                            if (item.CursorPosEnd < ValueData.xdtMin) item.CursorPosEnd = ValueData.xdtMin;
                            if (item.CursorPosEnd > ValueData.xdtMax) item.CursorPosEnd = ValueData.xdtMax;


                            // Setting isCursorStartSelectRect makes the fake left release count as
                            // a drag end. pan is null, so no editor flags are touched and a search
                            // can fire when screen data exists.
                            if (item.CursorEvent != null)
                            {
                                item.isCursorStartSelectRect = true;
                                item.CursorEvent(new MouseInfoChangeArgs() { LocationKey = item.GraphicLayer.ObjectKey, Location = GraphRealArea.TopLeft, EventFlag = MouseEventFlag.MouseUp, Button = System.Windows.Forms.MouseButtons.Left }, null);
                            }
                        });
                }

                // The returned border rectangle is not needed here. CoreRangeBar stores the cursor
                // and button areas on the item itself.
                CoreRangeBar(sourceRect, GraphMargin, rect_RangeSetting, item, ValueData, LargeX, SmallX, LeftLargeY, LeftSmallY, RightLargeY, RightSmallY);


                // After a cursor reset, a fake left release fires a search for the new default
                // range, but only when a handler has been installed.
                if(isRefresh == true)
                {
                    if (item.CursorEvent != null)
                    {
                        item.isCursorStartSelectRect = true;
                        item.CursorEvent(new MouseInfoChangeArgs() { LocationKey = item.GraphicLayer.ObjectKey, Location = GraphRealArea.TopLeft, EventFlag = MouseEventFlag.MouseUp, Button = System.Windows.Forms.MouseButtons.Left }, null);
                    }
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

        }

        /// <summary>
        /// Returns true after moving the cursor to the first half of the X range. This happens in
        /// three cases: either cursor lies outside xdtMin to xdtMax (a cursor at DateTime.MaxValue
        /// counts when xdtMax is lower), it is the first refresh, or the centre band stored by the
        /// last paint is narrower than 10. An all-zero centre rectangle, meaning nothing drawn yet,
        /// never triggers the width case.
        /// </summary>
        private Boolean RangeBar_CursorCheck(MathMainData MathData, BD_RangeBar item)
        {
            Boolean isRefresh = false;

            Boolean b = false;

            if (MathData.xdtMin <= item.CursorPosStart && item.CursorPosStart <= MathData.xdtMax &&
               MathData.xdtMin <= item.CursorPosEnd && item.CursorPosEnd <= MathData.xdtMax)
            {
                // isFirstRefresh is cleared here, so the first-refresh reset happens only once per
                // item.
                if(item.isFirstRefresh == true)
                {
                    b = true;
                    item.isFirstRefresh = false;
                }
                else
                {
                    if(item.CursorCenterPoint.Width == 0 && item.CursorCenterPoint.Height == 0 && item.CursorCenterPoint.X == 0 && item.CursorCenterPoint.Y == 0)
                    {

                    }
                    else
                    {
                        if(item.CursorCenterPoint.Width < 10)
                        {
                            b = true;
                        }
                    }
                }

            }
            else
                b = true;

            if (b == true)
            {
                // Half the tick span from xdtMin. For xdtMin 00:00 and xdtMax 02:00, the cursor
                // becomes 00:00 to 01:00.
                long l = MathData.xdtMax.Ticks - MathData.xdtMin.Ticks;
                item.CursorPosStart = MathData.xdtMin;
                item.CursorPosEnd = new DateTime(MathData.xdtMin.Ticks + (l / 2));
                isRefresh = true;
            }

            return isRefresh;
        }
        /// <summary>
        /// Paints the range bar in layers, each layer under its own SetLimit and ClearLimit
        /// bracket: the item background, then the white plot area with a black border, the X ruler,
        /// the left and right Y rulers, the series lines (GDI only), the cursor band, the History
        /// button and finally the range caption. Returns the rectangle from DrawRectangle, whose
        /// height also sets the cursor band height.
        /// </summary>
        private Rect CoreRangeBar(Rect sourceRect, Thickness GraphMargin, Rect rect_RangeSetting, BD_RangeBar item, MathMainData ValueData, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LeftLargeY, GraphXYRulerGDI LeftSmallY, GraphXYRulerGDI RightLargeY, GraphXYRulerGDI RightSmallY)
        {
            Rect returnValue = new Rect();
            try
            {


                FillRectangle(new System.Drawing.SolidBrush(item.BackColor), sourceRect, false);
                SetLimit(sourceRect, GraphMargin, ValueData);

                SetNoLimit();
                FillRectangle(System.Drawing.Brushes.White, this.GraphArea, false);

                // 디자이너에서의 흰색 사각형 마무리 처리를 위해 잠시 
                Boolean isBDEditorAntiAlias = Var.isBDEditorAntiAlias;
                // The anti-alias flag is switched off only for the border and then restored to its
                // previous value.
                Var.isBDEditorAntiAlias = false;
                returnValue = DrawRectangle(this.GraphArea, System.Drawing.Color.Black, 1,  BD_LineDashTypes.Solid);
                Var.isBDEditorAntiAlias = isBDEditorAntiAlias;

                ResetNoLimit();

                // The X ruler's range and step come from MathData, and its labels are formatted
                // through item.DateTimeDisplay.
                RulerTypesGDI TypeX = new RulerTypesGDI(MathData.xdtMin, MathData.xdtMax, "yyyy-MM-dd HH:mm:ss");
                TypeX.MINVALUE = MathData.xMin;
                TypeX.MAXVALUE = MathData.xMax;
                TypeX.RullerDisplayType = RullerDisplayTypes.DateTime;
                if (MathData.XUsedUnit) TypeX.RangeValue = MathData.XUnit;

                // NaN or infinite Y bounds are replaced by 0 and 100 only while the X ruler is
                // drawn. The original values, even NaN, are put back straight after.
                double bMinValue = ValueData.yMin;
                double bMaxValue = ValueData.yMax;

                if (ValueData.yMin.isNaNOrInfinity()) ValueData.yMin = 0;
                if (ValueData.yMax.isNaNOrInfinity()) ValueData.yMax = 100;

                DrawXRuler(TypeX, LargeX, SmallX,false, true, true, false, (Value) => { return System_Drawing.DisplayDateTime(Value, item.DateTimeDisplay); },true);

                ValueData.yMin = bMinValue;
                ValueData.yMax = bMaxValue;

                ClearLimit();

                SetLimit(sourceRect, GraphMargin, ValueData);

                // The left ruler uses MathData.yMin to yMax, and the right ruler below uses y1Min
                // to y1Max. DrawRangeBar always passes 80-unit side margins, so both rulers are
                // drawn from there.
                if (GraphMargin.Left != 0)
                {
                    RulerTypesGDI TypeY = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit) TypeY.RangeValue = MathData.YUnit;
                    DrawYRuler(TypeY, LeftLargeY, LeftSmallY, false, true, true, false);
                }

                ClearLimit();

                double bMinValue2 = ValueData.yMin;
                double bMaxValue2 = ValueData.yMax;

                // SetLimit reads yMin and yMax, so the right axis is mapped by temporarily putting
                // the y1 bounds into them. They are restored once the right ruler is done.
                ValueData.yMin = ValueData.y1Min;
                ValueData.yMax = ValueData.y1Max;

                SetLimit(sourceRect, GraphMargin, ValueData);

                if (GraphMargin.Right != 0)
                {
                    RulerTypesGDI TypeY_1 = new RulerTypesGDI(MathData.y1Min, MathData.y1Max);
                    if (MathData.Y1UsedUnit) TypeY_1.RangeValue = MathData.Y1Unit;
                    DrawYRuler(TypeY_1, RightLargeY, RightSmallY, true, true, true, false);
                }

                ClearLimit();

                ValueData.yMin = bMinValue2;
                ValueData.yMax = bMaxValue2;


                if (DrawType == BDEditorDrawTypes.GDI)
                {
                    int SkippenCountAll = 0;
                    int PenCountAll = 0;

                    SetLimit(sourceRect, GraphMargin, ValueData);

                    SetNoLimit();
                    // Lines are clipped to the plot area. SetClip applies the zoom itself, and the
                    // bracket stops the limit from shifting GraphArea.
                    this.SetClip(GraphArea);
                    ResetNoLimit();
                    // Series i is drawn with pen style i from Left_DataLineStyles, so that list
                    // must be at least as long as Left_Value.
                    for (int i = 0; i < item.Left_Value.Count; i++)
                    {
                        List<BD_DATA> datas = item.Left_Value[i];
                        GraphPenStyle ditems = item.Left_DataLineStyles[i];

                        // Each series gets fresh skip state. The lambda passes it to
                        // CheckOnePixcel by reference, so the state carries over from one segment
                        // to the next.
                        int SkipCount = 0;
                        System.Windows.Point SkipCheckpt1 = new System.Windows.Point(double.NaN, double.NaN);
                        System.Windows.Point SkipCheckOrginpt1 = new System.Windows.Point(double.NaN, double.NaN);

                        Func<System.Windows.Point, System.Windows.Point, System.Windows.Point, System.Windows.Point, bool> DrawLineCheck = (pt1, pt2, orginpt1, orginpt2) =>
                        {
                            return CheckOnePixcel(ditems, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);
                        };


                        // Draws a segment between each pair of neighbouring points. Three points
                        // give the segments 0-1 and 1-2, and an empty or single-point list draws
                        // nothing. A segment is skipped when its end time is past xdtMax, while
                        // early starts are left to the clip.
                        for (int j = 0; j < datas.Count; j++)
                        {
                            if (datas.Count - 1 == j)
                            {
                                break;
                            }
                            var data = datas[j];
                            var data2 = datas[j + 1];

                            DateTime temp = data.TimeData.TimeCreate;
                            DateTime temp2 = data2.TimeData.TimeCreate;

                            if(temp2 > MathData.xdtMax)
                            {
                                continue;
                            }

                            // Each raw value is turned into a number according to its DataType
                            // before it is plotted.
                            double temp_value = BD_DEFINE.iNumberData(data.DataType, data.Value).Value.ToDouble();
                            double temp_value2 = BD_DEFINE.iNumberData(data2.DataType, data2.Value).Value.ToDouble();

                            DrawLineMATH(ditems, temp, temp_value, temp2, temp_value2, DrawLineCheck);
                        }

                        SkippenCountAll += SkipCount;
                        PenCountAll += datas.Count;
                    }
                    ClearLimit();


                    double bMinValue3 = ValueData.yMin;
                    double bMaxValue3 = ValueData.yMax;

                    // Right-axis series are mapped with the y1 bounds swapped into yMin and yMax,
                    // the same way as the right ruler.
                    ValueData.yMin = ValueData.y1Min;
                    ValueData.yMax = ValueData.y1Max;

                    SetLimit(sourceRect, GraphMargin, ValueData);
                    for (int i = 0; i < item.Right_Value.Count; i++)
                    {
                        List<BD_DATA> datas = item.Right_Value[i];
                        GraphPenStyle ditems = item.Right_DataLineStyles[i];

                        int SkipCount = 0;
                        System.Windows.Point SkipCheckpt1 = new System.Windows.Point(double.NaN, double.NaN);
                        System.Windows.Point SkipCheckOrginpt1 = new System.Windows.Point(double.NaN, double.NaN);

                        Func<System.Windows.Point, System.Windows.Point, System.Windows.Point, System.Windows.Point, bool> DrawLineCheck = (pt1, pt2, orginpt1, orginpt2) =>
                        {
                            return CheckOnePixcel(ditems, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);
                        };

                        for (int j = 0; j < datas.Count; j++)
                        {
                            if (datas.Count - 1 == j)
                            {
                                break;
                            }
                            var data = datas[j];
                            var data2 = datas[j + 1];

                            DateTime temp = data.TimeData.TimeCreate;
                            DateTime temp2 = data2.TimeData.TimeCreate;

                            if (temp2 > MathData.xdtMax)
                            {
                                continue;
                            }

                            double temp_value = BD_DEFINE.iNumberData(data.DataType, data.Value).Value.ToDouble();
                            double temp_value2 = BD_DEFINE.iNumberData(data2.DataType, data2.Value).Value.ToDouble();

                            DrawLineMATH(ditems, temp, temp_value, temp2, temp_value2, DrawLineCheck);
                        }

                        SkippenCountAll += SkipCount;
                        PenCountAll += datas.Count;
                    }
                    ClearLimit();
                    ValueData.yMin = bMinValue3;
                    ValueData.yMax = bMaxValue3;

                    this.ResetClip();
                }



                SetLimit(sourceRect, GraphMargin, ValueData);

                // Each edge band is 2 * CursorWidth wide, spans the plot height and is filled with
                // the cursor colour at alpha 200. The stored rectangles are what the mouse handler
                // hit-tests and what RangeBar_CursorCheck measures on the next draw.
                if (item.CursorPosStart != DateTime.MaxValue)
                {
                    double SourceCursorPosStart = Trans_MathToSourceX(item.CursorPosStart);
                    double SourceCursorPosEnd = Trans_MathToSourceX(item.CursorPosEnd);
                    double width = item.CursorWidth;
                    
                    var special = new SolidBrush(System.Drawing.Color.FromArgb(200, System.Drawing.Color.FromArgb(255, item.CursorColor.R, item.CursorColor.G, item.CursorColor.B)));
                  
                    item.CursorStartPoint = FillRectangleNoZoom(special, new Rect(new System.Windows.Point(SourceCursorPosStart - width, 0), new System.Windows.Point(SourceCursorPosStart + width, returnValue.Height)));
                    item.CursorEndPoint = FillRectangleNoZoom(special, new Rect(new System.Windows.Point(SourceCursorPosEnd - width, 0), new System.Windows.Point(SourceCursorPosEnd + width, returnValue.Height)));
                    // Rect built from two points normalises them, so the centre band still covers
                    // the span when the end edge lies left of the start.
                    item.CursorCenterPoint = FillRectangleDirect(special, new Rect(item.CursorStartPoint.TopLeft, item.CursorEndPoint.BottomRight));
                }
                ClearLimit();

                switch (item.KeyDataTypes)
                {
                    case BD_KeyDataTypes.Recent:
                        break;
                    case BD_KeyDataTypes.History:
                        // The button is drawn after the cursor band so that it stays on top, and
                        // its area is kept on the item.
                        item.btn_RangeSettingArea = PointBar_DrawButton(rect_RangeSetting, item.btn_RangeSetting, true);

                        break;
                }

                // The caption always shows the earlier time first, for example "start ~ end", in
                // the top margin across the plot width. It is drawn only when neither end is
                // DateTime.MaxValue.
                DateTime CursorPosStart = item.CursorPosStart > item.CursorPosEnd ? item.CursorPosEnd : item.CursorPosStart;
                DateTime CursorPosEnd = item.CursorPosStart > item.CursorPosEnd ? item.CursorPosStart : item.CursorPosEnd;

                // 커서 범위 출력
                if (CursorPosStart != DateTime.MaxValue && CursorPosEnd != DateTime.MaxValue)
                {
                    BD_DrawText t1 = new BD_DrawText();
                    t1.GraphicLayer.Char = new BD_CharSetting();
                    t1.GraphicLayer.Char.Data = new BD_CharData();
                    t1.GraphicLayer.Char.Data.DataType = BD_CharDataType.StaticData;

                    t1.GraphicLayer.Char.Data.StaticText =  System_Drawing.DisplayDateTime(CursorPosStart, item.DateTimeDisplay) + " ~ " + System_Drawing.DisplayDateTime(CursorPosEnd, item.DateTimeDisplay);
                    t1.GraphicLayer.Char.Display = item.CursorChar;

                    System_Drawing.BD_DrawTextDraw(this, new Rect(sourceRect.X + GraphMargin.Left, sourceRect.Y, (sourceRect.Width - (GraphMargin.Left + GraphMargin.Right)), GraphMargin.Top), t1, new BDEditorData());
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return returnValue;
        }



        #region 스크린 전환

        /// <summary>
        /// Draws a screen-switch item as a filled rectangle with an optional outline and its text.
        /// The fill and outline follow item.btn.Type and item.isSelectedbtn, and all four candidate
        /// brushes are built before one is chosen.
        /// </summary>
        public void DrawScreenSwitch(Rect sourceRect, BD_ScreenSwitch item, BDEditorData Data)
        {
            try
            {
                Rect sourceRectZoom = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine == true) { if (isVisibleScreenRect(sourceRectZoom) == false) { return; } }

                Rect btn_Size = PointBar_DrawButton(sourceRect, item.btn, false);

                var fillcolor = System_Drawing.TransFillBrush(this, sourceRect, item.GraphicLayer.FigureFill, item.GraphicLayer.Angle);
                var fillcolor_Clike = System_Drawing.TransFillBrush(this, sourceRect, item.MouseClickFill, item.GraphicLayer.Angle);
                var fillcolor_Select = System_Drawing.TransFillBrush(this, sourceRect, item.MouseSelectedFill, item.GraphicLayer.Angle);
                var fillcolor_Over = System_Drawing.TransFillBrush(this, sourceRect, item.MouseOverFill, item.GraphicLayer.Angle);

                System.Drawing.Brush fill = null;
                BD_LineSetting shap = null;

                // Press and click states win over everything. On hover, a selected button keeps
                // its selected look. Any other state, MouseUp included, shows the selected style
                // or the normal style.
                if (item.btn.Type == MouseEventFlag.MouseDown || item.btn.Type == MouseEventFlag.MouseClick || item.btn.Type == MouseEventFlag.MouseDoubleClick)
                {
                    shap = item.MouseClickOutLine;
                    fill = fillcolor_Clike;
                }
                else if (item.btn.Type == MouseEventFlag.MouseMove)
                {
                    if (item.isSelectedbtn == true)
                    {
                        shap = item.MouseSelectedOutLine;
                        fill = fillcolor_Select;
                    }
                    else
                    {
                        shap = item.MouseOverOutLine;
                        fill = fillcolor_Over;
                    }
                }
                else
                {
                    if (item.isSelectedbtn == true)
                    {
                        shap = item.MouseSelectedOutLine;
                        fill = fillcolor_Select;
                    }
                    else
                    {
                        shap = item.GraphicLayer.OutLine;
                        fill = fillcolor;
                    }
                }

                FillRectangle(fill, sourceRect, false);

                // 윤곽선
                if (shap != null && shap.LineUse)
                {
                    // In WPF mode, the outline is clipped to the item so that a thick line cannot
                    // spill outside it. The push is popped right after the outline is drawn.
                    if (DrawType == BDEditorDrawTypes.WPF) this.SetClip(sourceRect);

                    // GDI의 글줄 선 문제를 잡기 위해 -1씩 길이를 줄여줌.
                    Rect outsourceRect;
                    if (DrawType == BDEditorDrawTypes.GDI)
                    {
                        // Thicker lines use the rectangle unchanged.
                        if (shap.LineThickness <= 1)
                            outsourceRect = new Rect(sourceRect.X, sourceRect.Y, sourceRect.Width - 1, sourceRect.Height - 1);
                        else
                            outsourceRect = sourceRect;
                    }
                    else
                    {
                        outsourceRect = sourceRect;
                    }

                    DrawRectangle(outsourceRect, shap.LineColor, shap.LineThickness, shap.LineDashStyle);

                    if (DrawType == BDEditorDrawTypes.WPF) this.ResetClip();
                }

                System_Drawing.DrawBD_CharSetting(item.GraphicLayer.Angle, item.GraphicLayer.Char, sourceRect, this, Data, "");
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion




        #region Clip
        /// <summary>
        /// Applies the same offset and zoom as drawing does. When gr is set, the clip is pushed and
        /// must be undone by ResetClip. Otherwise g's clip is replaced outright, so nested clips do
        /// not stack on that path.
        /// </summary>
        public void SetClip(Rect rect)
        {
            try
            {
                Rect zoomarea = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                if (gr != null)
                {
                    gr.PushClip(new RectangleGeometry() { Rect = zoomarea });
                }

                else
                    g.SetClip(zoomarea.ToRectangleF());
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Undoes SetClip. When gr is set, it pops the most recent push, so every SetClip needs
        /// exactly one ResetClip, or other pushed state gets popped instead.
        /// </summary>
        public void ResetClip()
        {
            try
            {
                if (gr != null)
                {
                    gr.Pop();
                }

                else
                    g.ResetClip();
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region 예외처리
        /// <summary>
        /// Every drawing method here reports its errors through this and then carries on. A message
        /// box with the stack trace appears only when a debugger is attached; otherwise the error
        /// is dropped silently.
        /// </summary>
        void Exception(string FuncName, Exception ex)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Windows.Forms.MessageBox.Show(FuncName + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #endregion
    }
}
