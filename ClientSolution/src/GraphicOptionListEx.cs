/*
 * Draws an option-list element either as an unfolded list with one row per static entry, or as a
 * dropdown that shows only the first entry inside an outlined top row. Load binds data and
 * project, builds the address list and calls RefreshItem. Rendering measures one text row from the
 * character settings and paints the first background fill through SETBACK. It then draws the
 * yellow outlines and entries for the display type. Only static data gets text; dynamic and sheet
 * data show just the outlines. OnRenderDrawingPreview repeats the drawing for a parent canvas
 * without the text blink check.
 */
#pragma warning disable CS1591

namespace ClientSolution
{
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.Docking;

    using sydetro;
    using LibrarySolution;

    using MahApps.Metro.Controls;

    using System.Security.Cryptography;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;

    public class GraphicOptionListEx : GraphicDrawingPannelLibrary.ShapeEx
    {
        ProjectData PData = null;

        /// <summary>
        /// Model read on every render; also stored in the base ObjectData so base-class code uses
        /// the same object.
        /// </summary>
        public LibrarySolution.GraphicOptionList DrawData = null;

        public void Load(GraphicOptionList _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;
            // Addresses are computed here and in RefreshAddress only; RefreshItem leaves them
            // unchanged.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }

        /// <summary>
        /// 도면의 주소만 새로고침 ( 전체 리프레시는 주소변경이 되지 않음 )
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// DrawItem 새로고침.
        /// </summary>
        public override void RefreshItem()
        {
            // With no data bound, only the base refresh runs.
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // Simulation updates need no extra work here, so the callback is empty.
                SimulationRefreshAction = (e) =>
                {
                };
                // This call is made only in normal mode.
                if (isSimulation == SimulationModes.Normal)
                    IsFillIsNotSelected(false);

                InvalidateVisual();
            }//if (DrawData != null)
            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            // Called with isOnlyDrawing false, so drawing starts at the element's own origin.
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {

            // Drawing into the element moves the rect to (0,0); with isOnlyDrawing the caller's
            // rect and offset are kept.
            Rect renderRect = default(Rect);
            if (!isOnlyDrawing) renderRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else renderRect = ShapeExRenderSize;

            var PData = this.PData;
            var ProjectPath = ProjectDataFuncEx.GetProjectPath(PData);

            // Only the first background fill is used, and a null entry skips the background.
            FillSetting back = DrawData.GraphicLayer.Background[0];

            if (back != null) SETBACK(back, gr, PData, renderRect, BlinkCnt);

            // Row height is the measured height of a one-letter sample in the configured font; it
            // is written back so the data's RowHeight matches what is drawn.
            var rowHeight = DrawTextFunc.CrateTextHeight("T", DrawData.CharDisplay);
            DrawData.RowHeight = (float)rowHeight;

            switch (DrawData.DisplayType)
            {
                case OptionListDisplayTypes.Unfold://펼침메뉴
                    // Unfolded mode: a solid 2-pixel yellow outline around the whole element.
                    var pen = new Pen(Brushes.Yellow, 2);

                    gr.DrawRectangle(Brushes.Transparent, pen, renderRect);

                    switch (DrawData.DisplayDataType)
                    {
                        case OptionListDataTypes.Static:
                            // Entries are drawn only while the text blink check passes.
                            if (BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay))
                            {
                                int index = 0;

                                foreach (var item in DrawData.StaticDataList)
                                {
                                    // Rows stack from the top, and the loop stops at the first row
                                    // whose bottom reaches the element's bottom. Height 100 with
                                    // rows of 20 shows at most four entries, because the fifth row
                                    // would end exactly at 100.
                                    var point1 = new Rect(renderRect.X, renderRect.Y + (rowHeight * index), renderRect.Width, rowHeight);
                                    index++;

                                    if (point1.Bottom >= renderRect.Bottom)
                                    {
                                        break;
                                    }
                                    DrawTextFunc.DrawTextTable(PData, item.DisplayData, gr, point1, DrawData.CharDisplay, null);
                                }
                            }

                            break;
                        // Dynamic and sheet data draw nothing beyond the outline.
                        case OptionListDataTypes.Dynamic:
                            break;
                        case OptionListDataTypes.Sheet:
                            break;
                    }

                    break;
                case OptionListDisplayTypes.Dropdown://드롭다운메뉴
                    // Dropdown mode: a dotted outline around the whole element plus a solid
                    // outline around the first row.
                    var pen2 = new Pen(Brushes.Yellow, 2);
                    pen2.DashStyle = DashStyles.Dot;
                    gr.DrawRectangle(Brushes.Transparent, pen2, renderRect);

                    var pen3 = new Pen(Brushes.Yellow, 2);

                    gr.DrawRectangle(Brushes.Transparent, pen3, new Rect(renderRect.X, renderRect.Y, renderRect.Width, rowHeight));

                    switch (DrawData.DisplayDataType)
                    {
                        case OptionListDataTypes.Static:
                            if (BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay))
                            {
                                int index = 0;
                                // The break after the first item shows only the first entry; an
                                // empty list draws no text.
                                foreach (var item in DrawData.StaticDataList)
                                {
                                    var point1 = new Rect(renderRect.X, renderRect.Y + (rowHeight * index), renderRect.Width, rowHeight);
                                    index++;
                                    DrawTextFunc.DrawTextTable(PData, item.DisplayData, gr, point1, DrawData.CharDisplay, null);
                                    break;
                                }
                            }

                            break;
                        case OptionListDataTypes.Dynamic:
                            break;
                        case OptionListDataTypes.Sheet:
                            break;
                    }

                    break;
            }

