using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace sydetro.Win.Extension
{
    /// <summary>
    /// Printing functions defined in a Class
    /// </summary>
    /// Main Features :
    /// 1) Ability to draw a DataGridView object in a complete page
    /// 2) Ability to fit the printed object to the page width by dividing 
    ///    long tables to list of tables vertically & horizontally 
    /// 3) Ability to print object at center of page either horizontally or
    ///    vertically
    /// 4) Ability to print paging numbers on pages
    /// 5) Ability to control fonts and colors used in the printed object
    /// 6) Ability to merge cells with equal values in consecutive rows
    class DataGridViewPrinter
    {
        #region Attributes
        /// <summary>
        /// The DataGridView object to be printed
        /// </summary>
        private DataGridView TheDataGridView;
        /// <summary>
        /// The PrintDocument document to print with
        /// </summary>
        private PrintDocument ThePrintDocument;
        /// <summary>
        /// Determine if the Table should be draw in the corner of page or at the
        /// center
        /// </summary>
        private bool IsCenterOnPage;
        /// <summary>
        /// Determine if the DataGridView object has a Title, and it's text
        /// </summary>
        private bool IsWithTitle;
        /// <summary>
        /// Also measured to size the title band, so its height decides how far below the top the
        /// table starts.
        /// </summary>
        private string TheTitleText;
        /// <summary>
        /// The font of the Title text
        /// </summary>
        private Font TheTitleFont;
        /// <summary>
        /// The color of the Title text
        /// </summary>
        private Color TheTitleColor;
        /// <summary>
        /// Determine if the DataGridView object has paging.
        /// </summary>
        private bool IsWithPaging;
        /// <summary>
        /// Number of the current row printed in the DataGridView object
        /// </summary>
        private static int CurrentRow;
        /// <summary>
        /// The page number currently printing 
        /// </summary>
        private static int PageNumber;
        /// <summary>
        /// The page width as defined in the PrintDoucment object
        /// </summary>
        private int PageWidth;
        /// <summary>
        /// The page height as defined in the PrintDoucment object
        /// </summary>
        private int PageHeight;
        /// <summary>
        /// The left margin of the page as defined in the PrintDoucment object
        /// </summary>
        private int LeftMargin;
        /// <summary>
        /// The Top margin of the page as defined in the PrintDoucment object
        /// </summary>
        private int TopMargin;
        /// <summary>
        /// The right margin of the page as defined in the PrintDoucment object
        /// </summary>
        private int RightMargin;
        /// <summary>
        /// The bottom margin of the page as defined in the PrintDoucment object
        /// </summary>
        private int BottomMargin;
        /// <summary>
        /// The current vertical drawing position on the page
        /// </summary>
        private float CurrentY;
        /// <summary>
        /// The height of the DataGridView column header as calculated
        /// </summary>
        private float RowHeaderHeight;
        /// <summary>
        /// Array of the heights of all the cells in the DataGridView object
        /// </summary>
        private List<float> RowsHeight;
        /// <summary>
        /// Array of the widths of all the DataGridView columns
        /// </summary>
        private List<float> ColumnsWidth;
        /// <summary>
        /// The width of the whole DataGridView object
        /// </summary>
        private float TheDataGridViewWidth;
        /// <summary>
        /// A pair of value that determines the range of columns to print in 
        /// a pass of the printing process
        /// </summary>
        private List<int[]> mColumnPoints;
        /// <summary>
        /// The width of the set of colmns to print in a pass of the printing 
        /// process
        /// </summary>
        private List<float> mColumnPointsWidth;
        /// <summary>
        /// Count the number of printing passes in the current page
        /// </summary>
        private int mColumnPoint;
        /// <summary>
        /// Left-aligned footer text; not drawn when empty.
        /// </summary>
        string PrinterCompanyName = "";
        /// <summary>
        /// Right-aligned footer text; when non-empty, its measured height sets the footer height
        /// instead of the left text's.
        /// </summary>
        string PrinterUseCompanyName = "";
        string AutoResizeColumn = "";
        /// <summary>
        /// Footer line height. It stays 0 when paging is off, and DrawRows also subtracts it from
        /// the usable page height.
        /// </summary>
        float pgPntHeight = 0;
        /// <summary>
        /// Used for both footer texts and measured whenever paging is on.
        /// </summary>
        Font PageStringFont = null;
        bool AutoMergeRow;
        /// <summary>
        /// Merging applies to every column when AutoMergeRow is set, otherwise only to the columns
        /// named here.
        /// </summary>
        string[] MergeRowFields = null;
        /// <summary>
        /// Padding kept on each side of every cell's text, so it is added twice to measured widths
        /// and heights.
        /// </summary>
        public int InnerMargin = 2;
        #endregion

        /// <summary>
        /// The constructor of the class. Calls the intitializer to set the 
        /// user defined values.
        /// </summary>
        /// <param name="aDataGridView">The DataGridView object to be printed</param>
        /// <param name="aPrintDocument">The PrintDocument document to print with</param>
        /// <param name="CenterOnPage">Determine if the Table should be print at 
        /// the corner of page or at the center</param>
        ///<param name="WithTitle">Determine if the DataGridView object has a 
        /// Title</param>
        ///<param name="aTitleText">The Title text to print at the top of the DataGridView 
        /// object. if the object IsWithTitle is set to False, then this parameter 
        /// has no effect</param>
        /// <param name="aTitleFont">The font of the title text</param>
        /// <param name="aTitleColor">The color of the title text</param>
        /// <param name="WithPaging">Determine if the pages are numbered</param>
        public DataGridViewPrinter(DataGridView aDataGridView,
                                    PrintDocument aPrintDocument,
                                    bool CenterOnPage, bool WithTitle,
                                    string aTitleText, Font aTitleFont,
                                    Color aTitleColor, Font m_PageStringFont, bool WithPaging, int m_InnerMargin, string m_PrinterCompanyName, string m_PrinterUseCompanyName, string m_AutoResizeColumn, bool m_AutoMergeRow, string[] m_MergeRowFields)
        {
            // The constructor only stores settings and page geometry; all measuring waits for the
            // first DrawDataGridView call, which supplies a Graphics.
            TheDataGridView = aDataGridView;
            ThePrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;
            IsWithTitle = WithTitle;
            TheTitleText = aTitleText;
            TheTitleFont = aTitleFont;
            TheTitleColor = aTitleColor;
            IsWithPaging = WithPaging;
            InnerMargin = m_InnerMargin;
            PageStringFont = m_PageStringFont;            
            AutoResizeColumn = m_AutoResizeColumn;
            AutoMergeRow = m_AutoMergeRow;
            MergeRowFields = m_MergeRowFields;
            // PageNumber is static, so it must be 0 before a new print run starts.
            PageNumber = 0;
            RowsHeight = new List<float>();
            ColumnsWidth = new List<float>();
            mColumnPoints = new List<int[]>();
            mColumnPointsWidth = new List<float>();


            
            //Calculating the PageWidth and the PageHeight
            if (!ThePrintDocument.DefaultPageSettings.Landscape)
            {
                // PaperSize gives the sheet in portrait terms, in hundredths of an inch; the
                // margins below use the same unit.
                PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Height;
            }
            else
            {
                // Landscape: the sheet's height becomes the usable width.
                PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Height;
            }

            //Calculating the PageMargins
            LeftMargin = ThePrintDocument.DefaultPageSettings.Margins.Left;
            TopMargin = ThePrintDocument.DefaultPageSettings.Margins.Top;
            RightMargin = ThePrintDocument.DefaultPageSettings.Margins.Right;
            BottomMargin = ThePrintDocument.DefaultPageSettings.Margins.Bottom;

            // CurrentRow is static too, so every instance shares it; it holds the next row to
            // print and carries across pages.
            CurrentRow = 0;
            PrinterCompanyName = m_PrinterCompanyName;
            PrinterUseCompanyName = m_PrinterUseCompanyName;
        }

        /// <summary>
        /// Calculate the size and number of lists of the table object.
        /// </summary>
        /// <param name="g">The Graphics object to do the drawing.</param>
        private void Calculate(Graphics g)
        {
            //Do calculation only at the first time
            if (mColumnPoints.Count == 0)
            {
                // Runs only while mColumnPoints is empty. ColumnsWidth gets one entry per grid column,
                // hidden ones included, so it indexes the same as Columns.
                SizeF tmpSize = new SizeF();
                TheDataGridViewWidth = 0;
                Font f;

                for (int j = 0; j < TheDataGridView.Columns.Count; j++)
                {
                    //Calculate the width of each column and keep it in ColumnsWidth[].
                    //the initial width is the column header width
                    f = TheDataGridView.Columns[j].HeaderCell.Style.Font;
                    // Header text falls back to the grid's default font when the header cell sets
                    // none.
                    if (f == null) f = TheDataGridView.DefaultCellStyle.Font;
                    tmpSize = g.MeasureString(TheDataGridView.Columns[j].HeaderText, f);
                    // Example: header text 40 wide with InnerMargin 2 gives 44; a cell text 60
                    // wide then raises it to 64.
                    float wid = tmpSize.Width + InnerMargin * 2;

                    //column header height
                    RowHeaderHeight = tmpSize.Height + InnerMargin * 2;
                    // Overwritten for every column, so the last column's header measurement
                    // decides the height, plus 5 spare units.
                    RowHeaderHeight = RowHeaderHeight + 5;

                    for (int i = 0; i < TheDataGridView.Rows.Count; i++)
                    {
                        f = TheDataGridView.Rows[i].DefaultCellStyle.Font;
                        if (f == null) f = TheDataGridView.DefaultCellStyle.Font;
                        //Calculate the height of each cell and keep it in RowsHeight[] 
                        tmpSize = g.MeasureString("Anything", f);
                        // Row height comes from a fixed sample string in the row font, not the
                        // cell text, so rows sharing a font share a height. Entries are added once
                        // per row for every column but are read by row index.
                        RowsHeight.Add(tmpSize.Height + InnerMargin * 2);

                        //adjust to the cell width
                        tmpSize = g.MeasureString(TheDataGridView.Rows[i].Cells[j].EditedFormattedValue.ToString(), f);
                        // Width grows to the widest formatted cell text, so long values widen the
                        // column rather than wrap.
                        if (tmpSize.Width + InnerMargin * 2 > wid)
                            wid = tmpSize.Width + InnerMargin * 2;
                    }
                    // A column prints only if it is visible, has non-empty header text and is not
                    // named "LASTCOL"; only such columns add to the total width. The same test
                    // recurs in every loop below.
                    if (TheDataGridView.Columns[j].Visible && TheDataGridView.Columns[j].HeaderText != "" && TheDataGridView.Columns[j].Name != "LASTCOL")
                        TheDataGridViewWidth += wid;
                    ColumnsWidth.Add(wid);
                }

                //Calculate an array of integers that keeps the list of columns that 
                //should be printed in every pass
                int mStart = 0;
                // mStart becomes the first printable column index; it stays 0 if no column is
                // printable.
                for (int j = 0; j < TheDataGridView.Columns.Count; j++)
                    if (TheDataGridView.Columns[j].Visible && TheDataGridView.Columns[j].HeaderText != "" && TheDataGridView.Columns[j].Name != "LASTCOL")
                    {
                        mStart = j;
                        break;
                    }

                // mEnd is one past the last printable column, or Columns.Count if none is
                // printable.
                int mEnd = TheDataGridView.Columns.Count;
                for (int j = TheDataGridView.Columns.Count - 1; j >= 0; j--)
                    if (TheDataGridView.Columns[j].Visible && TheDataGridView.Columns[j].HeaderText != "" && TheDataGridView.Columns[j].Name != "LASTCOL")
                    {
                        mEnd = j + 1;
                        break;
                    }

                float tmpWidth = TheDataGridViewWidth;
                float pageWidth = PageWidth - LeftMargin - RightMargin;

                // Split into column groups only when the whole table is wider than the page.
                // Example: width 500 with columns 200, 200, 200 gives groups [0,2) of width 400
                // and [2,3) of width 200.
                if (TheDataGridViewWidth > pageWidth)
                {
                    tmpWidth = 0;

                    for (int j = 0; j < TheDataGridView.Columns.Count; j++)
                    {
                       if (TheDataGridView.Columns[j].Visible && TheDataGridView.Columns[j].HeaderText != "" && TheDataGridView.Columns[j].Name != "LASTCOL")
                        {
                            tmpWidth += ColumnsWidth[j];
                            // The overflowing column starts the next group; a single column wider
                            // than the page still forms a group of its own.
                            if (tmpWidth > pageWidth)
                            {
                                tmpWidth = tmpWidth - ColumnsWidth[j];
                                // At this point mEnd equals j, so the closed group stops just
                                // before the overflowing column.
                                mColumnPoints.Add(new int[2] { mStart, mEnd });
                                mColumnPointsWidth.Add(tmpWidth);
                                mStart = j;
                                tmpWidth = ColumnsWidth[j];
                            }
                        }
                        // Set for every column, printable or not, so a group's range can include
                        // hidden columns lying inside it.
                        mEnd = j + 1;
                    }
                }

                // The last (or only) group is always added, so mColumnPoints holds at least one
                // entry.
                mColumnPoints.Add(new int[2] { mStart, mEnd });
                mColumnPointsWidth.Add(tmpWidth);
                mColumnPoint = 0;
            }
        }

        /// <summary>
        /// Draw the page footer, the title and the column headers
        /// </summary>
        /// <param name="g">The Graphics object to do the drawing</param>
        private void DrawHeader(Graphics g)
        {
            // Runs on every page, so the footer, title and column headers repeat on each one.
            CurrentY = TopMargin;
            if (IsWithPaging)
            {
                // PageNumber counts only when paging is on; otherwise the title shows page 0.
                PageNumber++;

                
                StringFormat pf = new StringFormat();
                pf.LineAlignment = StringAlignment.Near;

                if (PrinterUseCompanyName != "")
                {
                    pgPntHeight = g.MeasureString(PrinterUseCompanyName, PageStringFont).Height;
                }
                else
                {
                    pgPntHeight = g.MeasureString(PrinterCompanyName, PageStringFont).Height;
                }

                // The footer sits on the bottom margin. Example: page height 1100, bottom margin
                // 100 and a 15-high line give y 985.
                float pgPnt_y = PageHeight - BottomMargin - pgPntHeight;

                // Both texts share one rectangle across the usable width; alignment alone puts one
                // at each end.
                RectangleF drawPageNumberRect = new RectangleF(LeftMargin, pgPnt_y, PageWidth - LeftMargin - RightMargin, pgPntHeight);

                if (PrinterCompanyName != "")
                {
                    pf.Alignment = StringAlignment.Near;
                    g.DrawString(PrinterCompanyName, PageStringFont, new SolidBrush(Color.Black), drawPageNumberRect, pf);
                }

                if (PrinterUseCompanyName != "")
                {
                    pf.Alignment = StringAlignment.Far;

                    g.DrawString(PrinterUseCompanyName, PageStringFont, new SolidBrush(Color.Black), drawPageNumberRect, pf);
                }

                // The table also moves down by the footer height, although the footer itself is
                // drawn at the bottom.
                CurrentY += pgPntHeight;
            }
            //Print the title if it is determined that the DataGridView object has a title
            if (IsWithTitle)
            {
                string s = "Page : " + PageNumber.ToString();
                string t = "Date : " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();

                string z = s + "\r\n" +t;


                StringFormat TitleFormat = new StringFormat();
                TitleFormat.Trimming = StringTrimming.Word;
                TitleFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;

                // Centered layout stacks the date over the page number in two lines; otherwise
                // they share one line.
                if (IsCenterOnPage)
                {
                    TitleFormat.Alignment = StringAlignment.Center;
                    z = t + "\r\n" + s;
                }
                else
                {
                    TitleFormat.Alignment = StringAlignment.Near;
                    z = t + "    " + s;
                }


                // The band is as high as the title text; the page/date block is fitted into this
                // same band.
                RectangleF TrectTitle = new RectangleF(LeftMargin, (float)CurrentY, (PageWidth - RightMargin - LeftMargin), g.MeasureString(TheTitleText, TheTitleFont).Height);

                g.DrawString(TheTitleText, TheTitleFont, new SolidBrush(TheTitleColor), TrectTitle, TitleFormat);

                // A fixed 8-point font, independent of the grid and title fonts.
                Font TFont = new Font("나눔고딕", 8, FontStyle.Regular, GraphicsUnit.Point);
                int Tgwidth = (int)g.MeasureString(z, TFont).Width + 20;
                // The title has already been drawn, so changing the format now only moves the
                // page/date text to the bottom right, 3 units above the band's lower edge.
                TitleFormat.Alignment = StringAlignment.Far;
                TitleFormat.LineAlignment = StringAlignment.Far;

                g.DrawString(z, TFont, new SolidBrush(Color.Black), new RectangleF(TrectTitle.Left, TrectTitle.Top, TrectTitle.Width, TrectTitle.Height - 3), TitleFormat);

                //Move the current Y position after the title
                CurrentY += g.MeasureString(TheTitleText, TheTitleFont).Height;
            }

        //Calculate the left margin of the table
        float CurrentX = LeftMargin;
                // Centering offset is half the spare width of the current column group. Example:
                // usable width 700 and group width 500 give 100.
                if (IsCenterOnPage)
                CurrentX += (PageWidth - RightMargin - LeftMargin - (float)mColumnPointsWidth[mColumnPoint]) / 2;

        //Set the Brushes
        Color clo = TheDataGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            // Empty colors fall back to the grid's default cell style.
            if (clo.IsEmpty) clo = TheDataGridView.DefaultCellStyle.ForeColor;
                SolidBrush ForeBrush = new SolidBrush(clo);
                Color clb = TheDataGridView.ColumnHeadersDefaultCellStyle.BackColor;
            if (clb.IsEmpty) clb = TheDataGridView.DefaultCellStyle.BackColor;
                SolidBrush BackBrush = new SolidBrush(clb);
                Pen LinePen = new Pen(TheDataGridView.GridColor, 1);
        Font tmpFont = TheDataGridView.ColumnHeadersDefaultCellStyle.Font;
            if (tmpFont == null) tmpFont = TheDataGridView.DefaultCellStyle.Font;
                //Draw the header background
                RectangleF rect = new RectangleF(CurrentX, CurrentY,
                                    (float)mColumnPointsWidth[mColumnPoint],
                                    RowHeaderHeight);
            // One background rectangle covers the whole group before the text and borders are
            // drawn per column.
            g.FillRectangle(BackBrush, rect);

            //Set the format of the header columns to be printed
            StringFormat cellFormat = new StringFormat();
            cellFormat.Trimming = StringTrimming.Word;
                cellFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;

        //Print the needed columns headers
        int col = (int)mColumnPoints[mColumnPoint].GetValue(0);
                // Walks only the current column group; skipped columns do not move X.
                while (col < (int)mColumnPoints[mColumnPoint].GetValue(1))
                {
                    if (!(TheDataGridView.Columns[col].Visible && TheDataGridView.Columns[col].HeaderText != "" && TheDataGridView.Columns[col].Name != "LASTCOL"))
                    {
                        col += 1;
                        continue;
                    }
                    float tmpWidth = ColumnsWidth[col];

                // A header cell font replaces tmpFont and stays in effect for later columns that
                // set none.
                if (TheDataGridView.Columns[col].HeaderCell.Style.Font != null) tmpFont = TheDataGridView.Columns[col].HeaderCell.Style.Font;
                // Alignment is read from the enum name, so TopRight, MiddleRight and BottomRight
                // all map to Far, and NotSet and the Left values map to Near.
                if (TheDataGridView.Columns[col].HeaderCell.Style.Alignment.ToString().Contains("Right")) cellFormat.Alignment = StringAlignment.Far;
                else if (TheDataGridView.Columns[col].HeaderCell.Style.Alignment.ToString().Contains("Center")) cellFormat.Alignment = StringAlignment.Center;
                else cellFormat.Alignment = StringAlignment.Near;
                cellFormat.LineAlignment = StringAlignment.Center;
                        // Text keeps InnerMargin clear on the left, right and top; the border
                        // below uses the full cell.
                        RectangleF TrectCol = new RectangleF(CurrentX + InnerMargin, CurrentY + InnerMargin, tmpWidth - InnerMargin * 2, RowHeaderHeight - InnerMargin);
                        g.DrawString(TheDataGridView.Columns[col].HeaderText, tmpFont, ForeBrush, TrectCol, cellFormat);

                //Draw the border of the cell
                if (TheDataGridView.RowHeadersBorderStyle != DataGridViewHeaderBorderStyle.None)
                  g.DrawRectangle(LinePen, CurrentX, CurrentY, tmpWidth, RowHeaderHeight);

                    CurrentX += tmpWidth;
                    col += 1;
                }

                //Move the current Y position to print the data rows next
                CurrentY += RowHeaderHeight;
    }

        /// <summary>
        /// Draw a set of rows defined in the pass
        /// </summary>
        /// <param name="g">The Graphics object to do the drawing</param>
        /// <returns>True if there is remaining cells need to be printed, and
        /// False of all cells has been printed</returns>
        private bool DrawRows(Graphics g)
        {
            Pen LinePen = new Pen(TheDataGridView.GridColor, 1);
            StringFormat cellformat = new StringFormat();
            cellformat.Trimming = StringTrimming.Word;
            cellformat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
            cellformat.LineAlignment = StringAlignment.Center;
            


                // Marks cells covered by a merged cell above, keyed "row x col" (for example
                // "5x2"). It is created anew on each call, so marks do not carry over to the next
                // page.
                NameValueCollection mRow = new NameValueCollection();

                while (CurrentRow < TheDataGridView.Rows.Count)
                {
                    // Hidden rows draw nothing and take no height.
                    if (TheDataGridView.Rows[CurrentRow].Visible)
                    {
                        //Set the text font and colors
                        Font tmpFont = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.Font;
                        if (tmpFont == null) tmpFont = TheDataGridView.DefaultCellStyle.Font;
                        Color clr = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.ForeColor;
                        if (clr.IsEmpty) clr = TheDataGridView.DefaultCellStyle.ForeColor;
                        SolidBrush ForeBrush = new SolidBrush(clr);
                        Color clbb = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.BackColor;
                        SolidBrush BackBrush;
                        SolidBrush AltBackBrush;
                        if (clbb.IsEmpty)
                        {
                            BackBrush = new SolidBrush(TheDataGridView.DefaultCellStyle.BackColor);
                            AltBackBrush = new SolidBrush(TheDataGridView.AlternatingRowsDefaultCellStyle.BackColor);
                        }
                        else
                        {
                            BackBrush = new SolidBrush(clbb);
                            AltBackBrush = new SolidBrush(clbb);
                        }

                        //Calculate the starting x,y points of the current page
                        float CurrentX = LeftMargin;
                        // Same offset as the header, so the rows line up under it.
                        if (IsCenterOnPage)
                            CurrentX += (PageWidth - RightMargin - LeftMargin - (float)mColumnPointsWidth[mColumnPoint]) / 2;

                        //Calculate the dimentions of the row cells
                        RectangleF rect = new RectangleF(CurrentX, CurrentY,
                                            (float)mColumnPointsWidth[mColumnPoint],
                                            RowsHeight[CurrentRow]);

                        //Print the needed cells of the current row bounded by the x,y
                        //points and the dimentions
                        int col = (int)mColumnPoints[mColumnPoint].GetValue(0);

                        while (col < (int)mColumnPoints[mColumnPoint].GetValue(1))
                        {
                            if (!(TheDataGridView.Columns[col].Visible && TheDataGridView.Columns[col].HeaderText != "" && TheDataGridView.Columns[col].Name != "LASTCOL"))
                            {
                                col += 1;
                                continue;
                            }

                float tmpWidth = ColumnsWidth[col];
                        float tmpheight = RowsHeight[CurrentRow];

                string _mKey = CurrentRow.ToString() + "x" + col.ToString();
                string mChk = mRow.Get(_mKey).ToTrim();

                        // A marked cell is left blank, but X still advances by its width so later
                        // columns stay aligned.
                        if (mChk != "")
                        {
                            CurrentX = CurrentX + tmpWidth;
                            col += 1;
                        }
                        else
                        {
                            // Cell text follows the column header's alignment, not the cell's own
                            // style.
                            if (TheDataGridView.Columns[col].HeaderCell.Style.Alignment.ToString().Contains("Right")) cellformat.Alignment = StringAlignment.Far;
                            else if (TheDataGridView.Columns[col].HeaderCell.Style.Alignment.ToString().Contains("Center")) cellformat.Alignment = StringAlignment.Center;
                            else cellformat.Alignment = StringAlignment.Near;

                            RectangleF TOrect = new RectangleF(CurrentX + InnerMargin, CurrentY + InnerMargin, tmpWidth - InnerMargin * 2, tmpheight - InnerMargin);

                            if (AutoMergeRow || (MergeRowFields != null && iasm.Identify.isExistInArray(MergeRowFields, TheDataGridView.Columns[col].Name)))
                            {
                                string _T1 = TheDataGridView.Rows[CurrentRow].Cells[col].EditedFormattedValue.ToString();

                                // Empty text never starts a merge.
                                if (_T1 != "")
                                {
                                    int mRowIdx = CurrentRow + 1;
                                    float mP = CurrentX;
                                    float mC = CurrentY;
                                    int mMergeCnt = 0;
                                    float mTmpCnt = RowsHeight[CurrentRow];

                                    if (mRowIdx < TheDataGridView.Rows.Count)
                                    {
                                        while (true)
                                        {
                                            // Walks down consecutive rows while the formatted text
                                            // matches exactly, marking each one so that it is
                                            // skipped when its turn comes.
                                            if (TheDataGridView.Rows[mRowIdx].Visible && (int)(CurrentY + mTmpCnt) > PageHeight - TopMargin - BottomMargin - pgPntHeight) break;
                                            string _T2 = TheDataGridView.Rows[mRowIdx].Cells[col].EditedFormattedValue.ToString();

                                            if (_T1 != _T2) break;
                                            mMergeCnt = mMergeCnt + 1;
                                            if (TheDataGridView.Rows[mRowIdx].Visible) mTmpCnt = mTmpCnt + RowsHeight[mRowIdx];
                                            mRow.Set(mRowIdx.ToString() + "x" + col.ToString(), "1");

                                            mC = mC + RowsHeight[mRowIdx];
                                            mRowIdx = mRowIdx + 1;

                                            if (mRowIdx >= TheDataGridView.Rows.Count) break;
                                        }

                                        // Example: three rows 20 high, all reading "A", give one
                                        // cell 60 high; the second and third rows are marked.
                                        if (mMergeCnt > 0)
                                        {
                                            tmpheight = mTmpCnt;
                                            TOrect = new RectangleF(TOrect.X, TOrect.Y, TOrect.Width, tmpheight - InnerMargin);
                                        }
                                    }
                                }
                            }

                            //Draw cells data
                            g.DrawString(TheDataGridView.Rows[CurrentRow].Cells[col].EditedFormattedValue.ToString(), tmpFont,
                                            ForeBrush, TOrect, cellformat);

                            //Draw the cell borders
                            if (TheDataGridView.CellBorderStyle != DataGridViewCellBorderStyle.None)
                                g.DrawRectangle(LinePen, CurrentX, CurrentY, tmpWidth, tmpheight);

                            CurrentX += tmpWidth;
                            col += 1;
                        }
                        }

                        //Increase the current Y position to move to the next row
                        CurrentY += RowsHeight[CurrentRow];

                        //If the height of the page already filled, then exit loop
                        if ((int)CurrentY > PageHeight - TopMargin - BottomMargin - pgPntHeight)
                        {
                            // The page is full: move past this row so the next page resumes at the
                            // following one, and report that more remains.
                            CurrentRow++;
                            return true;
                        }
                    }
                    CurrentRow++;
                }

            //Reset the current row for further pass
            CurrentRow = 0;
            // All rows are done for this group, so rows restart at 0 and the next column group
            // prints on the next page.
            mColumnPoint++;

            // After the last group, reset to the first one and return false to end the job.
            if (mColumnPoint == mColumnPoints.Count)
            {
                mColumnPoint = 0;
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// The main function to be called when attempt to print an object.
        /// It should be called repeatedly until it return a False value
        /// </summary>
        /// <param name="g">The Graphics object to do the drawing</param>
        /// <returns>True if there is remaining cells need to be printed, and
        /// False of all cells has been printed</returns>
        public bool DrawDataGridView(Graphics g)
        {
            // Call once per PrintPage event and set HasMorePages from the result. Any exception
            // ends printing by returning false, with no error shown.
            try
            {
                //Call the Calculate only in the begging to do the initializations
                Calculate(g);
                //Begin by drawing the title of the table
                DrawHeader(g);
                bool bContinue = DrawRows(g);
                return bContinue;
            }
            catch (Exception)
            {
                return false;
            }
        }



        }
}
