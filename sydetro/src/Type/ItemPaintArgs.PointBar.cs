/*
 * Draws a time-axis point bar panel and wires its mouse handling. DrawPointBar lays out five
 * buttons in the top margin and pulls an out-of-range cursor back through PointBar_CursorCheck. In
 * GDI mode it installs two closures on the item: CursorEvent handles button hits, cursor drags and
 * the data search on release, and CursorRefresh moves the cursor for each button command and then
 * replays a left MouseUp through CursorEvent. CorePointBar paints the rulers, series lines, entry
 * ticks, cursor and button states, and PointBar_CoreDrawCursor prints the cursor time. The y range
 * fields on ValueData are swapped and restored around each right-axis step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Reflection;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using System.Windows.Automation;
using System.Drawing;
using sydetro.Win.Forms;
using sydetro.Win.Tool.UI;
using Point = System.Windows.Point;
using Brushes = System.Drawing.Brushes;
using static sydetro.iasm;

namespace sydetro.Type
{
    /// <summary>
    /// Paint 이벤트 전달을 위한 EventArgs 클래스
    /// </summary>
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// DrawPointBar
        /// PointBar를 화면에 그린다.
        /// </summary>
        /// <param name="sourceRect">source인자</param>
        /// <param name="item">BD_Item인자</param>
        /// <param name="ValueData">ValueData 인자</param>
        public void DrawPointBar(Rect sourceRect, BD_PointBar item, MathMainData ValueData, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LeftLargeY, GraphXYRulerGDI LeftSmallY, GraphXYRulerGDI RightLargeY, GraphXYRulerGDI RightSmallY, BDEditorData Data)
        {
            try
            {
                // Converts the item's source rectangle to screen space with the editor offset and
                // zoom, only to test visibility; the drawing below still works from sourceRect.
                Rect rect1 = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                // When the visibility check is on and the panel is off screen, the method returns
                // before anything is drawn. CursorEvent and CursorRefresh are then not reassigned,
                // so the closures from the last visible paint stay on the item.
                if (CheckVisibleScreenLine)
                {
                    if (!isVisibleScreenRect(rect1))
                    {
                        return;
                    }
                }
                // Size of one navigation button in source units. The five buttons make a 300-unit
                // strip.
                Double GraphButtonWidth = 60;
                Double GraphButtonHeight = 20;

                // Fixed plot margins: 25 above and below, 80 on each side. The top margin holds
                // the buttons and the cursor label, and the side margins hold the left and right y
                // rulers. Because both sides are non-zero here, CorePointBar draws both y rulers.
                Double Top = 25;
                Double Bottom = 25;
                Double Left = 80;
                Double Right = 80;

                Thickness GraphMargin = new Thickness(Left, Top, Right, Bottom);

                // GraphArea is read only while this SetLimit call is active and before ClearLimit.
                // GraphRealArea, its zoomed screen copy, is captured once here. The closures below
                // use it later to clamp drags and as the location of replayed events.
                SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);
                SetNoLimit();
                Rect GraphRealArea = AddPointAndZoomSize(GraphArea, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                ResetNoLimit();
                ClearLimit();

                Double ButtonWidth = GraphButtonWidth * 5;
                // Right-aligns the button strip at the right plot edge and centres it vertically
                // on the top margin. For a sourceRect at X=0, Y=0 and 1000 wide, the strip spans x
                // 620 to 920 and y 2.5 to 22.5 (12.5 − 10).
                Rect buttons = new Rect(sourceRect.Right - Right - ButtonWidth, sourceRect.Y + Top * 0.5 - GraphButtonHeight * 0.5, ButtonWidth, GraphButtonHeight);
                // Splits the strip into five columns in one row. The slot order chosen below
                // decides which command sits in each column.
                Rect[] split = ExtensionDrawing.Split_ColxRow(buttons, 5, 1, 1);
                Rect rect_Before = new Rect();
                Rect rect_Next = new Rect();
                Rect rect_First = new Rect();
                Rect rect_Last = new Rect();
                Rect rect_RangeSetting = new Rect();
                // In History mode the order is First, Before, Next, Last, then RangeSetting at the
                // right end. In every other mode RangeSetting moves to the leftmost slot and the
                // four navigation buttons shift one place right.
                if (item.KeyDataTypes == BD_KeyDataTypes.History)
                {
                    rect_First = split[0];
                    rect_Before = split[1];
                    rect_Next = split[2];
                    rect_Last = split[3];
                    rect_RangeSetting = split[4];
                }
                else
                {
                    rect_First = split[1];
                    rect_Before = split[2];
                    rect_Next = split[3];
                    rect_Last = split[4];
                    rect_RangeSetting = split[0];
                }

                // This first pass passes false and keeps the returned rectangles for hit-testing
                // in CursorEvent. CorePointBar later draws the buttons again with true, after it
                // has updated their isEnable flags.
                Rect rect_FirstR = PointBar_DrawButton(rect_First, item.btn_First, false);
                Rect rect_BeforeR = PointBar_DrawButton(rect_Before, item.btn_Before, false);
                Rect rect_NextR = PointBar_DrawButton(rect_Next, item.btn_Next, false);
                Rect rect_LastR = PointBar_DrawButton(rect_Last, item.btn_Last, false);
                Rect rect_RangeSettingR = PointBar_DrawButton(rect_RangeSetting, item.btn_RangeSetting, false);


                // Must run before CorePointBar, so that the cursor is back inside [xdtMin, xdtMax]
                // when it is drawn. A true result means the cursor was moved, and it triggers the
                // replayed MouseUp at the end of this method.
                bool isCheckCursor = PointBar_CursorCheck(ValueData, item);
                // The interaction closures are built only for GDI drawing. They capture the button
                // rectangles, GraphRealArea, sourceRect and GraphMargin from this paint, and they
                // are replaced on every GDI paint.
                if (DrawType == BDEditorDrawTypes.GDI)
                {
                    // Runs per mouse event. pan is null when CursorRefresh calls it, so every use
                    // of pan is guarded.
                    item.CursorEvent = delegate (MouseInfoChangeArgs e, GDIEditor pan)
                    {
                        // Each button takes the event's flag while the pointer is inside its
                        // rectangle and falls back to MouseNormal otherwise. This drives hover and
                        // press appearance on the next draw.
                        if (rect_FirstR.Contains(e.Location)) item.btn_First.Type = e.EventFlag;
                        else item.btn_First.Type = MouseEventFlag.MouseNormal;

                        if (rect_BeforeR.Contains(e.Location)) item.btn_Before.Type = e.EventFlag;
                        else item.btn_Before.Type = MouseEventFlag.MouseNormal;

                        if (rect_NextR.Contains(e.Location)) item.btn_Next.Type = e.EventFlag;
                        else item.btn_Next.Type = MouseEventFlag.MouseNormal;

                        if (rect_LastR.Contains(e.Location)) item.btn_Last.Type = e.EventFlag;
                        else item.btn_Last.Type = MouseEventFlag.MouseNormal;


                        // The range-setting button's state is tracked only in History mode, and
                        // only in that mode does CorePointBar draw it with true.
                        if (item.KeyDataTypes == BD_KeyDataTypes.History)
                        {
                            if (rect_RangeSettingR.Contains(e.Location)) item.btn_RangeSetting.Type = e.EventFlag;
                            else item.btn_RangeSetting.Type = MouseEventFlag.MouseNormal;
                        }

                        // A left-button event on a button whose isClickCheck holds sends that
                        // button's command letter to CursorRefresh: f for First, b for Before, n
                        // for Next, l for Last, form for the range dialog.
                        if (item.btn_First.isClickCheck && e.Button == System.Windows.Forms.MouseButtons.Left)
                        {
                            if (item.CursorRefresh != null) item.CursorRefresh("f");
                        }

                        if (item.btn_Before.isClickCheck && e.Button == System.Windows.Forms.MouseButtons.Left)
                        {
                            if (item.CursorRefresh != null) item.CursorRefresh("b");
                        }

                        if (item.btn_Next.isClickCheck && e.Button == System.Windows.Forms.MouseButtons.Left)
                        {
                            if (item.CursorRefresh != null) item.CursorRefresh("n");
                        }
                        if (item.btn_Last.isClickCheck && e.Button == System.Windows.Forms.MouseButtons.Left)
                        {
                            if (item.CursorRefresh != null) item.CursorRefresh("l");
                        }
                        if (item.btn_RangeSetting.isClickCheck && e.Button == System.Windows.Forms.MouseButtons.Left)
                        {
                            if (item.CursorRefresh != null) item.CursorRefresh("form");
                        }

                        // The next three branches form a drag: a left MouseDown on the cursor
                        // rectangle starts it, MouseMove moves the cursor, and a left MouseUp ends
                        // it and fires the data search.
                        if (e.EventFlag == MouseEventFlag.MouseDown)
                        {
                            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                            {
                                // CursorPoint is the cursor bar rectangle that CorePointBar last
                                // filled, so a drag can start only on the drawn cursor.
                                if (item.CursorPoint.Contains(e.Location))
                                {
                                    if (pan != null) pan.isFixMouseDown = true;
                                    item.isCursorSelectRect = true;
                                    item.CursorPoint = new Rect(item.CursorPoint.X, item.CursorPoint.Y, item.CursorPoint.Width, item.CursorPoint.Height);
                                }
                            }
                        }
                        else if (e.EventFlag == MouseEventFlag.MouseMove)
                        {
                            // A left-button move while a drag is active updates CursorPos. A move
                            // without the left button only switches the pointer between the resize
                            // shape over the cursor and the arrow.
                            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                            {
                                if (item.isCursorSelectRect)
                                {
                                    if (pan != null) pan.isFixMouseMove = true;
                                    double X = e.Location.X;
                                    double Y = e.Location.Y;

                                    // Clamps the pointer to the horizontal span of the plot, so a
                                    // drag past either edge holds the cursor at that edge.
                                    if (X >= GraphRealArea.Right) X = GraphRealArea.Right;
                                    if (X <= GraphRealArea.Left) X = GraphRealArea.Left;

                                    // Auto snaps the cursor to a recorded entry time. Manual maps
                                    // the pointer position to a continuous time.
                                    switch (item.CursorMoveType)
                                    {
                                        case BD_CursorMoveTypes.Auto:
                                            //커서 이격 검색
                                            if (item.RecentDatas != null && item.RecentDatas.Count != 0)
                                            {


                                                // Walks the entries in index order and takes the
                                                // first one whose tick rectangle, stored by
                                                // CorePointBar in each entry's PointBar_CursorPos,
                                                // has a left edge within 5 units of the pointer. A
                                                // tick at 200 matches pointers from 195 to 205. If
                                                // nothing matches, CursorPos is left unchanged.
                                                for (int i = 0; i < item.RecentDatas.Keys.Count; i++)
                                                {
                                                    DateTime dtg = item.RecentDatas.Keys[i];
                                                    List<BD_DATA> bgdt = item.RecentDatas.Values[i];
                                                    if ((X - 5) <= bgdt[0].PointBar_CursorPos.X && bgdt[0].PointBar_CursorPos.X <= (X + 5))
                                                    {
                                                        item.CursorPos = dtg;
                                                        break;
                                                    }
                                                }
                                            }

                                            break;
                                        case BD_CursorMoveTypes.Manual:
                                            // Converts the pointer offset inside GraphRealArea
                                            // into a fraction of its width, scaled by LimitRatioW,
                                            // and turns that into a DateTime. If LimitRatioW were
                                            // 1000, a pointer halfway across would give 500.
                                            Double d = (Double)(LimitRatioW * (X - GraphRealArea.X) / GraphRealArea.Width);
                                            item.CursorPos = Trans_SourceToMathXdt((Double)d);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                if (pan != null)
                                {
                                    if (item.CursorPoint.Contains(e.Location)) pan.Cursor = System.Windows.Forms.Cursors.SizeWE;
                                    else pan.Cursor = System.Windows.Forms.Cursors.Arrow;
                                }
                            }
                        }
                        else if (e.EventFlag == MouseEventFlag.MouseUp)
                        {
                            // Ending a drag clears isCursorSelectRect. CursorRefresh and the end
                            // of DrawPointBar set that flag just before they replay a MouseUp,
                            // which is why a replayed MouseUp also reaches the search below.
                            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                            {
                                if (item.isCursorSelectRect)
                                {
                                    if (pan != null) pan.isFixMouseUp = true;
                                    item.isCursorSelectRect = false;


                                    //멀티터치 시, 이벤트가 여러번 호출되는 이슈로 
                                    if (Data.ScreenData != null)
                                    {
                                        // A MaxValue in any of the three snapshot fields means no
                                        // snapshot exists yet. The current start, end and cursor
                                        // are then stored and the search goes ahead.
                                        if ((item.tempStartdt == DateTime.MaxValue || item.tempEnddt == DateTime.MaxValue) || item.tempCursorPos == DateTime.MaxValue)
                                        {
                                            item.tempStartdt = item.Startdt;
                                            item.tempEnddt = item.Enddt;
                                            item.tempCursorPos = item.CursorPos;
                                        }
                                        else
                                        {
                                            // When start, end and cursor all match the last
                                            // snapshot (as judged by Compair.isSameDate), the
                                            // handler returns without searching. For example, a
                                            // second MouseUp right after a search with unchanged
                                            // values is ignored. Any change refreshes the snapshot
                                            // and searches. This check runs only when ScreenData
                                            // is non-null.
                                            if (
                                                Compair.isSameDate(item.tempStartdt, item.Startdt)
                                                && Compair.isSameDate(item.tempEnddt, item.Enddt)
                                                && Compair.isSameDate(item.tempCursorPos, item.CursorPos)
                                                )
                                            {
                                                return;
                                            }
                                            else
                                            {
                                                item.tempStartdt = item.Startdt;
                                                item.tempEnddt = item.Enddt;
                                                item.tempCursorPos = item.CursorPos;
                                            }
                                        }
                                    }

                                    // Raises a point-or-range search whose request is built from
                                    // the screen data, the item's total keys, its mapping key, the
                                    // cursor time and the start/end range.
                                    FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.PointorRange, PointBarDataTrans(SearchBdDataTypes.PointData, Data.ScreenData, item.TotalDatasKeys(), item.MappingKey, item.CursorPos, item.Startdt, item.Enddt), item));
                                }
                            }
                        }
                    };
                    // Applies one command letter to CursorPos, clamps it, rebuilds the cursor
                    // rectangle and replays a left MouseUp so that CursorEvent runs the search.
                    item.CursorRefresh = delegate (String a)
                    {
                        switch (item.KeyDataTypes)
                        {
                            case BD_KeyDataTypes.Recent:
                                // In Recent mode, the pair Startdt == MaxValue and Enddt ==
                                // MinValue makes the command return without any change. History
                                // mode always continues.
                                if (item.Startdt == DateTime.MaxValue && item.Enddt == DateTime.MinValue)
                                    return;
                                break;
                            case BD_KeyDataTypes.History:
                                break;
                        }
                        if (a == "f")
                        {
                            switch (item.CursorMoveType)
                            {
                                case BD_CursorMoveTypes.Auto:
                                    // Auto moves to the entry at index 0. Manual moves to the
                                    // x-axis minimum of ValueData.
                                    if (item.RecentDatas != null && item.RecentDatas.Count != 0) item.CursorPos = item.RecentDatas.Keys[0];
                                    break;
                                case BD_CursorMoveTypes.Manual:
                                    item.CursorPos = ValueData.xdtMin;
                                    break;
                            }
                        }
                        else if (a == "b")
                        {
                            switch (item.CursorMoveType)
                            {
                                case BD_CursorMoveTypes.Auto:
                                    if (item.RecentDatas != null && item.RecentDatas.Count != 0)
                                    {
                                        // Finds the entry equal to the cursor and steps back one
                                        // index, staying at index 0 when already there. When no
                                        // entry equals the cursor, it goes to index 0. With keys
                                        // 10:00, 10:05 and 10:10 and the cursor at 10:05, the
                                        // result is 10:00.
                                        bool issAet = false;
                                        for (int i = 0; i < item.RecentDatas.Keys.Count; i++)
                                        {
                                            if (item.RecentDatas.Keys[i] == item.CursorPos)
                                            {
                                                if (i == 0) item.CursorPos = item.RecentDatas.Keys[0];
                                                else item.CursorPos = item.RecentDatas.Keys[i - 1];
                                                issAet = true;
                                                break;
                                            }
                                        }
                                        if (!issAet) item.CursorPos = item.RecentDatas.Keys[0];
                                    }
                                    break;
                                case BD_CursorMoveTypes.Manual:
                                    // Manual stepping subtracts CursorUnit of the selected unit.
                                    switch (item.CursorMoveUnit)
                                    {
                                        case BD_PointMoveTypes.Sec:
                                            item.CursorPos = item.CursorPos.Subtract(TimeSpan.FromSeconds(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Min:
                                            item.CursorPos = item.CursorPos.Subtract(TimeSpan.FromMinutes(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Hour:
                                            item.CursorPos = item.CursorPos.Subtract(TimeSpan.FromHours(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Day:
                                            item.CursorPos = item.CursorPos.Subtract(TimeSpan.FromDays(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Month:
                                            // Months are fixed 30-day steps: a CursorUnit of 2
                                            // moves back 60 days.
                                            item.CursorPos = item.CursorPos.Subtract(TimeSpan.FromDays(item.CursorUnit * 30));
                                            break;
                                        case BD_PointMoveTypes.Year:
                                            // Years are fixed 365-day steps, with no allowance for
                                            // leap days.
                                            item.CursorPos = item.CursorPos.Subtract(TimeSpan.FromDays(item.CursorUnit * 365));
                                            break;
                                    }
                                    break;
                            }
                        }
                        else if (a == "n")
                        {
                            switch (item.CursorMoveType)
                            {
                                case BD_CursorMoveTypes.Auto:
                                    if (item.RecentDatas != null && item.RecentDatas.Keys.Count != 0)
                                    {
                                        bool issAet = false;
                                        for (int i = 0; i < item.RecentDatas.Keys.Count; i++)
                                        {
                                            if (item.RecentDatas.Keys[i] == item.CursorPos)
                                            {
                                                // The mirror of Before. At the last index the cursor
                                                // stays on the last entry, otherwise it advances one
                                                // index. An unmatched cursor goes to index 0, the
                                                // same fallback that Before uses.
                                                if ((item.RecentDatas.Keys.Count - 1) == i)
                                                {
                                                    issAet = true;
                                                    item.CursorPos = item.RecentDatas.Keys[(item.RecentDatas.Keys.Count - 1)];
                                                }
                                                else
                                                {
                                                    issAet = true;
                                                    item.CursorPos = item.RecentDatas.Keys[i + 1];
                                                }
                                                break;
                                            }
                                        }
                                        if (!issAet) item.CursorPos = item.RecentDatas.Keys[0];
                                    }
                                    break;
                                case BD_CursorMoveTypes.Manual:
                                    switch (item.CursorMoveUnit)
                                    {
                                        case BD_PointMoveTypes.Sec:
                                            item.CursorPos = item.CursorPos.Add(TimeSpan.FromSeconds(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Min:
                                            item.CursorPos = item.CursorPos.Add(TimeSpan.FromMinutes(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Hour:
                                            item.CursorPos = item.CursorPos.Add(TimeSpan.FromHours(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Day:
                                            item.CursorPos = item.CursorPos.Add(TimeSpan.FromDays(item.CursorUnit));
                                            break;
                                        case BD_PointMoveTypes.Month:
                                            item.CursorPos = item.CursorPos.Add(TimeSpan.FromDays(item.CursorUnit * 30));
                                            break;
                                        case BD_PointMoveTypes.Year:
                                            item.CursorPos = item.CursorPos.Add(TimeSpan.FromDays(item.CursorUnit * 365));
                                            break;
                                    }
                                    break;
                            }
                        }
                        else if (a == "l")
                        {
                            switch (item.CursorMoveType)
                            {
                                case BD_CursorMoveTypes.Auto:
                                    // Last moves to the highest index in Auto and to the x-axis
                                    // maximum in Manual.
                                    if (item.RecentDatas != null && item.RecentDatas.Count != 0) item.CursorPos = item.RecentDatas.Keys[(item.RecentDatas.Keys.Count - 1)];
                                    break;
                                case BD_CursorMoveTypes.Manual:
                                    item.CursorPos = ValueData.xdtMax;
                                    break;
                            }
                        }
                        else if (a == "form")
                        {
                            // Opens the date range dialog keyed by the layer's object key. OK
                            // stores the new start and end and sets isDataRecentInit. Cancel
                            // returns before the clamp and the replay, so nothing is searched.
                            FrmBDEditorSelectedDate frm = new FrmBDEditorSelectedDate(item.GraphicLayer.ObjectKey);
                            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                item.isDataRecentInit = true;
                                item.Startdt = frm.StartDateTime;
                                item.Enddt = frm.EndDateTime;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Keeps every command inside [xdtMin, xdtMax]. A Manual Day step of 1 from
                        // xdtMin lands a day early and is pulled back to xdtMin.
                        if (item.CursorPos < ValueData.xdtMin) item.CursorPos = ValueData.xdtMin;
                        if (item.CursorPos > ValueData.xdtMax) item.CursorPos = ValueData.xdtMax;


                        // Replays the search only when CursorEvent exists. In this method both
                        // delegates are assigned together, so the check matters only if
                        // CursorEvent was cleared elsewhere.
                        if (item.CursorEvent != null)
                        {
                            // Setting the flag first makes the replayed MouseUp take the drag-end
                            // branch, so that it clears the flag and fires the search.
                            item.isCursorSelectRect = true;
                            SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);
                            Double X = Trans_MathToSourceX(item.CursorPos);

                            Double YGab = item.CursorWidth;

                            // Rebuilds the hit rectangle at the new cursor time: 2×CursorWidth
                            // wide, centred on the cursor's x, and as tall as the plot. It is
                            // filled with a null brush, so the rectangle is computed here and the
                            // visible bar comes from CorePointBar on the next paint.
                            item.CursorPoint = FillRectangleNoZoom(null, new Rect(new Point(X - YGab, 0), new Point(X + YGab, GraphRealArea.Height)));
                            ClearLimit();

                            // The synthetic event is a left MouseUp at the plot's top-left corner.
                            item.CursorEvent(new MouseInfoChangeArgs
                            {
                                LocationKey = item.GraphicLayer.ObjectKey,
                                Location = GraphRealArea.TopLeft,
                                EventFlag = MouseEventFlag.MouseUp,
                                Button = System.Windows.Forms.MouseButtons.Left
                            }, null);
                        }
                    };
                }

                // Draws everything using the slot rectangles as laid out above, not the ones
                // returned by the first button pass.
                CorePointBar(sourceRect, GraphMargin, rect_First, rect_Before, rect_Next, rect_Last, rect_RangeSetting, item, ValueData, LargeX, SmallX, LeftLargeY, LeftSmallY, RightLargeY, RightSmallY);

                // After drawing, a cursor that PointBar_CursorCheck moved goes through the same
                // replayed MouseUp, so the data shown matches the new cursor position.
                if (isCheckCursor)
                {
                    if (item.CursorEvent != null)
                    {
                        item.isCursorSelectRect = true;
                        item.CursorEvent(new MouseInfoChangeArgs
                        {
                            LocationKey = item.GraphicLayer.ObjectKey,
                            Location = GraphRealArea.TopLeft,
                            EventFlag = MouseEventFlag.MouseUp,
                            Button = System.Windows.Forms.MouseButtons.Left
                        }, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in layout, drawing or delegate setup is reported through Exception
                // together with this method's name and does not reach the caller.
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// CorePointBar
        /// </summary>
        /// <param name="sourceRect">source인자</param>
        /// <param name="GraphMargin">GraphMargin인자</param>
        /// <param name="rect_First">rect_First인자</param>
        /// <param name="rect_Before">rect_Before인자</param>
        /// <param name="rect_Next">rect_Next인자</param>
        /// <param name="rect_Last">rect_Last인자</param>
        /// <param name="rect_RangeSetting">rect_RangeSetting인자</param>
        /// <param name="item">item인자</param>
        /// <param name="ValueData">ValueData인자</param>
        /// <returns>Rect 객체</returns>
        private Rect CorePointBar(Rect sourceRect, Thickness GraphMargin, Rect rect_First, Rect rect_Before, Rect rect_Next, Rect rect_Last, Rect rect_RangeSetting, BD_PointBar item, MathMainData ValueData, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LeftLargeY, GraphXYRulerGDI LeftSmallY, GraphXYRulerGDI RightLargeY, GraphXYRulerGDI RightSmallY)
        {
            // This is the border rectangle of the plot, and its height sets the height of the tick
            // and cursor bars. It stays empty if an exception occurs before the border is drawn.
            Rect ReturnRect = new Rect();

            try
            {
                FillRectangle(new SolidBrush(item.BackColor), sourceRect);

                // The range-setting button is drawn here only in History mode, which matches the
                // mode in which CursorEvent tracks its hover state.
                if (item.KeyDataTypes == BD_KeyDataTypes.History) PointBar_DrawButton(rect_RangeSetting, item.btn_RangeSetting, true);
                SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);

                SetNoLimit();
                FillRectangle(Brushes.White, GraphArea);
                // The white plot fill and the black one-unit border are drawn between SetNoLimit
                // and ResetNoLimit, the same bracket DrawPointBar uses to read GraphArea.
                ReturnRect = DrawRectangle(GraphArea, System.Drawing.Color.Black, 1, BD_LineDashTypes.Solid);
                ResetNoLimit();

                // The x ruler takes its date span and numeric bounds from the MathData member, not
                // from the ValueData parameter, and labels ticks through the item's
                // DateTimeDisplay format.
                RulerTypesGDI ValueX = new RulerTypesGDI(MathData.xdtMin, MathData.xdtMax, "yyyy-MM-dd HH:mm:ss");
                ValueX.MINVALUE = MathData.xMin;
                ValueX.MAXVALUE = MathData.xMax;
                ValueX.RullerDisplayType = RullerDisplayTypes.DateTime;
                if (MathData.XUsedUnit) ValueX.RangeValue = MathData.XUnit;

                double SourceMaxY = ValueData.yMin;
                double SourceMaxYB = ValueData.yMax;

                // The x ruler is drawn with NaN or infinite y bounds swapped for 0 and 100. The
                // original values are saved just above and restored right after the ruler.
                if (ValueData.yMin.isNaNOrInfinity()) ValueData.yMin = 0;
                if (ValueData.yMax.isNaNOrInfinity()) ValueData.yMax = 100;
                DrawXRuler(ValueX, LargeX, SmallX, false, true, true, false, delegate (DateTime Value) { return System_Drawing.DisplayDateTime(Value, item.DateTimeDisplay, false); }, true);
                ValueData.yMin = SourceMaxY;
                ValueData.yMax = SourceMaxYB;

                ClearLimit();
                SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);
                // The left y ruler uses the primary y range and is skipped when the left margin is
                // zero.
                if (GraphMargin.Left != 0)
                {
                    RulerTypesGDI ValueY = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit) ValueY.RangeValue = MathData.YUnit;
                    DrawYRuler(ValueY, LeftLargeY, LeftSmallY, false, true, true, false, null, false);
                }
                ClearLimit();

                // The right axis is drawn by copying y1Min and y1Max into yMin and yMax before
                // SetLimit, so the same mapping code scales to the secondary range. The saved
                // primary values are written back after ClearLimit.
                SourceMaxY = ValueData.yMin;
                SourceMaxYB = ValueData.yMax;
                ValueData.yMin = ValueData.y1Min;
                ValueData.yMax = ValueData.y1Max;
                SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);
                if (GraphMargin.Right != 0)
                {
                    RulerTypesGDI ValueY1 = new RulerTypesGDI(MathData.y1Min, MathData.y1Max);
                    if (MathData.Y1UsedUnit) ValueY1.RangeValue = MathData.Y1Unit;
                    DrawYRuler(ValueY1, RightLargeY, RightSmallY, true, true, true, false, null, false);
                }

                ClearLimit();
                ValueData.yMin = SourceMaxY;
                ValueData.yMax = SourceMaxYB;
                
                // Series lines are drawn only in GDI mode and are clipped to GraphArea, so
                // segments that reach past the plot are cut at its border.
                if (DrawType == BDEditorDrawTypes.GDI)
                {
                    //데이터 라인 그래프
                    int AllInfoCount = 0;
                    int AllInfoCountD = 0;
                    SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);

                    SetNoLimit();
                    SetClip(GraphArea);
                    ResetNoLimit();
                    
                    // Left_Value and Left_DataLineStyles are read by the same index, so each
                    // series needs a style at its position.
                    for (int Ca = 0; Ca < item.Left_Value.Count; Ca++)
                    {
                        List<BD_DATA> items = item.Left_Value[Ca];
                        GraphPenStyle ditems = item.Left_DataLineStyles[Ca];

                        // Skip state is new for each series and is passed by ref into
                        // CheckOnePixcel through this closure, so no thinning state leaks from one
                        // series to the next.
                        int SkipCount = 0;
                        Point SkipCheckpt1 = new Point(double.NaN, double.NaN);
                        Point SkipCheckOrginpt1 = new Point(double.NaN, double.NaN);
                        Func<Point, Point, Point, Point, bool> checkskip =
                        delegate (Point pt1, Point pt2, Point orginpt1, Point orginpt2)
                        {
                            return CheckOnePixcel(ditems, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);
                        };


                        // Draws one segment per pair of neighbouring points, so a series with n
                        // points gives n − 1 segments. Three points give segments 0–1 and 1–2, and
                        // a series with one point draws nothing.
                        for (int i = 0; i < items.Count; i++)
                        {
                            if (items.Count - 1 == i)
                            {
                                break;
                            }
                            BD_DATA bd1 = items[i];
                            BD_DATA bd2 = items[i + 1];

                            DateTime bd1dt = bd1.TimeData.TimeCreate;
                            DateTime bd2dt = bd2.TimeData.TimeCreate;

                            // A segment whose end time lies after the x-axis maximum is not drawn.
                            // Later pairs are still checked.
                            if (bd2dt > MathData.xdtMax)
                            {
                            }
                            else
                            {
                                // Point values are converted to double through
                                // BD_DEFINE.iNumberData using each point's own data type.
                                double bd1v = BD_DEFINE.iNumberData(bd1.DataType, bd1.Value).Value.ToDouble();
                                double bd2v = BD_DEFINE.iNumberData(bd2.DataType, bd2.Value).Value.ToDouble();

                                DrawLineMATH(ditems, bd1dt, bd1v, bd2dt, bd2v, checkskip);
                            }
                        }

                        AllInfoCount += SkipCount;
                        AllInfoCountD += items.Count;
                    }
                    ClearLimit();
                    SourceMaxY = ValueData.yMin;
                    SourceMaxYB = ValueData.yMax;
                    // Same swap as for the right ruler: the right series are scaled against y1Min
                    // and y1Max, and the primary range is restored after ClearLimit.
                    ValueData.yMin = ValueData.y1Min;
                    ValueData.yMax = ValueData.y1Max;
                    SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);

                    for (int Ca = 0; Ca < item.Right_Value.Count; Ca++)
                    {
                        List<BD_DATA> items = item.Right_Value[Ca];
                        GraphPenStyle ditems = item.Right_DataLineStyles[Ca];

                        int SkipCount = 0;
                        Point SkipCheckpt1 = new Point(double.NaN, double.NaN);
                        Point SkipCheckOrginpt1 = new Point(double.NaN, double.NaN);
                        Func<Point, Point, Point, Point, bool> checkskip =
                        delegate (Point pt1, Point pt2, Point orginpt1, Point orginpt2)
                        {
                            return CheckOnePixcel(ditems, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);
                        };

                        for (int i = 0; i < items.Count; i++)
                        {
                            if (items.Count - 1 == i)
                            {
                                break;
                            }
                            BD_DATA bd1 = items[i];
                            BD_DATA bd2 = items[i + 1];

                            DateTime bd1dt = bd1.TimeData.TimeCreate;
                            DateTime bd2dt = bd2.TimeData.TimeCreate;

                            if (bd2dt > MathData.xdtMax)
                            {
                            }
                            else
                            {
                                double bd1v = BD_DEFINE.iNumberData(bd1.DataType, bd1.Value).Value.ToDouble();
                                double bd2v = BD_DEFINE.iNumberData(bd2.DataType, bd2.Value).Value.ToDouble();

                                DrawLineMATH(ditems, bd1dt, bd1v, bd2dt, bd2v, checkskip);
                            }
                        }
                        AllInfoCount += SkipCount;
                        AllInfoCountD += items.Count;
                    }
                    ClearLimit();
                    ValueData.yMin = SourceMaxY;
                    ValueData.yMax = SourceMaxYB;

                    // Clears the plot clip before the ticks and cursor are drawn.
                    ResetClip();
                }
                SetLimit(sourceRect, GraphMargin, ValueData, 1000, 1000);

                BD_KeyDataTypes dts = item.KeyDataTypes;

                switch (dts)
                {
                    case BD_KeyDataTypes.History:
                    case BD_KeyDataTypes.Recent:
                        if (DrawType == BDEditorDrawTypes.GDI)
                        {
                            // For every entry, computes a bar 2×CursorWidth wide at the entry's x
                            // and as tall as the plot border. The bar is stored on every data item
                            // of that entry, which is what the Auto drag in CursorEvent matches
                            // against.
                            if (item.RecentDatas != null && item.RecentDatas.Keys.Count != 0)
                            {
                                double YGab = item.CursorWidth;
                                double ValueY = ValueData.yMin.isNaNOrInfinity(ValueData.y1Min);
                                for (int i = 0; i < item.RecentDatas.Keys.Count; i++)
                                {
                                    double X = Trans_MathToSourceX(item.RecentDatas.Keys[i]);

                                    List<BD_DATA> ac = item.RecentDatas.Values[i];

                                    // The tick rectangle gets the editor offset but no zoom. It is
                                    // built in the same coordinate form that the drag code
                                    // compares pointer positions with.
                                    Rect rectTick = AddPointAndNoZoomSize(new Rect(new Point(X - YGab, 0), new Point(X + YGab, ReturnRect.Height)));

                                    for (int j = 0; j < ac.Count; j++) ac[j].PointBar_CursorPos = rectTick;

                                    // Dots are drawn only when there are at most 1000 entries.
                                    // Above that the tick rectangles are still stored, so Auto
                                    // snapping keeps working.
                                    if (item.RecentDatas.Keys.Count <= 1000)
                                    {
                                        FillEllipseDirect(Brushes.DimGray, rectTick.X + rectTick.Width * 0.5, rectTick.Top, 4);
                                    }
                                }
                            }
                        }
                        break;
                }

                //커서 체크
                bool isCursorDraw = true;
                // An Auto cursor needs at least two entries. With zero or one entry it is not
                // drawn, but a null RecentDatas still allows it.
                switch (item.CursorMoveType)
                {
                    case BD_CursorMoveTypes.Auto:
                        if (item.RecentDatas != null && item.RecentDatas.Count <= 1) isCursorDraw = false;
                        break;
                    case BD_CursorMoveTypes.Manual:
                        break;
                }
                if (isCursorDraw)
                {
                    // DateTime.MinValue serves as "no cursor": PointBar_CursorCheck sets it when
                    // Auto has no entries, and then no bar is drawn.
                    if (item.CursorPos != DateTime.MinValue)
                    {

                        Double X = Trans_MathToSourceX(item.CursorPos);

                        Double YGab = item.CursorWidth;

                        // Fills the visible cursor bar and stores its rectangle in CursorPoint.
                        // CursorEvent hit-tests that rectangle to start a drag and to show the
                        // resize pointer.
                        item.CursorPoint = FillRectangleNoZoom(new SolidBrush(item.CursorColor), new Rect(new Point(X - YGab, 0), new Point(X + YGab, ReturnRect.Height)));
                    }
                }
                
                ClearLimit();

                // The pair xdtMin == MaxValue and xdtMax == MinValue disables all four navigation
                // buttons. The range-setting button is disabled only in Recent mode, so History
                // can still open the date dialog.
                if (MathData.xdtMin == DateTime.MaxValue && MathData.xdtMax == DateTime.MinValue)
                {
                    item.btn_First.isEnable = false;
                    item.btn_Last.isEnable = false;
                    item.btn_Before.isEnable = false;
                    item.btn_Next.isEnable = false;
                    if (item.KeyDataTypes == BD_KeyDataTypes.Recent) item.btn_RangeSetting.isEnable = false;
                }
                else
                {
                    // One or zero entries leaves nothing to step through, so only range setting
                    // stays enabled.
                    if (item.RecentDatas != null && item.RecentDatas.Count <= 1)
                    {
                        item.btn_First.isEnable = false;
                        item.btn_Last.isEnable = false;
                        item.btn_Before.isEnable = false;
                        item.btn_Next.isEnable = false;
                        item.btn_RangeSetting.isEnable = true;
                    }
                    else
                    {
                        // The ends used for comparison are the first and last entries when there
                        // are at least two, and the x-axis bounds when RecentDatas is null.
                        DateTime cTime1 = MathData.xdtMin;
                        DateTime cTime2 = MathData.xdtMax;
                        if (item.RecentDatas != null && item.RecentDatas.Count >= 2)
                        {
                            cTime1 = item.RecentDatas.Keys[0];
                            cTime2 = item.RecentDatas.Keys[item.RecentDatas.Keys.Count - 1];
                        }

                        // A cursor at the first end disables First and Before, and a cursor at the
                        // last end disables Last and Next. With entries 10:00 to 10:10 and the
                        // cursor at 10:00, only Next, Last and range setting are enabled.
                        if (Compair.isSameDate(cTime1, item.CursorPos))
                        {
                            item.btn_First.isEnable = false;
                            item.btn_Last.isEnable = true;
                            item.btn_Before.isEnable = false;
                            item.btn_Next.isEnable = true;
                            item.btn_RangeSetting.isEnable = true;
                        }
                        else if (Compair.isSameDate(cTime2, item.CursorPos))
                        {
                            item.btn_First.isEnable = true;
                            item.btn_Last.isEnable = false;
                            item.btn_Before.isEnable = true;
                            item.btn_Next.isEnable = false;
                            item.btn_RangeSetting.isEnable = true;
                        }
                        else
                        {
                            item.btn_First.isEnable = true;
                            item.btn_Last.isEnable = true;
                            item.btn_Before.isEnable = true;
                            item.btn_Next.isEnable = true;
                            item.btn_RangeSetting.isEnable = true;
                        }
                    }
                }


                // Final visible draw of the navigation buttons, using the enable flags just set.
                Rect rect_FirstR = PointBar_DrawButton(rect_First, item.btn_First, true);
                Rect rect_BeforeR = PointBar_DrawButton(rect_Before, item.btn_Before, true);
                Rect rect_NextR = PointBar_DrawButton(rect_Next, item.btn_Next, true);
                Rect rect_LastR = PointBar_DrawButton(rect_Last, item.btn_Last, true);

                // In WPF mode the label always shows the current time, and CursorPos is
                // overwritten with DateTime.Now on every draw.
                if (DrawType == BDEditorDrawTypes.WPF)
                {
                    isCursorDraw = true;
                    item.CursorPos = DateTime.Now;
                }

                if (isCursorDraw)
                {
                    if (item.CursorPos != DateTime.MinValue) PointBar_CoreDrawCursor(sourceRect, GraphMargin, item);
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            // Returns the plot border rectangle, or an empty rectangle if drawing failed before it
            // was made.
            return ReturnRect;
        }
        /// <summary>
        /// PointBar_CoreDrawCursor
        /// </summary>
        /// <param name="sourceRect">source인자</param>
        /// <param name="GraphMargin">GraphMargin인자</param>
        /// <param name="item">item인자</param>
        private void PointBar_CoreDrawCursor(Rect sourceRect, Thickness GraphMargin, BD_PointBar item)
        {
            // Prints the cursor time in the top margin, in the band between the left and right
            // margins. The text is a localized label from iasm.Module.GetAppResource followed by
            // the time formatted with the item's DateTimeDisplay setting, in the item's CursorChar
            // style.
            System_Drawing.BD_DrawTextDraw(this, new Rect(sourceRect.X + GraphMargin.Left, sourceRect.Y, sourceRect.Width - (GraphMargin.Left + GraphMargin.Right), GraphMargin.Top),
                new BD_DrawText()
                {
                    GraphicLayer = new BD_GraphicsLayer()
                    {
                        Char = new BD_CharSetting()
                        {
                            Data = new BD_CharData() {
                                DataType = BD_CharDataType.StaticData,
                                StaticText = iasm.Module.GetAppResource("sydetro.Base.CurveEditor", "커서 위치", "StaticText1", "커서 위치", "0") + " : " + System_Drawing.DisplayDateTime(item.CursorPos, item.DateTimeDisplay, false)
                            },
                            Display = item.CursorChar
                        }
                    }
                }, new BDEditorData());
        }

        /// <summary>
        /// PointBar_CursorCheck
        /// </summary>
        /// <param name="MathData">MathData인자</param>
        /// <param name="item">item인자</param>
        /// <returns>Bool 값</returns>
        private bool PointBar_CursorCheck(MathMainData MathData, BD_PointBar item)
        {
            // ReturnVal and isChanged always carry the same value. The result is true only when
            // the cursor had to be moved.
            bool ReturnVal = false;
            bool isChanged = false;

            // A cursor inside [xdtMin, xdtMax], both ends included, is left as it is.
            if (MathData.xdtMin <= item.CursorPos && item.CursorPos <= MathData.xdtMax)
            {
            }
            else
            {
                isChanged = true;
                ReturnVal = true;
            }
            if (isChanged)
            {
                switch (item.CursorMoveType)
                {
                    case BD_CursorMoveTypes.Auto:
                        // Auto resets to the entry at index 0, or to MinValue (no cursor) when
                        // there are no entries.
                        if (item.RecentDatas != null && item.RecentDatas.Keys.Count != 0) item.CursorPos = item.RecentDatas.Keys[0];
                        else item.CursorPos = DateTime.MinValue;

                        break;
                    case BD_CursorMoveTypes.Manual:
                        // Manual resets to the midpoint of the x range: xdtMin 10:00 and xdtMax
                        // 12:00 give 11:00. A zero or negative span, as with the MaxValue/MinValue
                        // pair, uses xdtMin.
                        long DT = MathData.xdtMax.Ticks - MathData.xdtMin.Ticks;
                        if (DT <= 0)
                        {
                            item.CursorPos = MathData.xdtMin;
                        }
                        else
                        {
                            item.CursorPos = new DateTime(MathData.xdtMin.Ticks + (DT / 2));
                        }
                        break;
                }
            }
            // DrawPointBar uses a true result to replay a MouseUp after drawing, which runs the
            // data search at the corrected position.
            return ReturnVal;
        }
    }
}
