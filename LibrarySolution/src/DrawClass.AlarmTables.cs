/*
 * Draws three kinds of widget onto a WPF DrawingContext: an alarm-explorer table, a log-alarm
 * table, and the tick marks of an elliptical or half-elliptical ruler. Both table methods follow
 * the same path: work out column widths, build a row-major list of cell rectangles, fill the
 * header and body cells with the font's back color and sample text, then draw the grid lines
 * inside a pushed guideline set. The caller owns isFirstSize and ColumnRate and must keep them
 * between calls. The first sized call stores one width ratio per column, and later calls rescale
 * from those ratios. The ruler method turns pairs of points around a center into line segments,
 * draws them as one GeometryGroup and returns that group.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Pen = System.Windows.Media.Pen;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace LibrarySolution
{
    public static partial class DrawClass
    {
        /// <summary>
        /// Renders an alarm-explorer table as a header row plus RowNumber body rows filled with
        /// placeholder group labels. Outside preview mode it writes the computed column widths and
        /// row height back into DrawData.Table. Grid lines are drawn on every call, while cell
        /// fills and text appear only when the blink check allows.
        /// </summary>
        public static void DrawTable_AlarmExplorer(GraphicAlarmExplorer DrawData, ProjectData Pdata, Rect ShapeExRenderSize, DrawingContext gr, int BlinkCnt, SimulationModes isSimulation, object[] Data, ref bool isFirstSize, ref List<double> ColumnRate, bool isPreviewMode = false)
        {
            // One extra row is reserved for the header, so RowNumber 4 yields 5 rows, each a fifth
            // of the render height.
            int nRow = DrawData.Table.RowNumber + 1;
            bool isDraw = false;

            // BlinkCnt -1 means blinking is off and the cells always draw; otherwise
            // BlinkFunc.BlinkCheck decides for this tick, and the grid lines further down ignore
            // the result.
            if (BlinkCnt != -1)
            {
                if (BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay))
                {
                    isDraw = true;
                }
            }
            else
            {
                isDraw = true;
            }

            // Columnwidth (small w) is the total width available to the table; ColumnWidth
            // (capital W) is the per-column list built below.
            double Columnwidth = 0; //열 너비

            Columnwidth = ShapeExRenderSize.Width;

            // Working copy of the stored widths; the table's own list is replaced only after
            // scaling.
            HwCommList<double> ColumnWidth = new HwCommList<double>(null);
            double RowHeight = 0;

            foreach (var item in DrawData.Table.ColumnWidth)
                ColumnWidth.Add(item);

            if (isPreviewMode == false)
            {
                // On the first sized call, each column's ratio is stored as total width divided by
                // column width. Example: total 400 and a column of 100 gives ratio 4, so a later
                // total of 600 makes that column 600 / 4 = 150 and keeps the column proportions
                // across resizes.
                if (isFirstSize)
                {
                    isFirstSize = false;

                    if (ColumnRate.Count != 0)
                        ColumnRate.Clear();

                    foreach (var item in ColumnWidth)
                        ColumnRate.Add(Columnwidth / item);
                }

                // ColumnRate must hold at least as many entries as ColumnWidth, because it is
                // indexed by the same position.
                for (int i = 0; i < ColumnWidth.Count; i++)
                    ColumnWidth[i] = Columnwidth / ColumnRate[i];

                // Writing back means the table model carries widths in render units after every
                // non-preview draw.
                DrawData.Table.ColumnWidth = ColumnWidth;

                RowHeight = DrawData.Table.RowHeight = (ShapeExRenderSize.Height / nRow); //행 높이

            }
            else
            {
                // Preview ignores stored widths and ratios and splits the width evenly, e.g. 300
                // over 3 columns gives 100 each. Nothing is written back to the table here.
                for (int i = 0; i < ColumnWidth.Count; i++)
                    ColumnWidth[i] = Columnwidth / ColumnWidth.Count;

                RowHeight = ShapeExRenderSize.Height / nRow;
            }

            // Only a negative height aborts here; a zero height still runs through the drawing
            // with empty cells.
            if (RowHeight < 0)
                return;

            // Cells are stored row by row, so a cell's index is row * ColumnNumber + column and
            // the first ColumnNumber entries form the header row. ColumnWidth needs at least
            // ColumnNumber entries.
            List<Rect> Cell = new List<Rect>();

            for (int i = 0; i < nRow; i++)
            {
                double RowStartY = 0;

                RowStartY += i * RowHeight;

                for (int j = 0; j < DrawData.Table.ColumnNumber; j++)
                {
                    double ColumnStartX = 0;

                    // A column's X offset is the sum of all earlier widths: widths 50, 80, 70 put
                    // column 2 at X + 130.
                    for (int k = 0; k < j; k++) ColumnStartX += ColumnWidth[k];

                    Cell.Add(new Rect(ShapeExRenderSize.X + ColumnStartX, ShapeExRenderSize.Y + RowStartY, ColumnWidth[j], RowHeight));
                }
            }

            #region 컬럼 헤더
            List<Rect> ColumnHeader = new List<Rect>();

            for (int i = 0; i < DrawData.Table.ColumnNumber; i++)
                ColumnHeader.Add(Cell[i]);

            Brush ColumnHeaderBrush = null;

            // The header fill comes from whichever font is active. If that font object is null or
            // the type matches neither case, the brush stays null and DrawRectangle then paints no
            // fill.
            switch (DrawData.CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    if (DrawData.CharDisplay.VectorFont != null)
                        ColumnHeaderBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();

                    break;
                case FontTypes.Bitmap:
                    if (DrawData.CharDisplay.BitmapFont != null)
                        ColumnHeaderBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();

                    break;
            }

            if (ColumnHeaderBrush != null)
            {
                // Freezing makes the brush immutable, so WPF need not track changes on it while
                // rendering.
                if (ColumnHeaderBrush.CanFreeze)
                    ColumnHeaderBrush.Freeze();
            }

            if (isDraw)
            {
                for (int i = 0; i < ColumnHeader.Count; i++)
                {
                    Rect rect = ColumnHeader[i];

                    gr.DrawRectangle(ColumnHeaderBrush, null, rect);

                    string Text = "";

                    // ColumnHeaderText needs an entry per column; LangsTable headers are looked up
                    // by resource keys, all other header types use the static text.
                    if (DrawData.Table.HeaderType == TableHeaderTitleTypes.LangsTable)
                    {
                        Text = LanguageFunc.FindResourceData(Pdata, DrawData.Table.ColumnHeaderText[i].ResourceTableKey, DrawData.Table.ColumnHeaderText[i].ResourceTableIndexKey);
                    }
                    else
                    {
                        Text = DrawData.Table.ColumnHeaderText[i].StaticText;
                    }

                    DrawTextFunc.DrawTextTable(Pdata, Text, gr, rect, DrawData.CharDisplay, null);
                }
            }

            #endregion

            #region 셀 S/W,   A/W, 날짜

            List<Rect> MessageCell = new List<Rect>();


            // Body cells are every cell after the first ColumnNumber, i.e. all rows below the
            // header.
            for (int i = DrawData.Table.ColumnNumber; i < Cell.Count; i++)
                MessageCell.Add(Cell[i]);

            // The new empty brush is kept only if FontType matches neither case below.
            SolidColorBrush MessageCellBrush = new SolidColorBrush();

            switch (DrawData.CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    MessageCellBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();
                    break;
                case FontTypes.Bitmap:
                    MessageCellBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();
                    break;
            }

            if (MessageCellBrush.CanFreeze)
                MessageCellBrush.Freeze();

            // Body cells show sample text numbered across rows: with 3 columns the first cell of
            // the second body row reads "Group4".
            string Text1 = "Group";

            if (isDraw)
            {
                for (int i = 0; i < MessageCell.Count; i++)
                {
                    Rect rect = MessageCell[i];

                    gr.DrawRectangle(MessageCellBrush, null, rect);

                    DrawTextFunc.DrawTextTable(Pdata, Text1 + (i + 1).ToString(), gr, rect, DrawData.CharDisplay, null);
                }
            }

            #endregion




            // Square caps extend each line by half its thickness past its end points, so
            // horizontal and vertical lines meet without gaps at the corners.
            Pen LinePen = new Pen(DrawData.Table.TableLineColor.ToSolidColorBrush(), DrawData.Table.TableLineThickness);
            LinePen.StartLineCap = PenLineCap.Square;
            LinePen.EndLineCap = PenLineCap.Square;
            if (LinePen.CanFreeze) LinePen.Freeze();

            // Horizontal lines span the summed column widths and vertical lines span all rows,
            // header included.
            double ColumnWidths = ColumnWidth.Sum();
            double RowHeights = nRow * RowHeight;

            // Lines added while the guideline set is pushed snap to device pixels; each line
            // contributes guidelines offset by half the pen thickness.
            GuidelineSet ShapeDrawingGuideLine = new GuidelineSet();
            gr.PushGuidelineSet(ShapeDrawingGuideLine);

            // nRow + 1 horizontal lines cover the top edge, every row boundary and the bottom
            // edge, e.g. 6 lines for 5 rows.
            for (int i = 0; i < nRow + 1; i++)
            {

                double RowStartY = 0;

                RowStartY += i * RowHeight;

                Point s = new Point(ShapeExRenderSize.X, ShapeExRenderSize.Y + RowStartY);
                Point e = new Point(ShapeExRenderSize.X + ColumnWidths, ShapeExRenderSize.Y + RowStartY);

                ShapeDrawingGuideLine.GuidelinesX.Add(s.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesX.Add(e.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);

                gr.DrawLine(LinePen, s, e);
            }

            // ColumnNumber + 1 vertical lines, each at the running sum of the widths to its left.
            for (int i = 0; i < DrawData.Table.ColumnNumber + 1; i++)
            {
                double ColumnStartX = 0;

                for (int j = 0; j < i; j++) ColumnStartX += ColumnWidth[j];

                Point s = new Point(ShapeExRenderSize.X + ColumnStartX, ShapeExRenderSize.Y);
                Point e = new Point(ShapeExRenderSize.X + ColumnStartX, ShapeExRenderSize.Y + RowHeights);

                ShapeDrawingGuideLine.GuidelinesX.Add(s.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesX.Add(e.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);

                gr.DrawLine(LinePen, s, e);
            }
            // Pops the guideline set pushed above; the push and the pop must stay paired.
            gr.Pop();
        }

        /// <summary>
        /// Renders a log-alarm table with an optional header row and sample date-time text in the
        /// body. Column widths come from one of three sources: an auto-width layout when the target
        /// machine's reference setting enables it, the stored ratios otherwise, or an even split in
        /// preview. Preview draws only the grid.
        /// </summary>
        public static void DrawTable_LogAlarm(bool IsLoaded,GraphicLogAlarm DrawData, ProjectData Pdata, Rect ShapeExRenderSize, DrawingContext gr, int BlinkCnt, SimulationModes isSimulation, object[] Data, ref bool isFirstSize, ref List<double> ColumnRate, bool isPreviewMode = false)
        {
            int nRow;

            // Without a header every row is a body row, so RowNumber alone sets the row count.
            if (DrawData.Table.IsUseHeader)
            {
                nRow = DrawData.Table.RowNumber + 1;
            }
            else
                nRow = DrawData.Table.RowNumber;

            bool isDraw = false;

            if (BlinkCnt != -1)
            {
                if (BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay))
                {
                    isDraw = true;
                }
            }
            else
            {
                isDraw = true;
            }

            double Columnwidth = ShapeExRenderSize.Width;

            HwCommList<double> ColumnWidth = new HwCommList<double>(null);
            double RowHeight = 0;

            foreach (var item in DrawData.Table.ColumnWidth)
                ColumnWidth.Add(item);

            if (isPreviewMode == false)
            {
                if (isFirstSize)
                {
                    isFirstSize = false;

                    if (ColumnRate.Count != 0)
                        ColumnRate.Clear();

                    foreach (var item in ColumnWidth)
                        ColumnRate.Add(Columnwidth / item);
                }

                // When the target machine's reference setting enables automatic drawing, widths
                // come from the auto-layout path and ColumnRate is not used for scaling.
                if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLogAlarm), ReferenceFileFunc.GRAPHICLOGALARM_AUTODRAWING))
                {
                    // 그래픽 객체의 처음 Load 시 and Actual Size -> LogAlarm 폭에 맞게 사이즈 조정
                    if (IsLoaded)
                    {
                        // On load, LogAlarmFunc.AutoWidth updates DrawData.Table.ColumnWidth, so
                        // the working copy is rebuilt from the table right after.
                        LogAlarmFunc.AutoWidth(Pdata, DrawData, true);


                        if (ColumnWidth.Count != 0)
                            ColumnWidth.Clear();

                        foreach (var item in DrawData.Table.ColumnWidth)
                            ColumnWidth.Add(item);
                    }

                    // 표시 영역의 전체 길이
                    double tableWidth = ColumnWidth.Sum();

                    // 표시 영역이 전체 길이보다 작으면 폭 조정 생략
                    if (!(Columnwidth < tableWidth))
                    {
                        // 표시 영역의 한계 계산 - 3,4 번째 이벤트는 Event, Critical 로 무조건 고정
                        double deductWidth = Columnwidth - (ColumnWidth[0] + ColumnWidth[3] + ColumnWidth[4]);

                        // Extra room is Columnwidth minus the first five columns. Example: width
                        // 1000 and widths 100, 200, 150, 80, 90 give 730 - 350 = 380. With
                        // UseGroup, columns 1 and 2 each gain 190; without it, column 1 gains all
                        // 380. This needs at least five columns.
                        double modifyWidth = deductWidth - (ColumnWidth[1] + ColumnWidth[2]);

                        // Only indexes 1 and 2 can grow. The adjusted widths are written back, so
                        // the next call at the same width gets modifyWidth 0. A narrower area
                        // fails the check above, so with non-negative widths this step only
                        // widens.
                        for (int i = 0; i < ColumnWidth.Count; i++)
                        {
                            if (i == 0 || i == 3 || i == 4)
                                continue;

                            if (i == 2)
                            {
                                if (DrawData.Table.UseGroup)
                                    ColumnWidth[i] += (modifyWidth / 2);
                            }

                            if (i == 1)
                            {
                                if (DrawData.Table.UseGroup)
                                    ColumnWidth[i] += (modifyWidth / 2);
                                else
                                    ColumnWidth[i] += modifyWidth;
                            }
                        }
                    }
                }
                else
                {
                    // Ratio scaling as in the alarm explorer: each column is the total width
                    // divided by its stored ratio.
                    for (int i = 0; i < ColumnWidth.Count; i++)
                        ColumnWidth[i] = Columnwidth / ColumnRate[i];
                }

                DrawData.Table.ColumnWidth = ColumnWidth;

                // Row height is written back to the table, matching the column widths just stored.
                RowHeight = DrawData.Table.RowHeight = (ShapeExRenderSize.Height / nRow); //행 높이

            }
            else
            {
                // Preview splits the width evenly and leaves the table model and ratios untouched.
                for (int i = 0; i < ColumnWidth.Count; i++)
                    ColumnWidth[i] = Columnwidth / ColumnWidth.Count;

                RowHeight = ShapeExRenderSize.Height / nRow;
            }

            // Unlike the alarm explorer, a zero height also aborts, so nothing is drawn for a
            // collapsed area.
            if (RowHeight <= 0)
                return;

            List<Rect> Cell = new List<Rect>();

            for (int i = 0; i < nRow; i++)
            {
                double RowStartY = 0;

                RowStartY += i * RowHeight;

                for (int j = 0; j < DrawData.Table.ColumnNumber; j++)
                {
                    double ColumnStartX = 0;

                    for (int k = 0; k < j; k++) ColumnStartX += ColumnWidth[k];

                    Cell.Add(new Rect(ShapeExRenderSize.X + ColumnStartX, ShapeExRenderSize.Y + RowStartY, ColumnWidth[j], RowHeight));
                }
            }
            //프리뷰 화면에 출력 안되게
            if (isPreviewMode == false)
            {
                #region 컬럼 헤더
                // The header row is the first ColumnNumber cells and is drawn only when
                // IsUseHeader is set.
                if (DrawData.Table.IsUseHeader)
                {
                    List<Rect> ColumnHeader = new List<Rect>();

                    for (int i = 0; i < DrawData.Table.ColumnNumber; i++)
                        ColumnHeader.Add(Cell[i]);

                    Brush ColumnHeaderBrush = null;

                    switch (DrawData.CharDisplay.FontType)
                    {
                        case FontTypes.Vector:
                            ColumnHeaderBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();
                            break;
                        case FontTypes.Bitmap:
                            ColumnHeaderBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();
                            break;
                    }

                    if (ColumnHeaderBrush.CanFreeze)
                        ColumnHeaderBrush.Freeze();

                    if (isDraw)
                    {
                        for (int i = 0; i < ColumnHeader.Count; i++)
                        {
                            Rect rect = ColumnHeader[i];

                            gr.DrawRectangle(ColumnHeaderBrush, null, rect);

                            string Text = "";

                            // Header types other than these two leave the text empty, so only the
                            // filled cell is drawn.
                            switch (DrawData.Table.HeaderType)
                            {
                                case TableHeaderTitleTypes.StaticText:
                                    Text = DrawData.Table.ColumnHeaderText[i].StaticText;
                                    break;
                                case TableHeaderTitleTypes.LangsTable:
                                    Text = LanguageFunc.FindResourceData(Pdata, DrawData.Table.ColumnHeaderText[i].ResourceTableKey, DrawData.Table.ColumnHeaderText[i].ResourceTableIndexKey);
                                    break;
                            }

                            DrawTextFunc.DrawTextTable(Pdata, Text, gr, rect, DrawData.CharDisplay, null);
                        }
                    }
                    #endregion
                }
            }
            if (isPreviewMode == false)
            {
                #region 셀 S/W,   A/W, 날짜

                List<Rect> MessageCell = new List<Rect>();

                // Body cells skip the header row only when one exists; otherwise every cell is a
                // body cell.
                if (DrawData.Table.IsUseHeader)
                {
                    for (int i = DrawData.Table.ColumnNumber; i < Cell.Count; i++)
                        MessageCell.Add(Cell[i]);
                }
                else
                {
                    for (int i = 0; i < Cell.Count; i++)
                        MessageCell.Add(Cell[i]);
                }



                int nColumn = 0;
                // SkipCnt marks that the previous cell was a row's first cell, so the next one
                // gets the dash and restarts the text index.
                bool SkipCnt = false;

                SolidColorBrush MessageCellBrush = new SolidColorBrush();

                switch (DrawData.CharDisplay.FontType)
                {
                    case FontTypes.Vector:
                        MessageCellBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();
                        break;
                    case FontTypes.Bitmap:
                        MessageCellBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();
                        break;
                }

                if (MessageCellBrush.CanFreeze)
                    MessageCellBrush.Freeze();

                string Text1 = "-";

                string AriseText = DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.Table.AriseDateTimeDisplay);
                // Text2 has three entries, so each row's pattern covers at most five columns
                // before IndexCounter would pass its end.
                string[] Text2 = { "-", DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.Table.RepairDateTimeDisplay), DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.Table.ComfirmDateTimeDisplay) };
                int IndexCounter = 0;

                if (isDraw)
                {
                    for (int i = 0; i < MessageCell.Count; i++)
                    {
                        Rect rect = MessageCell[i];

                        gr.DrawRectangle(MessageCellBrush, null, rect);

                        // Pattern per row with five columns: arise time, "-", "-", repair time,
                        // confirm time. i counts only body cells, so i % ColumnNumber == 0 marks
                        // each row's first cell.
                        if (SkipCnt)
                        {
                            SkipCnt = false;
                            IndexCounter = 0;
                            DrawTextFunc.DrawTextTable(Pdata, Text1, gr, rect, DrawData.CharDisplay, null);
                        }
                        else
                        {
                            if (i % DrawData.Table.ColumnNumber == 0)
                            {
                                DrawTextFunc.DrawTextTable(Pdata, AriseText, gr, rect, DrawData.CharDisplay, null);
                                nColumn++;

                                SkipCnt = true;
                            }
                            else
                            {
                                DrawTextFunc.DrawTextTable(Pdata, Text2[IndexCounter], gr, rect, DrawData.CharDisplay, null);
                                IndexCounter++;
                            }
                        }
                    }
                }
            }
            #endregion

            // Same pen setup as the alarm explorer: square caps close the corners and freezing
            // avoids change tracking.
            Pen LinePen = new Pen(DrawData.Table.TableLineColor.ToSolidColorBrush(), DrawData.Table.TableLineThickness);
            LinePen.StartLineCap = PenLineCap.Square;
            LinePen.EndLineCap = PenLineCap.Square;
            if (LinePen.CanFreeze) LinePen.Freeze();

            double ColumnWidths = ColumnWidth.Sum();
            // Vertical lines span all rows, so with a header they include it; horizontal lines
            // span the summed widths, which after auto-width growth may differ from the render
            // width.
            double RowHeights = nRow * RowHeight;

            // 가로 or 세로 선이 붙는 현상 방지
            GuidelineSet ShapeDrawingGuideLine = new GuidelineSet();
            gr.PushGuidelineSet(ShapeDrawingGuideLine);

            // nRow + 1 horizontal lines, from the top edge down to the bottom edge.
            for (int i = 0; i < nRow + 1; i++)
            {
                double RowStartY = 0;

                RowStartY += i * RowHeight;

                // 시작점은 객체 중심에서 왼쪽, 끝점은 표시영역의 오른쪽 끝
                Point s = new Point(ShapeExRenderSize.X, ShapeExRenderSize.Y + RowStartY);
                Point e = new Point(ShapeExRenderSize.X + ColumnWidths, ShapeExRenderSize.Y + RowStartY);

                ShapeDrawingGuideLine.GuidelinesX.Add(s.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesX.Add(e.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);

                gr.DrawLine(LinePen, s, e);
            }

            // ColumnNumber + 1 vertical lines at the running sums of the widths.
            for (int i = 0; i < DrawData.Table.ColumnNumber + 1; i++)
            {
                double ColumnStartX = 0;

                for (int j = 0; j < i; j++) ColumnStartX += ColumnWidth[j];

                Point s = new Point(ColumnStartX + ShapeExRenderSize.X, ShapeExRenderSize.Y);
                Point e = new Point(ColumnStartX + ShapeExRenderSize.X, ShapeExRenderSize.Y + RowHeights);

                ShapeDrawingGuideLine.GuidelinesX.Add(s.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesX.Add(e.X + LinePen.Thickness / 2);
                ShapeDrawingGuideLine.GuidelinesY.Add(e.Y + LinePen.Thickness / 2);

                gr.DrawLine(LinePen, s, e);
            }

            // Pops the guideline set pushed before the grid lines.
            gr.Pop();
        }

        /// <summary>
        /// Builds ruler tick marks around an ellipse or a half ellipse, draws them with a LineColor
        /// pen of LineThickness, and returns the group of line segments. It returns an empty group
        /// when the area is too small for the border band, and for any other RulerType the group
        /// stays empty because no ticks are counted.
        /// </summary>
        public static GeometryGroup Rect_DrawRulerEllipse(Rect Area, DrawingContext gr, RulerType Type, MarkingDirection Direction, uint LineThickness, Brush LineColor, uint BigNum, uint SmallNum, uint LengthRate, uint SmallLengthRate, bool isMiddle)
        {
            GeometryGroup _g = new GeometryGroup();

            Rect OriArea = Area;

            // The border band, where the ticks sit, is a tenth of the area width: width 200 gives
            // a band of about 20.
            double OriBoardThickness = Area.Width * 0.1f; //Circle일때,
            Point Center = new Point();


            // Half ellipse: the band is taken from left, right and top only, and the center sits
            // at the bottom middle of the original area. Example: area (0, 0, 200, 120) gives
            // inner rect (20, 20, 160, 100) and center (100, 120).
            if (Type == RulerType.HalfEllipse)
            {
                double HalfAreaWidth = Area.Width - OriBoardThickness * 2;
                double HalfAreaHeight = Area.Height - OriBoardThickness;


                if (HalfAreaWidth < 0)
                    return _g;

                if (HalfAreaHeight < 0)
                    return _g;


                Area = new Rect(new Point(Area.X + OriBoardThickness, Area.Y + OriBoardThickness), new Size(HalfAreaWidth, HalfAreaHeight));

                Center = new Point(Area.X + Area.Width / 2, OriArea.Y + OriArea.Height);
            }
            else if (Type == RulerType.Ellipse)
            {
                double EllipseWidth = Area.Width - OriBoardThickness * 2;
                double EllipseHeight = Area.Height - OriBoardThickness * 2;

                if (EllipseWidth < 0)
                    return _g;

                if (EllipseHeight < 0)
                    return _g;

                Area = new Rect(new Point(Area.X + OriBoardThickness, Area.Y + OriBoardThickness), new Size(EllipseWidth, EllipseHeight));

                Center = new Point(Area.X + Area.Width / 2, Area.Y + Area.Height / 2);
            }

            // Start is the distance from the center to the inner edge of the band. The half
            // ellipse replaces it with the full inner height, e.g. 120 - 20 = 100, which reaches
            // the inner top edge from a center at the bottom.
            double Start = Area.Height / 2;

            // Tick lengths are percentages of the band: LengthRate 50 on a band of 20 gives big
            // ticks of 10.
            double BigLength = OriBoardThickness / 100 * LengthRate;
            double SmallLength = OriBoardThickness / 100 * (SmallLengthRate);

            double[] rect = MathEx.Ellipse_HalfAxisToArray(Area);

            //긴축, 짧은 축
            double LongAxis = rect[1] * (0.5) * ((double)LengthRate / 100);
            double ShortAxis = LongAxis * (0.5);
            double MiddleAxis = (LongAxis + ShortAxis) / 2;

            double theta = 0;

            uint cnt = 0;
            uint LinesCnt = 0u;

            uint MiddleLine = 0u;

            // A half ellipse has ticks at both ends, so BigNum 5 and SmallNum 4 give 5 + 4 * 4 =
            // 21 ticks over 20 gaps of 9 degrees.
            if (Type == RulerType.HalfEllipse)
            {
                LinesCnt = BigNum + (BigNum - 1) * SmallNum;
                theta = 180.0 / (LinesCnt - 1);
            }
            else if (Type == RulerType.Ellipse)
            {
                // A closed ellipse has as many gaps as ticks, so the last tick does not land on
                // the first: BigNum 4 and SmallNum 4 give 20 ticks 18 degrees apart.
                LinesCnt = BigNum + (BigNum) * SmallNum;
                theta = 360.0 / LinesCnt;
            }




            // A middle tick is used only when requested and SmallNum is odd. This also keeps cnt
            // from being zero, since SmallNum 0 counts as even and takes this branch.
            if (SmallNum % 2 == 0 || isMiddle == false)
            {
                isMiddle = false;
                MiddleLine = 0;
            }
            else if (SmallNum % 2 == 1 || isMiddle == true)
            {
                isMiddle = true;
                MiddleLine = BigNum - 1;

                // The first i with (2i + 1) divisible by SmallNum is (SmallNum - 1) / 2, so cnt =
                // (SmallNum + 1) / 2. Example: SmallNum 3 gives cnt 2, which marks the second of
                // each group's three small ticks as the middle one.
                for (uint i = 0; i <= SmallNum; i++)
                {
                    cnt = i + 1;
                    if ((2 * i + 1) % SmallNum == 0)
                    {
                        break;
                    }
                }
            }

            List<Point> Points = new List<Point>();

            switch (Type)
            {
                // Each direction sets radius pairs: b to c for big ticks, f to g for small ticks,
                // d to e for middle ticks, whose length is halfway between small and big (e.g. big
                // 10 and small 4 give 7).
                case RulerType.HalfEllipse:
                    Start = Area.Height;
                    double b = 0;
                    double c = 0;
                    double d = 0;
                    double e = 0;
                    double f = 0;
                    double g = 0;
                    switch (Direction)
                    {
                        // Ticks start at the band's inner edge and run outward by their length.
                        case MarkingDirection.BoarderIn:
                            b = Start;
                            c = Start + BigLength;
                            d = Start;
                            e = Start + SmallLength + Math.Abs(BigLength - SmallLength) / 2;
                            f = Start;
                            g = Start + SmallLength;
                            break;
                        case MarkingDirection.BoardMiddle:
                            // Ticks are centered on the band's midline, half a band out from the
                            // inner edge.
                            double mid = Start + (OriBoardThickness) - (OriBoardThickness / 2);
                            b = mid - BigLength / 2;
                            c = mid + BigLength / 2;
                            f = mid - SmallLength / 2;
                            g = mid + SmallLength / 2;
                            d = mid - SmallLength / 2 - Math.Abs(BigLength / 2 - SmallLength / 2) / 2; //숏길이
                            e = mid + SmallLength / 2 + Math.Abs(BigLength / 2 - SmallLength / 2) / 2;
                            break;

                        case MarkingDirection.BoarderOut:
                            // Ticks start at the band's outer edge, one band past Start, and run
                            // inward.
                            b = Start + OriBoardThickness;
                            c = b - BigLength;
                            f = Start + OriBoardThickness;
                            g = f - SmallLength;
                            d = Start + OriBoardThickness;
                            e = d - SmallLength - Math.Abs(BigLength - SmallLength) / 2;
                            break;
                    }

                    for (int i = 0; i < LinesCnt; i++)
                    {
                        // theta is in degrees, as 180 or 360 divided by the tick count, and the
                        // half ellipse adds 180 to it; how the angle maps to a screen direction is
                        // set by MathEx.Point_NextPoint with AngleStart.Inverse.
                        double rad = theta * i + 180;

                        if (!isMiddle)
                        {
                            // Every (SmallNum + 1)th tick, starting at index 0, is a big tick;
                            // each tick adds two points that later form one segment.
                            if (i % (SmallNum + 1) == 0)
                            {
                                Points.Add(MathEx.Point_NextPoint(Center, rad, b, AngleStart.Inverse));
                                Points.Add(MathEx.Point_NextPoint(Center, rad, c, AngleStart.Inverse));
                            }
                            else
                            {
                                Points.Add(MathEx.Point_NextPoint(Center, rad, f, AngleStart.Inverse));
                                Points.Add(MathEx.Point_NextPoint(Center, rad, g, AngleStart.Inverse));
                            }
                        }
                        else
                        {
                            if (i % (SmallNum + 1) == 0)
                            {
                                Points.Add(MathEx.Point_NextPoint(Center, rad, b, AngleStart.Inverse));
                                Points.Add(MathEx.Point_NextPoint(Center, rad, c, AngleStart.Inverse));
                            }
                            else
                            {
                                // A tick index that is a multiple of cnt but not of SmallNum + 1
                                // sits at the middle of its group, e.g. indexes 2, 6, 10 when
                                // SmallNum is 3.
                                if (i % cnt == 0)
                                {
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, d, AngleStart.Inverse));
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, e, AngleStart.Inverse));
                                }
                                else
                                {
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, f, AngleStart.Inverse));
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, g, AngleStart.Inverse));
                                }
                            }
                        }
                    }
                    break;
                // Same radius rules as the half ellipse, but Start is half the inner height and
                // the band's outer edge equals half the original height.
                case RulerType.Ellipse:
                    double b1 = 0;
                    double c1 = 0;
                    double d1 = 0;
                    double e1 = 0;
                    double f1 = 0;
                    double g1 = 0;
                    switch (Direction)
                    {
                        case MarkingDirection.BoarderIn:
                            b1 = Start;
                            c1 = Start + BigLength;
                            d1 = Start;
                            e1 = Start + SmallLength + Math.Abs(BigLength - SmallLength) / 2;
                            f1 = Start;
                            g1 = Start + SmallLength;
                            break;
                        case MarkingDirection.BoardMiddle:
                            double mid = Start + (OriBoardThickness) - (OriBoardThickness / 2);
                            b1 = mid - BigLength / 2;
                            c1 = mid + BigLength / 2;
                            f1 = mid - SmallLength / 2;
                            g1 = mid + SmallLength / 2;
                            d1 = mid - SmallLength / 2 - Math.Abs(BigLength / 2 - SmallLength / 2) / 2; //숏길이
                            e1 = mid + SmallLength / 2 + Math.Abs(BigLength / 2 - SmallLength / 2) / 2;
                            break;

                        case MarkingDirection.BoarderOut:
                            b1 = Start + OriBoardThickness;
                            c1 = b1 - BigLength;
                            f1 = Start + OriBoardThickness;
                            g1 = f1 - SmallLength;
                            d1 = Start + OriBoardThickness;
                            e1 = d1 - SmallLength - Math.Abs(BigLength - SmallLength) / 2;
                            break;
                    }
                    for (int i = 0; i < LinesCnt; i++)
                    {
                        // The closed ellipse starts its sweep at angle 0 with no offset.
                        double rad = theta * i;
                        if (!isMiddle)
                        {
                            if (i % (SmallNum + 1) == 0)
                            {
                                Points.Add(MathEx.Point_NextPoint(Center, rad, b1, AngleStart.Inverse));
                                Points.Add(MathEx.Point_NextPoint(Center, rad, c1, AngleStart.Inverse));
                            }
                            else
                            {
                                Points.Add(MathEx.Point_NextPoint(Center, rad, f1, AngleStart.Inverse));
                                Points.Add(MathEx.Point_NextPoint(Center, rad, g1, AngleStart.Inverse));
                            }
                        }
                        else
                        {
                            if (i % (SmallNum + 1) == 0)
                            {
                                Points.Add(MathEx.Point_NextPoint(Center, rad, b1, AngleStart.Inverse));
                                Points.Add(MathEx.Point_NextPoint(Center, rad, c1, AngleStart.Inverse));
                            }
                            else
                            {
                                if (i % cnt == 0)
                                {
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, d1, AngleStart.Inverse));
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, e1, AngleStart.Inverse));
                                }
                                else
                                {
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, f1, AngleStart.Inverse));
                                    Points.Add(MathEx.Point_NextPoint(Center, rad, g1, AngleStart.Inverse));
                                }
                            }
                        }
                    }
                    break;
            }

            // Points always come in start/end pairs, so stepping by two turns each pair into one
            // frozen segment.
            for (int i = 0; i < Points.Count - 1; i += 2)
            {
                var result2 = new LineGeometry(Points[i], Points[i + 1]);
                if (result2.CanFreeze) result2.Freeze();
                _g.Children.Add(result2);
            }

            // The group is drawn with no fill, only the pen outline, and then returned to the
            // caller.
            gr.DrawGeometry(null, new Pen(LineColor, LineThickness), _g);

            return _g;
        }
    }
}
