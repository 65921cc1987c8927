/*
 * Measures text the way a table will draw it and keeps a table's per-column and per-row lists in
 * step with its declared size. CreateTableText builds a WPF FormattedText from a vector font
 * setting, filling in defaults for a missing language, font name or size. CrateTextWidth and
 * CrateTextHeight measure with that text or with the bitmap font helper. TableGetColRowMode turns
 * the row and column header flags into a mode. TransTableRowCol uses that mode to rebuild
 * ColumnWidth, ColumnHeaderText and RowHeaderText to the right counts, calling DataTableFunc to
 * fit widths and row height.
 */
using System.Linq;
using sydetro;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LibrarySolution
{
    public static class TableFunc
    {
        /// <summary>
        /// Empty; calling it has no effect.
        /// </summary>
        public static void Init()
        {
        }

        //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 텍스트 가로길이를 빌드하고 만드는 함수
        /// </summary>
        public static double CrateTextWidth(string text, CharDisplay DrawText)
        {
            double value = 0;
            // Font types other than Vector and Bitmap measure as 0.
            switch (DrawText.FontType)
            {
                case FontTypes.Vector:
                    FormattedText formattedText = CreateTableText(text, DrawText.VectorFont);

                    // FontHStretch is a percentage: a formatted width of 50 with a stretch of 120
                    // yields 60.
                    value = formattedText.Width * (float)((float)DrawText.VectorFont.FontHStretch / 100f);
                    break;

                case FontTypes.Bitmap:
                    value = FontFunc.GetBitmapFontSize(text, DrawText.BitmapFont).Width;
                    break;
            }
            return value;
        }
        /// <summary>
        /// 텍스트 세로길이를 빌드하고 만드는 함수
        /// </summary>
        public static double CrateTextHeight(string text, CharDisplay DrawText)
        {
            double value = 0;
            // Vertical size is taken as measured; FontHStretch only affects widths.
            switch (DrawText.FontType)
            {
                case FontTypes.Vector:
                    FormattedText formattedText = CreateTableText(text, DrawText.VectorFont);

                    value = formattedText.Height;
                    break;

                case FontTypes.Bitmap:
                    value = FontFunc.GetBitmapFontSize(text, DrawText.BitmapFont).Height;
                    break;
            }

            return value;
        }

        //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 텍스트 빌드함수, 사용하는 언어에 따른 폰트를 가져올수있다.
        /// </summary>
        public static FormattedText CreateTableText(string text, VectorFontDisplay DrawText)
        {
            // An empty language falls back to "ko-kr", which is passed to
            // CultureInfo.GetCultureInfo below.
            string m_Lang = iasm.Language;
            if (m_Lang.IsNullOrEmpty()) m_Lang = "ko-kr";

            string str = "";
            // Null text becomes an empty string, since FormattedText does not accept a null
            // string.
            if (text != null)
                str = text;
            if (str == null) str = "";

            string fontName = DrawText.FontName;
            // An empty font name falls back to "tahoma".
            if (fontName.IsNullOrEmpty()) fontName = "tahoma";

            // A size of 0 falls back to 10, and the size actually used is three quarters of the
            // setting, e.g. 16 becomes 12.
            double FontSize = DrawText.FontSizes;
            if (FontSize == 0) FontSize = 10;


            FormattedText m_Text = new FormattedText(str
                , System.Globalization.CultureInfo.GetCultureInfo(m_Lang)
                , System.Windows.FlowDirection.LeftToRight
                , new Typeface(fontName)
                , FontSize * 0.75
                , System.Windows.Media.Brushes.White);

            // Bold and italic apply to the whole text and so change its measured size.
            if (DrawText.FontBold) m_Text.SetFontWeight(System.Windows.FontWeights.Bold);
            if (DrawText.FontItalic) m_Text.SetFontStyle(System.Windows.FontStyles.Italic);

            // Strikethrough and underline are each drawn with a 1-unit pen in the font's
            // ForeColor; the collection is applied only if at least one of them was added.
            System.Windows.TextDecorationCollection textDecorations = new System.Windows.TextDecorationCollection();
            if (DrawText.StrikeThought)
            {
                TextDecoration Decorations = new System.Windows.TextDecoration(
                    TextDecorationLocation.Strikethrough
                    , new Pen(new SolidColorBrush(DrawText.ForeColor.ToMediaColor()), 1)
                    , 0
                    , TextDecorationUnit.FontRecommended
                    , TextDecorationUnit.FontRecommended);

                textDecorations.Add(Decorations);
            }

            if (DrawText.UnderLine)
            {
                TextDecoration Decorations = new System.Windows.TextDecoration(
                    TextDecorationLocation.Underline
                    , new Pen(new SolidColorBrush(DrawText.ForeColor.ToMediaColor()), 1)
                    , 0
                    , TextDecorationUnit.FontRecommended
                    , TextDecorationUnit.FontRecommended);

                textDecorations.Add(Decorations);
            }

            if (textDecorations.Count != 0)
                m_Text.SetTextDecorations(textDecorations);

            return m_Text;
        }

        /// <summary>
        /// Extension method mapping the two flags to a mode: both on give RowCol, columns only give
        /// Col, rows only give Row, and neither gives None.
        /// </summary>
        public static DrawClass.DataTableRowColumnMode TableGetColRowMode(this TableSetting Table)
        {

            /// <summary>
            /// 선택된 옵션에 따른 표시모드
            /// </summary>
            DrawClass.DataTableRowColumnMode ColRowmode = DrawClass.DataTableRowColumnMode.None;

            #region 표시 모드 체크


            if (Table.UseRow && Table.UseColumn)
            {
                ColRowmode = DrawClass.DataTableRowColumnMode.RowCol;
            }
            else if (!Table.UseRow && Table.UseColumn)
            {
                ColRowmode = DrawClass.DataTableRowColumnMode.Col;
            }
            else if (Table.UseRow && !Table.UseColumn)
            {
                ColRowmode = DrawClass.DataTableRowColumnMode.Row;
            }
            else if (!Table.UseRow && !Table.UseColumn)
            {
                ColRowmode = DrawClass.DataTableRowColumnMode.None;
            }

            #endregion

            return ColRowmode;
        }
        public static void TransTableRowCol(ProjectData Pdata, NumberExpressionType Numberinfo, TableSetting Table
            , CharDisplay CharDisplay)
        {
            /// <summary>
            /// 선택된 옵션에 따른 표시모드
            /// </summary>
            DrawClass.DataTableRowColumnMode ColRowmode = TableFunc.TableGetColRowMode(Table);

            #region 표시 모드에 따른 크기체크

            /// <summary>
            /// 스캔될 row개수
            /// </summary>
            int m_RowCount = 0;
            /// <summary>
            /// 스캔될 Col개수
            /// </summary>
            int m_ColCount = 0;

            // Each header kind in use adds one slot to the count: with ColumnNumber 3, RowNumber 4
            // and both headers on, there are 4 column slots and 5 row slots.
            switch (ColRowmode)
            {
                case DrawClass.DataTableRowColumnMode.RowCol:
                    m_ColCount = Table.ColumnNumber + 1;
                    m_RowCount = Table.RowNumber + 1;
                    break;

                case DrawClass.DataTableRowColumnMode.Row:
                    m_ColCount = Table.ColumnNumber + 1;
                    m_RowCount = Table.RowNumber;
                    break;

                case DrawClass.DataTableRowColumnMode.Col:
                    m_ColCount = Table.ColumnNumber;
                    m_RowCount = Table.RowNumber + 1;
                    break;

                case DrawClass.DataTableRowColumnMode.None:
                    m_ColCount = Table.ColumnNumber;
                    m_RowCount = Table.RowNumber;
                    break;

                default:
                    break;
            }
            #endregion

            #region 폭자리 재처리, 필요갯수만큼 증설
            // Old widths are copied before clearing so existing columns keep their width.
            double[] OldColumnWidth = Table.ColumnWidth.ToArray();
            if (Table.ColumnWidth.Count > 0)
                Table.ColumnWidth.Clear();

            double m_ColAddWidthSize = 0;
            for (int loop = 0; loop < m_ColCount; loop++)
            {
                // Kept widths are truncated to whole numbers, e.g. 37.8 becomes 37; added columns
                // start at 0 and are then sized by AutoWidth.
                if (OldColumnWidth.Length > loop)
                    m_ColAddWidthSize = (int)OldColumnWidth[loop];
                else
                    m_ColAddWidthSize = 0;

                Table.ColumnWidth.Add(m_ColAddWidthSize);
            }

            // Runs before ColumnHeaderText is rebuilt, so it measures the header list as it stood
            // on entry; with these flags it only raises widths.
            DataTableFunc.AutoWidth(Pdata, Numberinfo, Table, CharDisplay, false, true);

            #endregion

            #region 텍스트 폭

            TableHeaderSetting[] OldColumeHeaderText = Table.ColumnHeaderText.ToArray();
            if (Table.ColumnHeaderText.Count > 0)
                Table.ColumnHeaderText.Clear();

            for (int loop = 0; loop < m_ColCount; loop++)
            {
                #region Header Text 구성

                TableHeaderSetting newGroupSetting;
                // Slot 0 is always replaced by a new header with empty text, whatever the mode and
                // whatever it held before.
                if (loop == 0) //첫번째칸은 비워두고
                {
                    newGroupSetting = new TableHeaderSetting()
                    {
                        StaticText = "",
                    };
                }
                else
                {
                    // Existing headers from slot 1 on are reused as the same objects; new slots
                    // are named from a one-based index, so slot 3 becomes "Col4".
                    if (OldColumeHeaderText.Length > loop)
                    {
                        newGroupSetting = OldColumeHeaderText[loop];
                    }
                    else
                    {
                        newGroupSetting = new TableHeaderSetting()
                        {
                            StaticText = "Col" + (loop + 1).ToString(),
                        };
                    }
                }
                Table.ColumnHeaderText.Add(newGroupSetting);
                #endregion
            }

            // Raises RowHeight to fit one line of text if it is smaller, and never lowers it.
            DataTableFunc.AutoHeight(Pdata, Numberinfo, Table, CharDisplay, false, true);

            #endregion

            #region Row Header Text 구성

            // Row headers keep every existing entry, including slot 0. New ones are named "Row"
            // plus the one-based index, so an added slot 0 would be "Row1".
            TableHeaderSetting[] OldRowHeaderText = Table.RowHeaderText.ToArray();
            if (Table.RowHeaderText.Count > 0)
                Table.RowHeaderText.Clear();
            
            for (int loop = 0; loop < m_RowCount; loop++)
            {
                TableHeaderSetting newGroupSetting;
                if (OldRowHeaderText.Length > loop)
                    newGroupSetting = OldRowHeaderText[loop];
                else
                {
                    newGroupSetting = new TableHeaderSetting()
                    {
                        StaticText = "Row" + (loop + 1).ToString(),
                    };
                }
                Table.RowHeaderText.Add(newGroupSetting);
            }

            #endregion
        }
    }
}
