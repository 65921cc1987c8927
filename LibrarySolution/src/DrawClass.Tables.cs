/*
 * Draws two kinds of grid table into a WPF DrawingContext inside a given rectangle. One is a
 * general table with an optional header row and header column; the other is a recipe list editor
 * table whose header row and first column carry generated labels. Both methods follow the same
 * order: decide whether blinking hides content, scale the stored column widths to the target
 * width, list the cell rectangles, paint and label the header cells, fill the data cells with a
 * sample number string, and draw the grid lines under a pushed guideline set. The caller keeps
 * isFirstSize and ColumnRate between calls. The first non-preview call records one width ratio per
 * column, and later calls rebuild the widths from those ratios, so the table resizes in
 * proportion. Preview mode leaves that state alone, uses equal column widths and draws only the
 * grid lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using sydetro;
using sydetro.Type;

namespace LibrarySolution {
    /// <summary>
    /// 畫Table
    /// </summary>
    public static partial class DrawClass {
        /// <summary>
        /// 畫Table
        /// </summary>
        /// <param name="Table">Table資訊</param>
        /// <param name="NumberDefault">數值示意</param>
        /// <param name="CharDisplayType">字體資訊</param>
        /// <param name="Pdata">多國語系檔案</param>
        /// <param name="ShapeExRenderSize">Shape尺寸</param>
        /// <param name="gr">繪圖資訊</param>
        /// <param name="isFirstSize">是否首次調整尺寸</param>
        /// <param name="ColumnRate">Default比率數值</param>
        /// <param name="isPreviewMode">是否為預覽畫面</param>
        public static void DrawTable(TableSetting Table, NumberExpressionType NumberDefault, CharDisplay CharDisplayType, ProjectData Pdata, Rect ShapeExRenderSize, DrawingContext gr, int BlinkCnt, SimulationModes isSimulation, object[] Data, ref bool isFirstSize, ref List<double> ColumnRate, bool isPreviewMode = false) {
            // 1. 判斷表格模式
            DataTableRowColumnMode tmode = TableFunc.TableGetColRowMode(Table);
            // Header cells are counted on top of the configured counts. RowCol adds one row and
            // one column, Row adds only a column on the left, Col adds only a row on top, and None
            // adds neither. For example, ColumnNumber 3 and RowNumber 2 in RowCol mode give a grid
            // 4 columns wide and 3 rows high. Any other mode value leaves both counts at 0.
            int row = 0;
            int col = 0;
            switch (tmode) {
                case DataTableRowColumnMode.RowCol:
                    col = Table.ColumnNumber + 1;
                    row = Table.RowNumber + 1;
                    break;
                case DataTableRowColumnMode.Row:
                    col = Table.ColumnNumber + 1;
                    row = Table.RowNumber;
                    break;
                case DataTableRowColumnMode.Col:
                    col = Table.ColumnNumber;
                    row = Table.RowNumber + 1;
                    break;
                case DataTableRowColumnMode.None:
                    col = Table.ColumnNumber;
                    row = Table.RowNumber;
                    break;
            }



            // isBlink means content is shown in this frame, and a BlinkCnt of -1 means no
            // blinking, so content is always shown. When isBlink is false, every fill and text is
            // skipped, but the grid lines at the end are still drawn.
            bool isBlink = false;
            //依據Blink決定要不要顯示
            if (BlinkCnt != -1) {
                if (BlinkFunc.BlinkCheck(BlinkCnt, CharDisplayType)) {
                    isBlink = true;
                }
            }
            else {
                isBlink = true;
            }

            //取得上限
            double TotalWidth = 0;
            TotalWidth = ShapeExRenderSize.Width;
            HwCommList<double> ScaleFactor = new HwCommList<double>();
            double ScaleFactories = 0;

            // ScaleFactor starts as a copy of the stored widths, so the loops below can overwrite
            // it without touching the list held by Table.
            foreach (var item in Table.ColumnWidth) ScaleFactor.Add(item);
            if (!isPreviewMode) {
                // On the first sized call, each column records TotalWidth divided by its stored
                // width. For example, a 200 wide shape with columns 50 and 150 gives rates 4 and
                // 1.333.
                if (isFirstSize) {
                    isFirstSize = false;
                    if (ColumnRate.Count != 0) ColumnRate.Clear();
                    foreach (var item in ScaleFactor) ColumnRate.Add(TotalWidth / item);
                }
                // Widths are rebuilt from the rates rather than from ColumnWidth, so repeated
                // calls do not compound: rates 4 and 1.333 on a 300 wide shape yield 75 and 225.
                // ColumnRate needs at least as many entries as ColumnWidth. A stored width of zero
                // gives an infinite rate and hence a width of zero.
                for (int i = 0; i < ScaleFactor.Count; i++) ScaleFactor[i] = TotalWidth / ColumnRate[i];
                // The scaled widths and row height are written back so the Table setting matches
                // the drawn size. On later calls only the count of ColumnWidth matters, because
                // the rates overwrite its values.
                Table.ColumnWidth = ScaleFactor;
                // All rows share the height evenly, and row is the total including any header row.
                Table.RowHeight = ScaleFactories = ShapeExRenderSize.Height / row;
                // A negative height stops drawing before any Rect is built, because a WPF Rect
                // rejects negative sizes. This check runs only on the non-preview path.
                if (Table.RowHeight < 0) return;
            }
            else {
                // Preview ignores the stored widths and ColumnRate and splits the width equally
                // among the columns, leaving isFirstSize untouched.
                for (int i = 0; i < ScaleFactor.Count; i++) ScaleFactor[i] = TotalWidth / ScaleFactor.Count;
                ScaleFactories = ShapeExRenderSize.Height / row;
            }

            //畫出底色
            List<Rect> cells = new List<Rect>();

            // Here cells are listed row by row, so row r, column c sits at index r*col+c. Every
            // index rule below depends on this ordering.
            if (Table.SortData == TableSort.LefttoRight) {
                // 1. 由左到右，其為由上至下切換
                // 2. 由於下方是先畫出底色，再按格子畫出文字
                // 3.header沒有而已，由(0,0)開始
                for (int r = 0; r < row; r++) {
                    double RowY = 0;
                    RowY += r * ScaleFactories;
                    // ScaleFactor is indexed up to col-1, so ColumnWidth needs at least col
                    // entries. Extra entries get no cells but still add to the length of the
                    // horizontal lines.
                    for (int c = 0; c < col; c++) {
                        double UpTo = 0;
                        // A cell's X offset is the sum of the widths of the columns to its left;
                        // for widths 75 and 225, the second column starts at 75.
                        for (int i = 0; i < c; i++) UpTo += ScaleFactor[i];
                        cells.Add(new Rect(ShapeExRenderSize.X + UpTo, ShapeExRenderSize.Y + RowY, ScaleFactor[c], ScaleFactories));
                    }
                }
            }
            else if (Table.SortData == TableSort.ToptoBottom) {
                // Here cells are listed column by column, so row r of column c sits at index
                // c*row+r.
                for (int c = 0; c < col; c++) {
                    double UpTo = 0;
                    for (int i = 0; i < c; i++) UpTo += ScaleFactor[i];
                    for (int r = 0; r < row; r++) {
                        double RowY = 0;
                        RowY += r * ScaleFactories;
                        cells.Add(new Rect(ShapeExRenderSize.X + UpTo, ShapeExRenderSize.Y + RowY, ScaleFactor[c], ScaleFactories));
                    }
                }
            }
            //填入Column顏色
            if (!isPreviewMode) {
                // Column header cells are the top row in both orders: the first col entries when
                // listed row by row, and every index divisible by row when listed column by
                // column. In RowCol mode this includes the top-left corner.
                if (Table.UseColumn) {
                    List<Rect> cells1 = new List<Rect>();
                    if (Table.SortData == TableSort.LefttoRight) {
                        for (int i = 0; i < col; i++) cells1.Add(cells[i]);
                    }
                    else if (Table.SortData == TableSort.ToptoBottom) {
                        if (tmode == DataTableRowColumnMode.RowCol) {
                            for (int i = 0; i < cells.Count; i++) {
                                if (i % row == 0) cells1.Add(cells[i]);
                            }
                        }
                        else {
                            for (int i = 0; i < cells.Count; i++) {
                                if (i % row == 0) cells1.Add(cells[i]);
                            }
                        }
                    }
                    // The fill brush comes from the back color of whichever font kind is active.
                    // Any other font type leaves it null, and WPF fills nothing for a null brush.
                    Brush TableBackColor = null;
                    switch (CharDisplayType.FontType) {
                        case FontTypes.Vector:
                            TableBackColor = CharDisplayType.VectorFont.BackColor.ToSolidColorBrush();
                            break;
                        case FontTypes.Bitmap:
                            TableBackColor = CharDisplayType.BitmapFont.BackColor.ToSolidColorBrush();
                            break;
                    }
                    if (TableBackColor != null) {
                        // Freezing makes the brush unmodifiable, so WPF does not have to track it
                        // for changes while rendering.
                        if (TableBackColor.CanFreeze) TableBackColor.Freeze();
                    }

                    if (isBlink) {
                        for (int i = 0; i < cells1.Count; i++) {
                            Rect FillSpace = cells1[i];
                            gr.DrawRectangle(TableBackColor, null, FillSpace);
                            string TableHeaderText = "";
                            // ColumnHeaderText is indexed once per header cell, so it needs at
                            // least as many entries as there are header cells. A header type other
                            // than the two listed draws an empty string.
                            switch (Table.ColHeaderType) {
                                case TableHeaderTitleTypes.StaticText:
                                    TableHeaderText = Table.ColumnHeaderText[i].StaticText;
                                    break;
                                case TableHeaderTitleTypes.LangsTable:
                                    TableHeaderText = LanguageFunc.FindResourceData(Pdata, Table.ColumnHeaderText[i].ResourceTableKey, Table.ColumnHeaderText[i].ResourceTableIndexKey);
                                    break;
                            }

                            // The fill is drawn before the text so the label stays on top of its
                            // cell.
                            DrawTextFunc.DrawTextTable(Pdata, TableHeaderText, gr, FillSpace, CharDisplayType, null);
                        }
                    }
                }
            }

            //填入Row顏色
            if (!isPreviewMode) {
                if (Table.UseRow) {
                    List<Rect> cells1 = new List<Rect>();
                    if (Table.SortData == TableSort.LefttoRight) {
                        bool First = true;
                        // Row by row, stepping by col lands on column 0 of each row. When the
                        // column header is on, the first of these cells is the corner, already
                        // drawn as a column header, so it is skipped. With 3 rows and 4 columns
                        // the indices are 0, 4 and 8, and 0 is dropped.
                        for (int i = 0; i < cells.Count; i += col) {
                            if (Table.UseColumn) {
                                if (First) { First = false; continue; }
                                else { cells1.Add(cells[i]); }
                            }
                            else {
                                cells1.Add(cells[i]);
                            }
                        }
                    }
                    else if (Table.SortData == TableSort.ToptoBottom) {
                        // Column by column, indices 0 to row-1 are column 0. In RowCol mode, index
                        // 0 is the corner and is left out.
                        if (tmode == DataTableRowColumnMode.RowCol) {
                            for (int i = 1; i < row; i++) {
                                cells1.Add(cells[i]);
                            }
                        }
                        else {
                            for (int i = 0; i < row; i++) cells1.Add(cells[i]);
                        }
                    }

                    Brush TableBackColor = null;
                    switch (CharDisplayType.FontType) {
                        case FontTypes.Vector:
                            TableBackColor = CharDisplayType.VectorFont.BackColor.ToSolidColorBrush();
                            break;
                        case FontTypes.Bitmap:
                            TableBackColor = CharDisplayType.BitmapFont.BackColor.ToSolidColorBrush();
                            break;
                    }
                    if (TableBackColor.CanFreeze) TableBackColor.Freeze();

                    if (isBlink) {
                        for (int i = 0; i < cells1.Count; i++) {
                            // Drawing stops once RowHeaderText runs out, so the row header cells
                            // beyond it stay unpainted.
                            if (Table.RowHeaderText.Count <= i) break;
                            Rect FillSpace = cells1[i];
                            gr.DrawRectangle(TableBackColor, null, FillSpace);
                            string HeaderText = "";

                            // Any header type other than LangsTable uses the static text.
                            if (Table.RowHeaderType == TableHeaderTitleTypes.LangsTable) {
                                HeaderText = LanguageFunc.FindResourceData(Pdata, Table.RowHeaderText[i].ResourceTableKey, Table.RowHeaderText[i].ResourceTableIndexKey);
                            }
                            else {
                                HeaderText = Table.RowHeaderText[i].StaticText;
                            }

                            DrawTextFunc.DrawTextTable(Pdata, HeaderText, gr, FillSpace, CharDisplayType, null);
                        }
                    }
                }
            }

            //填入文字
            if (!isPreviewMode) {
                List<Rect> TableTableSpace = new List<Rect>();
                // Data cells are what is left after the header cells are removed, following the
                // mode and the listing order chosen above.
                if (tmode == DataTableRowColumnMode.RowCol) {
                    switch (Table.SortData) {
                        case TableSort.LefttoRight:
                            // Row by row in RowCol mode, the loop starts after the header row and
                            // drops column 0. With 3 rows and 3 columns this keeps indices 4, 5, 7
                            // and 8.
                            for (int i = col; i < cells.Count; i++) {
                                if ((i % col) != 0)
                                    TableTableSpace.Add(cells[i]);
                            }
                            break;
                        case TableSort.ToptoBottom:
                            // Column by column in RowCol mode, the loop starts after column 0 and
                            // drops the top cell of each column. With 3 rows and 3 columns this
                            // again keeps 4, 5, 7 and 8.
                            for (int i = row; i < cells.Count; i++) {
                                if ((i % row) != 0) {
                                    if (i < row) continue;
                                    TableTableSpace.Add(cells[i]);
                                }
                            }
                            break;
                    }
                }
                else if (tmode == DataTableRowColumnMode.Col) {
                    if (Table.SortData == TableSort.LefttoRight) {
                        // Col mode has only a header row, which row by row is the first col
                        // entries.
                        for (int i = col; i < cells.Count; i++) TableTableSpace.Add(cells[i]);
                    }
                    else if (Table.SortData == TableSort.ToptoBottom) {
                        for (int i = 0; i < cells.Count; i++) {
                            // Column by column, the header row is the top cell of each column, at
                            // every index divisible by row.
                            if (i % row == 0) continue;
                            TableTableSpace.Add(cells[i]);
                        }
                    }
                }
                else if (tmode == DataTableRowColumnMode.Row) {
                    if (Table.SortData == TableSort.LefttoRight) {
                        // Row mode has only a header column, which row by row is every index
                        // divisible by col.
                        for (int i = 0; i < cells.Count; i++) {
                            if ((i % col) != 0)
                                TableTableSpace.Add(cells[i]);
                        }
                    }
                    else if (Table.SortData == TableSort.ToptoBottom) {
                        // Column by column, the header column is indices 0 to RowNumber-1, because
                        // row equals RowNumber in this mode. Skipping indices below RowNumber
                        // keeps every later cell.
                        int ind = Math.Min(Table.ColumnNumber, Table.RowNumber);
                        for (int i = ind; i < cells.Count; i++) {
                            if (i < Table.RowNumber) {
                                continue;
                            }
                            TableTableSpace.Add(cells[i]);
                        }
                    }
                }
                else if (tmode == DataTableRowColumnMode.None) {
                    // With no headers, every cell holds data. The list is shared with cells, not
                    // copied.
                    TableTableSpace = cells;
                }

                //數值資料顯示
                if (isSimulation == SimulationModes.SWMode ||
                    isSimulation == SimulationModes.RemoteMode) {

                    switch (NumberDefault.DisplayType) {
                        case NumberDisplayType.UnSignedDec:
                            break;
                        case NumberDisplayType.SignedDec:
                            break;
                        case NumberDisplayType.BCD:
                            break;
                        case NumberDisplayType.Binary:
                            break;
                        case NumberDisplayType.Octal:
                            break;
                        case NumberDisplayType.Hex:
                            break;
                    }

                    //不是抓取Table File，表示顯示的是示意資料
                    string NumberDefaultText = DisplayFunc.NumberSampleData(NumberDefault);

                    // In software and remote simulation, each data cell is filled with the font
                    // back color and shows one sample string built from NumberDefault.
                    Brush AuxNumberClr = null;
                    switch (CharDisplayType.FontType) {
                        case FontTypes.Vector:
                            AuxNumberClr = CharDisplayType.VectorFont.BackColor.ToSolidColorBrush();
                            break;
                        case FontTypes.Bitmap:
                            AuxNumberClr = CharDisplayType.BitmapFont.BackColor.ToSolidColorBrush();
                            break;
                    }
                    if (AuxNumberClr != null) {
                        if (AuxNumberClr.CanFreeze) AuxNumberClr.Freeze();
                    }

                    int ind = 0;
                    if (isBlink) {
                        // Every data cell gets the same text, drawn after its fill so the text
                        // stays visible.
                        foreach (var item in TableTableSpace) {
                            ind++;
                            //數值資料
                            gr.DrawRectangle(AuxNumberClr, null, item);
                            DrawTextFunc.DrawTextTable(Pdata, NumberDefaultText, gr, item, CharDisplayType, null);
                        }
                    }
                }
                else {
                    // Other simulation modes draw the same sample string on the same fill, cell by
                    // cell.
                    string NumberDefaultText = DisplayFunc.NumberSampleData(NumberDefault);

                    Brush AuxNumberClr = null;
                    switch (CharDisplayType.FontType) {
                        case FontTypes.Vector:
                            AuxNumberClr = CharDisplayType.VectorFont.BackColor.ToSolidColorBrush();
                            break;
                        case FontTypes.Bitmap:
                            AuxNumberClr = CharDisplayType.BitmapFont.BackColor.ToSolidColorBrush();
                            break;
                    }
                    if (AuxNumberClr != null) {
                        if (AuxNumberClr.CanFreeze) AuxNumberClr.Freeze();
                    }
                    int ind = 0;
                    if (isBlink) {
                        foreach (var item in TableTableSpace) {
                            ind++;
                            gr.DrawRectangle(AuxNumberClr, null, item);
                            DrawTextFunc.DrawTextTable(Pdata, NumberDefaultText, gr, item, CharDisplayType, null);
                        }
                    }
                }
            }
            

            //畫出線段
            Pen TableLinePen = new Pen(Table.TableLineColor.ToSolidColorBrush(), Table.TableLineThickness);
            // Square caps extend each line by half its thickness at both ends, so horizontal and
            // vertical lines meet at the corners without gaps.
            TableLinePen.StartLineCap = PenLineCap.Square;
            TableLinePen.EndLineCap = PenLineCap.Square;
            if (TableLinePen.CanFreeze) TableLinePen.Freeze();

            // The grid extent comes from the widths and row height actually used for the cells, so
            // the lines frame the fills drawn above.
            double TotalExpectedWidth = ScaleFactor.Sum();
            double TotalExpectedHeights = row * ScaleFactories;

            double maxHeight = TotalExpectedHeights;

            // Guidelines at each line coordinate, shifted by half the pen thickness, ask WPF to
            // snap the lines to device pixels. They stay in effect until the Pop at the end.
            GuidelineSet guides = new GuidelineSet();
            gr.PushGuidelineSet(guides);
            //Row線繪圖
            for (int r = 0; r < row + 1; r++) {
                // Horizontal line r sits r row heights below the top, and the loop draws row+1
                // lines. For 3 rows of height 20 the lines land at 0, 20, 40 and 60.
                double ModifyH = 0;
                ModifyH += r * ScaleFactories;
                System.Windows.Point p1 = new System.Windows.Point(ShapeExRenderSize.X, ShapeExRenderSize.Y + ModifyH);
                System.Windows.Point p2 = new System.Windows.Point(ShapeExRenderSize.X + TotalExpectedWidth, ShapeExRenderSize.Y + ModifyH);
                guides.GuidelinesX.Add(p1.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                guides.GuidelinesX.Add(p2.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                gr.DrawLine(TableLinePen, p1, p2);
            }

            //Column線繪圖
            for (int c = 0; c < col + 1; c++) {
                // Vertical line c sits at the summed widths of the columns before it, so col+1
                // lines cover both outer edges. Widths 75 and 225 put lines at 0, 75 and 300.
                double ModifyW = 0;
                for (int i = 0; i < c; i++) ModifyW += ScaleFactor[i];
                System.Windows.Point p1 = new System.Windows.Point(ShapeExRenderSize.X + ModifyW, ShapeExRenderSize.Y);
                System.Windows.Point p2 = new System.Windows.Point(ShapeExRenderSize.X + ModifyW, ShapeExRenderSize.Y + maxHeight);
                guides.GuidelinesX.Add(p1.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                guides.GuidelinesX.Add(p2.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                gr.DrawLine(TableLinePen, p1, p2);
            }
            // This Pop pairs with PushGuidelineSet, so later drawing on gr is not snapped to this
            // table's guidelines.
            gr.Pop();
        }

        /// <summary>
        /// Recipe Table Edit
        /// </summary>
        public static void DrawTable_RecipeListEdit(GraphicRecipeListEdit DrawData, ProjectData Pdata, Rect ShapeExRenderSize, DrawingContext gr, int BlinkCnt, SimulationModes isSimulation, object[] Data, ref bool isFirstSize, ref List<double> ColumnRate, bool isPreviewMode = false) {
            // The recipe table always has one header row above RowNumber data rows and one column
            // per stored width, and its first column holds address labels.
            int row, col;
            row = DrawData.Table.RowNumber + 1;
            col = DrawData.Table.ColumnWidth.Count;
            bool isBlink = false;
            //依據Blink決定要不要顯示

            if (BlinkCnt != -1) {
                // As in DrawTable, a BlinkCnt of -1 always shows the content. Otherwise BlinkCheck
                // decides, and grid lines are drawn either way.
                if (BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay)) {
                    isBlink = true;
                }
            }
            else {
                isBlink = true;
            }

            //取得上限
            double TotalWidth = 0;
            TotalWidth = ShapeExRenderSize.Width;
            HwCommList<double> ScaleFactor = new HwCommList<double>();
            double ScaleFactories = 0;

            foreach (var item in DrawData.Table.ColumnWidth) ScaleFactor.Add(item);
            if (!isPreviewMode) {
                // Width scaling works as in DrawTable: rates of TotalWidth divided by width are
                // recorded on the first call, and widths are rebuilt from them afterwards.
                if (isFirstSize) {
                    isFirstSize = false;
                    if (ColumnRate.Count != 0) ColumnRate.Clear();
                    foreach (var item in ScaleFactor) ColumnRate.Add(TotalWidth / item);
                }
                for (int i = 0; i < ScaleFactor.Count; i++) ScaleFactor[i] = TotalWidth / ColumnRate[i];
                DrawData.Table.ColumnWidth = ScaleFactor;
                DrawData.Table.RowHeight = ScaleFactories = ShapeExRenderSize.Height / row;
            }
            else {
                // Preview splits the width equally and does not update the stored widths, row
                // height or isFirstSize.
                for (int i = 0; i < ScaleFactor.Count; i++) ScaleFactor[i] = TotalWidth / ScaleFactor.Count;
                ScaleFactories = ShapeExRenderSize.Height / row;
            }

            // This check reads the stored RowHeight, which the non-preview path has just set. A
            // negative value ends drawing before any Rect is built.
            if (DrawData.Table.RowHeight < 0) return;
            //畫出底色
            List<Rect> cells = new List<Rect>();

            // Cells are always listed column by column, so row r of column c is at index c*row+r.
            for (int c = 0; c < ScaleFactor.Count; c++) {
                double UpTo = 0;
                for (int i = 0; i < c; i++) UpTo += ScaleFactor[i];
                for (int r = 0; r < row; r++) {
                    double RowY = 0;
                    RowY += r * ScaleFactories;
                    cells.Add(new Rect(ShapeExRenderSize.X + UpTo, ShapeExRenderSize.Y + RowY, ScaleFactor[c], ScaleFactories));
                }
            }

            if (!isPreviewMode) {
                List<Rect> cells1 = new List<Rect>();
                for (int i = 0; i < cells.Count; i++) {
                    // The top cell of each column forms the header row.
                    if (i % row == 0) cells1.Add(cells[i]);
                }
                Brush TableBackColor = null;
                switch (DrawData.CharDisplay.FontType) {
                    case FontTypes.Vector:
                        TableBackColor = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();
                        break;
                    case FontTypes.Bitmap:
                        TableBackColor = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();
                        break;
                }
                if (TableBackColor.CanFreeze) TableBackColor.Freeze();
                //底色
                if (isBlink) {
                    for (int i = 0; i < cells1.Count; i++) {
                        // Index 0 is the top-left corner and stays unpainted. The other header
                        // cells are labeled Block1, Block2 and so on by column position.
                        if (i == 0) { }
                        else {
                            Rect FillSpace = cells1[i];
                            gr.DrawRectangle(TableBackColor, null, FillSpace);
                            string TableHeaderText = "Block" + i.ToString();
                            DrawTextFunc.DrawTextTable(Pdata, TableHeaderText, gr, FillSpace, DrawData.CharDisplay, null);
                        }
                    }
                }
            }

            if (!isPreviewMode) {
                List<Rect> cells1 = new List<Rect>();
                bool First = true;
                // The first row entries are column 0. Skipping the corner leaves row-1 cells,
                // labeled from Addr1 upward; for example, RowNumber 4 gives Addr1 to Addr4.
                for (int i = 0; i < row; i++) {
                    if (First) { First = false; }
                    else {
                        cells1.Add(cells[i]);
                    }
                }

                Brush TableBackColor = null;
                switch (DrawData.CharDisplay.FontType) {
                    case FontTypes.Vector:
                        TableBackColor = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();
                        break;
                    case FontTypes.Bitmap:
                        TableBackColor = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();
                        break;
                }
                if (TableBackColor.CanFreeze) TableBackColor.Freeze();


                //底色
                if (isBlink) {
                    for (int i = 0; i < cells1.Count; i++) {
                        Rect FillSpace = cells1[i];
                        gr.DrawRectangle(TableBackColor, null, FillSpace);
                        string TableHeaderText = "Addr" + (i + 1).ToString();

                        DrawTextFunc.DrawTextTable(Pdata, TableHeaderText, gr, FillSpace, DrawData.CharDisplay, null);
                    }
                }
            }

            if (!isPreviewMode) {
                List<Rect> TableTableSpace = new List<Rect>();
                // Data cells skip column 0 and the top cell of each column. With 3 rows and 2
                // columns this keeps indices 4 and 5.
                for (int i = row; i < cells.Count; i++) {
                    if ((i % row) != 0) {
                        TableTableSpace.Add(cells[i]);
                    }
                }

                //數值資料顯示
                if (isSimulation == SimulationModes.SWMode ||
                    isSimulation == SimulationModes.RemoteMode) {

                    switch (DrawData.NumberDefault.DisplayType) {
                        case NumberDisplayType.UnSignedDec:
                            break;
                        case NumberDisplayType.SignedDec:
                            break;
                        case NumberDisplayType.BCD:
                            break;
                        case NumberDisplayType.Binary:
                            break;
                        case NumberDisplayType.Octal:
                            break;
                        case NumberDisplayType.Hex:
                            break;
                    }



                    //不是抓取Table File，表示顯示的是示意資料
                    string NumberDefaultText = RecipeListEditFunc.NumberSampleData(DrawData.NumberDefault);

                    // The sample text here comes from RecipeListEditFunc. Both simulation branches
                    // then fill and label every data cell the same way.
                    Brush AuxNumberClr = null;
                    switch (DrawData.CharDisplay.FontType) {
                        case FontTypes.Vector:
                            AuxNumberClr = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();
                            break;
                        case FontTypes.Bitmap:
                            AuxNumberClr = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();
                            break;
                    }
                    if (AuxNumberClr.CanFreeze) AuxNumberClr.Freeze();
                    if (isBlink) {
                        foreach (var item in TableTableSpace) {
                            //數值資料
                            gr.DrawRectangle(AuxNumberClr, null, item);
                            DrawTextFunc.DrawTextTable(Pdata, NumberDefaultText, gr, item, DrawData.CharDisplay, null);

                        }
                    }
                }
                else {
                    // Other simulation modes draw the same sample string on the same fill.
                    string NumberDefaultText = RecipeListEditFunc.NumberSampleData(DrawData.NumberDefault);

                    Brush AuxNumberClr = null;
                    switch (DrawData.CharDisplay.FontType) {
                        case FontTypes.Vector:
                            AuxNumberClr = DrawData.CharDisplay.VectorFont.BackColor.ToSolidColorBrush();
                            break;
                        case FontTypes.Bitmap:
                            AuxNumberClr = DrawData.CharDisplay.BitmapFont.BackColor.ToSolidColorBrush();
                            break;
                    }
                    if (AuxNumberClr.CanFreeze) AuxNumberClr.Freeze();
                    if (isBlink) {
                        foreach (var item in TableTableSpace) {
                            //數值資料
                            gr.DrawRectangle(AuxNumberClr, null, item);
                            DrawTextFunc.DrawTextTable(Pdata, NumberDefaultText, gr, item, DrawData.CharDisplay, null);

                        }
                    }
                }
            }

            //畫出線段
            Pen TableLinePen = new Pen(DrawData.Table.TableLineColor.ToSolidColorBrush(), DrawData.Table.TableLineThickness);
            // Pen setup, grid extent and guidelines follow DrawTable, with col taken from the
            // number of widths.
            TableLinePen.StartLineCap = PenLineCap.Square;
            TableLinePen.EndLineCap = PenLineCap.Square;
            if (TableLinePen.CanFreeze) TableLinePen.Freeze();

            double TotalExpectedWidth = ScaleFactor.Sum();
            double TotalExpectedHeights = row * ScaleFactories;

            GuidelineSet guides = new GuidelineSet();
            gr.PushGuidelineSet(guides);
            //Row線繪圖
            for (int r = 0; r < row + 1; r++) {
                double ModifyH = 0;
                // Horizontal line r sits r row heights below the top, giving row+1 lines in total,
                // including both outer edges.
                ModifyH += r * ScaleFactories;
                System.Windows.Point p1 = new System.Windows.Point(ShapeExRenderSize.X, ShapeExRenderSize.Y + ModifyH);
                System.Windows.Point p2 = new System.Windows.Point(ShapeExRenderSize.X + TotalExpectedWidth, ShapeExRenderSize.Y + ModifyH);
                guides.GuidelinesX.Add(p1.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                guides.GuidelinesX.Add(p2.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                gr.DrawLine(TableLinePen, p1, p2);
            }

            //Column線繪圖
            for (int c = 0; c < col + 1; c++) {
                // Vertical line c sits at the summed widths of the columns before it and runs the
                // full grid height.
                double ModifyW = 0;
                for (int i = 0; i < c; i++) ModifyW += ScaleFactor[i];
                System.Windows.Point p1 = new System.Windows.Point(ShapeExRenderSize.X + ModifyW, ShapeExRenderSize.Y);
                System.Windows.Point p2 = new System.Windows.Point(ShapeExRenderSize.X + ModifyW, ShapeExRenderSize.Y + TotalExpectedHeights);
                guides.GuidelinesX.Add(p1.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                guides.GuidelinesX.Add(p2.X + TableLinePen.Thickness / 2);
                guides.GuidelinesY.Add(p2.Y + TableLinePen.Thickness / 2);
                gr.DrawLine(TableLinePen, p1, p2);
            }
            // This Pop ends the guideline set pushed before the lines were drawn.
            gr.Pop();
        }

    }
}
