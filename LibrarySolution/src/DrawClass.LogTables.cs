/*
 * Draws a log table and a system logging table onto a WPF DrawingContext as a grid with a header
 * row, sample data rows and ruled lines. Each method first works out column widths and a uniform
 * row height from the render rectangle, then builds one Rect per cell in row-major order. Both
 * methods write the computed widths and row height back into the table settings. They also keep a
 * per-column ratio list that the caller holds between calls through the ColumnRate and isFirstSize
 * references. Header and body text are drawn only in the visible blink phase, while the grid lines
 * are always drawn, and preview mode draws only equal-width empty cells and lines.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using sydetro;
using sydetro.Type;


namespace LibrarySolution {
    public static partial class DrawClass
    {
        /// <summary>
        /// 表の描画関数です。
        /// </summary>
        public static void DrawTable_LogTable(GraphicLogTable DrawData, ProjectData Pdata, Rect ShapeExRenderSize, DrawingContext gr, int BlinkCnt, SimulationModes isSimulation, object[] Data, ref bool isFirstSize, ref List<double> ColumnRate, bool isPreviewMode = false) {

            // One extra row is reserved for the header, so RowNumber 5 gives 6 rows of equal
            // height.
            int row = DrawData.TableSetting.RowNumber + 1;
            bool isflag = false;

            // A BlinkCnt of -1 means blinking is off and the content is always shown; otherwise
            // BlinkCheck decides whether this frame is the visible phase.
            if (BlinkCnt != -1) {
                isflag = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay) ? true : false;
            } else {
                isflag = true;
            }

            double width = 0.0;

            width = ShapeExRenderSize.Width;

            // Widths are copied into a new list so that they can be rescaled before the stored
            // ColumnWidth is replaced.
            HwCommList<double> widthList = new HwCommList<double>();
            double rowheight = 0;

            foreach (double width_col in DrawData.TableSetting.ColumnWidth) {
                widthList.Add(width_col);
            }

            if (!isPreviewMode) {

                // On the first sized draw, each column's ratio of render width to column width is
                // captured and the flag is cleared through the ref parameter, so later draws keep
                // the same proportions whatever the new width.
                if (isFirstSize) {
                    isFirstSize = false;
                    if (ColumnRate.Count != 0) { ColumnRate.Clear(); }
                    foreach (double width_col in widthList) {
                        ColumnRate.Add(width / width_col);
                    }
                }

                // Example: at width 400 with columns 100 and 300, the ratios are 4 and 1.333; at a
                // later width of 800 the columns become 200 and 600. On the first call this
                // reproduces the stored widths unchanged.
                for (int i = 0; i < widthList.Count; i++) {
                    widthList[i] = width / ColumnRate[i];
                }

                // The rescaled widths and the row height are stored back into the settings, so the
                // saved table matches what was rendered.
                DrawData.TableSetting.ColumnWidth = widthList;
                rowheight = DrawData.TableSetting.RowHeight = ShapeExRenderSize.Height / row;
            } else {
                // Preview ignores the stored widths and splits the width evenly, e.g. 300 across 3
                // columns gives 100 each, and it leaves the settings untouched.
                for (int i = 0; i < widthList.Count; i++) {
                    widthList[i] = width / widthList.Count;
                }
                rowheight = ShapeExRenderSize.Height / row;
            }

            // A negative row height only comes from a negative render height, such as that of
            // Rect.Empty, and nothing is drawn in that case.
            if (rowheight < 0) { return; }

            List<Rect> rectList = new List<Rect>();

            // Cells are added row by row, so cell (r, n) sits at index r * ColumnNumber + n. Each
            // cell's X is the sum of the widths before it, and widthList must hold at least
            // ColumnNumber entries.
            for (int r = 0; r < row; r++) {
                double heightrate = 0.0;
                heightrate += r * rowheight;

                for (int n = 0; n < DrawData.TableSetting.ColumnNumber; n++) {

                    double widthrate = 0.0;
                    for (int i = 0; i < n; i++) {
                        widthrate += widthList[i];
                    }

                    rectList.Add(new Rect(ShapeExRenderSize.X + widthrate, ShapeExRenderSize.Y + heightrate, widthList[n], rowheight));
                }
            }

            if (!isPreviewMode) {
                //ヘッダー描画
                List<Rect> HeaderRectList = new List<Rect>();
                // The first ColumnNumber rectangles form the header row.
                for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++) {
                    HeaderRectList.Add(rectList[i]);
                }
                Brush brush = null;

                // The cell background comes from whichever font type is active, vector or bitmap.
                switch (DrawData.CharDisplay.FontType) {
                    case FontTypes.Vector:
                        brush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush(0);
                        break;

                    case FontTypes.Bitmap:
                        brush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush(0);
                        break;
                }

                // Freezing makes the brush read-only, which lets WPF skip change tracking for it.
                if (brush.CanFreeze) { brush.Freeze(); }

                // In the hidden blink phase the header cells are neither filled nor labelled, but
                // the grid lines below are still drawn.
                if (isflag) {

                    for (int j = 0; j < HeaderRectList.Count; j++) {
                        Rect rect = HeaderRectList[j];
                        gr.DrawRectangle(brush, null, rect);
                        string DrawText = "";

                        // Header text is either looked up in the project's language resource table
                        // by its key pair or taken from the static text. ColumnHeaderText needs
                        // one entry per column.
                        if (DrawData.TableSetting.HeaderType == TableHeaderTitleTypes.LangsTable) {
                            DrawText = LanguageFunc.FindResourceData(Pdata, DrawData.TableSetting.ColumnHeaderText[j].ResourceTableKey, DrawData.TableSetting.ColumnHeaderText[j].ResourceTableIndexKey);

                        } else {
                            DrawText = DrawData.TableSetting.ColumnHeaderText[j].StaticText;

                        }
                        DrawTextFunc.DrawTextTable(Pdata, DrawText, gr, rect, DrawData.CharDisplay);
                    }
                }
            }

            if (!isPreviewMode) {
                //描画の矩形リストからヘッダー要素を削除                
                List<Rect> FirstRectList = new List<Rect>();
                // The body cells are every rectangle after the header row.
                for (int i = DrawData.TableSetting.ColumnNumber; i < rectList.Count; i++) {
                    FirstRectList.Add(rectList[i]);
                }

                //ログに表示するデータを格納
                if (isSimulation == SimulationModes.SWMode || isSimulation == SimulationModes.RemoteMode) {

                    // A sample value string is built for each configured column display; these
                    // strings fill the value cells of every row.
                    List<string> strdata = new List<string>();
                    foreach (LogTableNumberDisplay a in DrawData.TableSetting.ColumnDisplayInfos) {
                        strdata.Add(DisplayFunc.NumberSampleData(a.NumberDisplay));
                    }

                    // In SW and remote simulation the row counter starts at 0 and goes up.
                    int timecnt = 0;
                    bool isDate = false;
                    SolidColorBrush BackgroundBrush = new SolidColorBrush();

                    switch (DrawData.CharDisplay.FontType) {
                        case FontTypes.Vector:
                            BackgroundBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush(0);
                            break;

                        case FontTypes.Bitmap:
                            BackgroundBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush(0);
                            break;
                    }

                    if (BackgroundBrush.CanFreeze) { BackgroundBrush.Freeze(); }

                    if (isflag) {
                        // The date text is formatted once per draw, so every row shows the same
                        // time.
                        string date = DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.TableSetting.DateTimeDisplay);
                        int AddCnt = 0;
                        // Each row is laid out as counter, date, then values. The counter cell
                        // sets isDate so that the next cell gets the date, and the date cell
                        // resets AddCnt so that values restart at strdata[0]. For example, with 4
                        // columns a row reads 0, date, strdata[0], strdata[1].
                        for (int j = 0; j < FirstRectList.Count; j++) {
                            Rect rect = FirstRectList[j];
                            gr.DrawRectangle(BackgroundBrush, null, rect);

                            if (isDate) {
                                isDate = false;
                                AddCnt = 0;
                                DrawTextFunc.DrawTextTable(Pdata, date, gr, rect, DrawData.CharDisplay);
                            } else {

                                // Index 0 modulo the column count marks the first cell of a body
                                // row.
                                if (j % DrawData.TableSetting.ColumnNumber == 0) {
                                    DrawTextFunc.DrawTextTable(Pdata, timecnt.ToString(), gr, rect, DrawData.CharDisplay);
                                    timecnt++;
                                    isDate = true;
                                }
                                else {
                                    // Values use strdata in order, so ColumnDisplayInfos must hold
                                    // at least ColumnNumber minus 2 entries.
                                    DrawTextFunc.DrawTextTable(Pdata, strdata[AddCnt], gr, rect, DrawData.CharDisplay);
                                    AddCnt++;
                                }
                            }
                        }
                    }

                }
                else {
                    List<string> strdata = new List<string>();
                    foreach (LogTableNumberDisplay a in DrawData.TableSetting.ColumnDisplayInfos) {
                        strdata.Add(DisplayFunc.NumberSampleData(a.NumberDisplay));
                    }
                    // Outside simulation the counter starts at 1 and goes up. For NewtoOld sorting
                    // it starts at the column count and goes down instead, so with 4 columns and 3
                    // rows the labels are 4, 3, 2.
                    int timecnt = 1;
                    bool isCnt = true;
                    if (DrawData.TableSetting.SortData == LoggingTrendDisplayOrder.NewtoOld) {
                        timecnt = DrawData.TableSetting.ColumnNumber;
                        isCnt = false;
                    }
                    bool isDate = false;
                    SolidColorBrush BackgroundBrush = new SolidColorBrush();

                    switch (DrawData.CharDisplay.FontType) {
                        case FontTypes.Vector:
                            BackgroundBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush(0);
                            break;

                        case FontTypes.Bitmap:
                            BackgroundBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush(0);
                            break;
                    }

                    if (BackgroundBrush.CanFreeze) { BackgroundBrush.Freeze(); }

                    if (isflag) {
                        string date = DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.TableSetting.DateTimeDisplay);
                        int AddCnt = 0;
                        for (int j = 0; j < FirstRectList.Count; j++) {
                            Rect rect = FirstRectList[j];
                            gr.DrawRectangle(BackgroundBrush, null, rect);

                            if (isDate) {
                                isDate = false;
                                AddCnt = 0;
                                DrawTextFunc.DrawTextTable(Pdata, date, gr, rect, DrawData.CharDisplay);
                            }
                            else {

                                // The counter moves in the direction chosen above each time a row
                                // starts.
                                if (j % DrawData.TableSetting.ColumnNumber == 0) {
                                    DrawTextFunc.DrawTextTable(Pdata, timecnt.ToString(), gr, rect, DrawData.CharDisplay);
                                    if (isCnt) { timecnt++; }
                                    else { timecnt--; }
                                    isDate = true;
                                }
                                else {
                                    DrawTextFunc.DrawTextTable(Pdata, strdata[AddCnt], gr, rect, DrawData.CharDisplay);
                                    AddCnt++;
                                }
                            }
                        }
                    }
                }
            }

            //枠線定義
            Pen pen = new Pen(DrawData.TableSetting.TableLineColor.ToSolidColorBrush(0), DrawData.TableSetting.TableLineThickness);
            // Square caps extend each line by half its thickness, so the horizontal and vertical
            // lines close fully at the corners.
            pen.StartLineCap = PenLineCap.Square;
            pen.EndLineCap = PenLineCap.Square;
            if (pen.CanFreeze) { pen.Freeze(); }

            // The grid spans the summed column widths, which can differ from the render width when
            // the stored widths do not fill it.
            double drawWidth = widthList.Sum();
            double drawHeight = row * rowheight;

            // Guidelines at each line position, offset by half the pen thickness, let WPF snap the
            // lines to device pixels. Pop at the end undoes this push.
            GuidelineSet guidelines = new GuidelineSet();
            gr.PushGuidelineSet(guidelines);
            // row + 1 horizontal lines are drawn, one above each row and one below the last.
            for (int i = 0; i < row + 1; i++) {
                double heightlenght = 0.0;
                heightlenght += i * rowheight;
                Point point1 = new Point(ShapeExRenderSize.X, ShapeExRenderSize.Y + heightlenght);
                Point point2 = new Point(ShapeExRenderSize.X + drawWidth, ShapeExRenderSize.Y + heightlenght);
                guidelines.GuidelinesX.Add(point1.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                guidelines.GuidelinesX.Add(point2.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                gr.DrawLine(pen, point1, point2);
            }

            // ColumnNumber + 1 vertical lines are drawn, each placed at the running sum of the
            // column widths before it.
            for (int i = 0; i < DrawData.TableSetting.ColumnNumber + 1; i++) {
                double widthlenght = 0.0;
                for (int l = 0; l < i; l++) {
                    widthlenght += widthList[l];
                }
                Point point1 = new Point(ShapeExRenderSize.X + widthlenght, ShapeExRenderSize.Y);
                Point point2 = new Point(ShapeExRenderSize.X + widthlenght, ShapeExRenderSize.Y + drawHeight);
                guidelines.GuidelinesX.Add(point1.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                guidelines.GuidelinesX.Add(point2.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                gr.DrawLine(pen, point1, point2);
            }
            // This Pop balances PushGuidelineSet so that later drawing on the same context is not
            // snapped to these guidelines.
            gr.Pop();

        }

        /// <summary>
        /// This works like DrawTable_LogTable, but column widths can be fitted automatically when
        /// the target machine's reference setting enables it. Body rows use fixed sample strings
        /// instead of per-column display settings, and the counter always starts at 0 and goes up.
        /// </summary>
        public static void DrawTable_SystemLoggingTable(bool IsLoaded, GraphicSystemLoggingTable DrawData, ProjectData Pdata, Rect ShapeExRenderSize, DrawingContext gr, int BlinkCnt, SimulationModes isSimulation, object[] Data, ref bool isFirstSize, ref List<double> ColumnRate, bool isPreviewMode = false) {

            // As in the log table, the row count includes one header row.
            int row = DrawData.TableSetting.RowNumber + 1;
            bool isflag = false;

            if (BlinkCnt != -1) {
                isflag = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay) ? true : false;
            } else {
                isflag = true;
            }

            double width = ShapeExRenderSize.Width;

            HwCommList<double> widthList = new HwCommList<double>();
            double rowheight = 0;

            foreach (double width_col in DrawData.TableSetting.ColumnWidth) {
                widthList.Add(width_col);
            }

            if (!isPreviewMode) {

                // The ratios are captured on the first sized draw even when automatic fitting is
                // on, so they are ready if the reference setting later turns fitting off.
                if (isFirstSize) {
                    isFirstSize = false;
                    if (ColumnRate.Count != 0) { ColumnRate.Clear(); }
                    foreach (double width_col in widthList) {
                        ColumnRate.Add(width / width_col);
                    }
                }

                // The default boolean for the automatic-drawing key of the target machine chooses
                // between automatic fitting and proportional scaling.
                if (ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicSystemLoggingTable),
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_AUTODRAWING)) {

                    // When IsLoaded is set, AutoWidth recomputes the stored column widths and the
                    // local list is refilled from them, so the fitting below works on the fresh
                    // values.
                    if (IsLoaded) {
                        SystemLoggingTableFunc.AutoWidth(Pdata, DrawData, true);
                        if (widthList.Count != 0) { widthList.Clear(); }
                        foreach (double width_col in DrawData.TableSetting.ColumnWidth) {
                            widthList.Add(width_col);
                        }
                    }

                    // If the columns already exceed the render width, the widths are kept as they
                    // are and the grid extends past the shape.
                    if (width < widthList.Sum()) {
                    } else {
                        // ace is the leftover width after columns 0 to 4, so at least five widths
                        // are required. Example: width 600 with columns 50, 100, 150, 80, 120 (sum
                        // 500) gives ace = 100.
                        double userWidth = width - (widthList[0] + widthList[1] + widthList[3]);
                        double ace = userWidth - (widthList[2] + widthList[4]);
                        // Columns 0, 1 and 3 keep their size, and every other column gains half
                        // the leftover. With exactly five columns, columns 2 and 4 become 200 and
                        // 170 in the example, and the total then equals 600.
                        for (int i = 0; i < widthList.Count; i++) {
                            switch (i) {
                                case 0:
                                case 1:
                                case 3:
                                    continue;

                                default:
                                    widthList[i] += ace / 2;
                                    continue;
                            }
                        }

                    }

                } else {
                    // Without automatic fitting the columns scale by the saved ratios, just as in
                    // the log table.
                    for (int i = 0; i < widthList.Count; i++) {
                        widthList[i] = width / ColumnRate[i];
                    }

                }

                // Whichever way they were computed, the widths and row height are stored back into
                // the settings.
                DrawData.TableSetting.ColumnWidth = widthList;
                rowheight = DrawData.TableSetting.RowHeight = ShapeExRenderSize.Height / row;
            } else {
                for (int i = 0; i < widthList.Count; i++) {
                    widthList[i] = width / widthList.Count;
                }
                rowheight = ShapeExRenderSize.Height / row;
            }

            // A negative height, such as that of Rect.Empty, stops drawing here.
            if (rowheight < 0) { return; }

            List<Rect> rectList = new List<Rect>();

            // Cell (r, n) is stored at index r * ColumnNumber + n, and its X is the sum of the
            // preceding widths.
            for (int r = 0; r < row; r++) {
                double heightrate = 0.0;
                heightrate += r * rowheight;

                for (int n = 0; n < DrawData.TableSetting.ColumnNumber; n++) {

                    double widthrate = 0.0;
                    for (int i = 0; i < n; i++) {
                        widthrate += widthList[i];
                    }

                    rectList.Add(new Rect(ShapeExRenderSize.X + widthrate, ShapeExRenderSize.Y + heightrate, widthList[n], rowheight));
                }
            }

            // The header is drawn the same way as in the log table, with per-column text from
            // resources or static text.
            if (!isPreviewMode) {
                //ヘッダー描画
                List<Rect> HeaderRectList = new List<Rect>();
                for (int i = 0; i < DrawData.TableSetting.ColumnNumber; i++) {
                    HeaderRectList.Add(rectList[i]);
                }
                Brush brush = null;

                switch (DrawData.CharDisplay.FontType) {
                    case FontTypes.Vector:
                        brush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush(0);
                        break;

                    case FontTypes.Bitmap:
                        brush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush(0);
                        break;
                }

                if (brush.CanFreeze) { brush.Freeze(); }

                if (isflag) {

                    for (int j = 0; j < HeaderRectList.Count; j++) {
                        Rect rect = HeaderRectList[j];
                        gr.DrawRectangle(brush, null, rect);
                        string DrawText = "";

                        if (DrawData.TableSetting.HeaderType == TableHeaderTitleTypes.LangsTable) {
                            DrawText = LanguageFunc.FindResourceData(Pdata, DrawData.TableSetting.ColumnHeaderText[j].ResourceTableKey, DrawData.TableSetting.ColumnHeaderText[j].ResourceTableIndexKey);

                        } else {
                            DrawText = DrawData.TableSetting.ColumnHeaderText[j].StaticText;

                        }
                        DrawTextFunc.DrawTextTable(Pdata, DrawText, gr, rect, DrawData.CharDisplay);
                    }
                }
            }

            if (!isPreviewMode) {
                //描画の矩形リストからヘッダー要素を削除                
                List<Rect> FirstRectList = new List<Rect>();
                // Body cells are the rectangles that follow the header row.
                for (int i = DrawData.TableSetting.ColumnNumber; i < rectList.Count; i++) {
                    FirstRectList.Add(rectList[i]);
                }

                // Both branches below draw the same layout: a counter starting at 0, then the
                // date, then the fixed sample strings.
                if (isSimulation == SimulationModes.SWMode || isSimulation == SimulationModes.RemoteMode) {

                    int timecnt = 0;
                    bool isDate = false;
                    SolidColorBrush BackgroundBrush = new SolidColorBrush();

                    switch (DrawData.CharDisplay.FontType) {
                        case FontTypes.Vector:
                            BackgroundBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush(0);
                            break;

                        case FontTypes.Bitmap:
                            BackgroundBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush(0);
                            break;
                    }

                    if (BackgroundBrush.CanFreeze) { BackgroundBrush.Freeze(); }

                    string date = DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.TableSetting.DateTimeDisplay);
                    int AddCnt = 0;
                    // Only three value strings exist, so each row can hold at most three cells
                    // after the counter and date, which means five columns in all.
                    string[] strdata = {

                        "USER0001",
                        "1",
                        "-",


                    };
                    if (isflag) {
                        for (int j = 0; j < FirstRectList.Count; j++) {
                            Rect rect = FirstRectList[j];
                            gr.DrawRectangle(BackgroundBrush, null, rect);

                            if (isDate) {
                                isDate = false;
                                AddCnt = 0;
                                DrawTextFunc.DrawTextTable(Pdata, date, gr, rect, DrawData.CharDisplay);
                            } else {

                                // The first cell of each body row takes the counter and arranges
                                // for the next cell to show the date. The date cell then resets
                                // AddCnt so values restart at the first sample.
                                if (j % DrawData.TableSetting.ColumnNumber == 0) {
                                    DrawTextFunc.DrawTextTable(Pdata, timecnt.ToString(), gr, rect, DrawData.CharDisplay);
                                    timecnt++;
                                    isDate = true;
                                } else {
                                    DrawTextFunc.DrawTextTable(Pdata, strdata[AddCnt], gr, rect, DrawData.CharDisplay);
                                    AddCnt++;
                                }
                            }
                        }
                    }

                } else {
                    // Outside simulation the counter also starts at 0 and goes up; the sort order
                    // is not consulted here.
                    int timecnt = 0;
                    bool isDate = false;
                    SolidColorBrush BackgroundBrush = new SolidColorBrush();

                    switch (DrawData.CharDisplay.FontType) {
                        case FontTypes.Vector:
                            BackgroundBrush = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush(0);
                            break;

                        case FontTypes.Bitmap:
                            BackgroundBrush = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush(0);
                            break;
                    }

                    if (BackgroundBrush.CanFreeze) { BackgroundBrush.Freeze(); }

                    string date = DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.TableSetting.DateTimeDisplay);
                    int AddCnt = 0;
                    string[] strdata = {

                        "USER0001",
                        "1",
                        "-",

                    };
                    if (isflag) {
                        for (int j = 0; j < FirstRectList.Count; j++) {
                            Rect rect = FirstRectList[j];
                            gr.DrawRectangle(BackgroundBrush, null, rect);

                            if (isDate) {
                                isDate = false;
                                AddCnt = 0;
                                DrawTextFunc.DrawTextTable(Pdata, date, gr, rect, DrawData.CharDisplay);
                            } else {
                                if (j % DrawData.TableSetting.ColumnNumber == 0) {
                                    DrawTextFunc.DrawTextTable(Pdata, timecnt.ToString(), gr, rect, DrawData.CharDisplay);
                                    timecnt++;
                                    isDate = true;
                                } else {
                                    DrawTextFunc.DrawTextTable(Pdata, strdata[AddCnt], gr, rect, DrawData.CharDisplay);
                                    AddCnt++;
                                }
                            }
                        }
                    }
                }
            }

            //枠線定義
            Pen pen = new Pen(DrawData.TableSetting.TableLineColor.ToSolidColorBrush(0), DrawData.TableSetting.TableLineThickness);
            // Square caps close the corners where horizontal and vertical lines meet.
            pen.StartLineCap = PenLineCap.Square;
            pen.EndLineCap = PenLineCap.Square;
            if (pen.CanFreeze) { pen.Freeze(); }

            double drawWidth = widthList.Sum();
            double drawHeight = row * rowheight;

            GuidelineSet guidelines = new GuidelineSet();
            // Guidelines offset by half the pen thickness snap the grid lines to device pixels
            // until the matching Pop.
            gr.PushGuidelineSet(guidelines);
            // Horizontal lines run across the summed column width, one more than the row count.
            for (int i = 0; i < row + 1; i++) {
                double heightlenght = 0.0;
                heightlenght += i * rowheight;
                Point point1 = new Point(ShapeExRenderSize.X, ShapeExRenderSize.Y + heightlenght);
                Point point2 = new Point(ShapeExRenderSize.X + drawWidth, ShapeExRenderSize.Y + heightlenght);
                guidelines.GuidelinesX.Add(point1.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                guidelines.GuidelinesX.Add(point2.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                gr.DrawLine(pen, point1, point2);
            }

            // Vertical lines sit at the cumulative column widths, one more than the column count.
            for (int i = 0; i < DrawData.TableSetting.ColumnNumber + 1; i++) {
                double widthlenght = 0.0;
                for (int l = 0; l < i; l++) {
                    widthlenght += widthList[l];
                }
                Point point1 = new Point(ShapeExRenderSize.X + widthlenght, ShapeExRenderSize.Y);
                Point point2 = new Point(ShapeExRenderSize.X + widthlenght, ShapeExRenderSize.Y + drawHeight);
                guidelines.GuidelinesX.Add(point1.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                guidelines.GuidelinesX.Add(point2.X + (pen.Thickness / 2));
                guidelines.GuidelinesY.Add(point2.Y + (pen.Thickness / 2));
                gr.DrawLine(pen, point1, point2);
            }
            // Pop balances the earlier PushGuidelineSet on this drawing context.
            gr.Pop();

        }
    }
}