            // Passes the received ShapeExRenderSize to the base, not renderRect.
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }

        /// <summary>
        /// Rebinds this instance to the given data and project, then draws the same outlines and
        /// entries; the shadow goes on the parent canvas.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicOptionList _DrawData,
            ProjectData _PData,
            DrawingContext gr,
            Rect ShapeExRenderSize,
            bool isOnlyDrawing = false)
        {

            ObjectData = DrawData = _DrawData;
            PData = _PData;


            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect renderRect = default(Rect);
            if (!isOnlyDrawing) renderRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else renderRect = ShapeExRenderSize;

            var PData_temp = PData;

            var ProjectPath = ProjectDataFuncEx.GetProjectPath(PData_temp);

            FillSetting back = DrawData.GraphicLayer.Background[0];

            if (back != null) SETBACK(back, gr, PData_temp, renderRect, BlinkCnt);

            // Measured with a different sample string than OnRenderDrawing, and not written to
            // DrawData.RowHeight.
            var rowHeight = DrawTextFunc.CrateTextHeight("Test", DrawData.CharDisplay);

            switch (DrawData.DisplayType)
            {
                case OptionListDisplayTypes.Unfold://펼침메뉴
                    var pen = new Pen(Brushes.Yellow, 2);

                    gr.DrawRectangle(Brushes.Transparent, pen, renderRect);

                    switch (DrawData.DisplayDataType)
                    {
                        case OptionListDataTypes.Static:
                            // No blink check in the preview, so entries appear in every blink
                            // phase; rows still stop at the element's bottom.
                            int index = 0;

                            foreach (var item in DrawData.StaticDataList)
                            {
                                var point1 = new Rect(renderRect.X, renderRect.Y + (rowHeight * index), renderRect.Width, rowHeight);
                                index++;

                                if (point1.Bottom >= renderRect.Bottom)
                                {
                                    break;
                                }
                                DrawTextFunc.DrawTextTable(PData_temp, item.DisplayData, gr, point1, DrawData.CharDisplay, null);
                            }

                            break;
                        case OptionListDataTypes.Dynamic:
                            break;
                        case OptionListDataTypes.Sheet:
                            break;
                    }

                    break;
                case OptionListDisplayTypes.Dropdown://드롭다운메뉴
                    var pen2 = new Pen(Brushes.Yellow, 2);
                    pen2.DashStyle = DashStyles.Dot;
                    gr.DrawRectangle(Brushes.Transparent, pen2, renderRect);

                    var pen3 = new Pen(Brushes.Yellow, 2);

                    gr.DrawRectangle(Brushes.Transparent, pen3, new Rect(renderRect.X, renderRect.Y, renderRect.Width, rowHeight));

                    switch (DrawData.DisplayDataType)
                    {
                        case OptionListDataTypes.Static:
                            int index = 0;
                            // Only the first entry is drawn, as in OnRenderDrawing, but without
                            // the blink check.
                            foreach (var item in DrawData.StaticDataList)
                            {
                                var point1 = new Rect(renderRect.X, renderRect.Y + (rowHeight * index), renderRect.Width, rowHeight);
                                index++;
                                DrawTextFunc.DrawTextTable(PData_temp, item.DisplayData, gr, point1, DrawData.CharDisplay, null);
                                break;
                            }
                            break;
                        case OptionListDataTypes.Dynamic:
                            break;
                        case OptionListDataTypes.Sheet:
                            break;
                    }

                    break;
            }

            // As in OnRenderDrawing, the base receives the original ShapeExRenderSize.
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }

    }
}
