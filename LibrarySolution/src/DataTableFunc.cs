/*
 * Sizes a data table's cells from the text they must show. Each width is the larger of the
 * measured header text and a sample number string, and each height is the height of one measured
 * character, with the font's margins added to both. AutoWidth and AutoHeight either write the
 * results back into the TableSetting or, when told not to change anything, return a total instead.
 * When they write, they only grow values unless forced. RowHeaderWidth supplies the first column's
 * width when row headers are in use, and DataTableMinsize adds the same figures into an overall
 * size without touching the table. All measuring goes through TableFunc.CrateTextWidth and
 * CrateTextHeight with the same CharDisplay.
 */
using System;
using System.Linq;
using sydetro;
using System.Windows;
using System.Windows.Controls;

namespace LibrarySolution
{
    public static class DataTableFunc
    {
        /// <summary>
        /// Has an empty body; calling it does nothing.
        /// </summary>
        public static void Init()
        {
            
        }

        //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 테이블 각 열의 폭을 헤더 텍스트와 숫자 표시폭에 맞게 계산하는 함수
        /// 1. Pdata, Numberinfo 넘버데이터의 정보
        /// 2. Table 표출 테이블 정보
        /// 3. isWidthChange 가 false 이면 폭을 바꾸지 않고 합계를 결과로 돌려준다
        /// </summary>
        public static double AutoWidth(ProjectData Pdata, NumberExpressionType Numberinfo, TableSetting Table
            , CharDisplay CharDisplay, bool ForeWidthChange = false, bool isWidthChange = true)
        {
            // Stays 0 when isWidthChange is true, because the sum is only accumulated in the
            // branch that leaves the widths alone.
            double Result = 0;

            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSize = 0;
            // Margin elements 0 and 2 are added to every measured width; for a font type other
            // than Vector or Bitmap the padding stays 0.
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSize = CharDisplay.VectorFont.Margin[0] + CharDisplay.VectorFont.Margin[2];
                    break;

                case FontTypes.Bitmap:
                    AddSize = CharDisplay.BitmapFont.Margin[0] + CharDisplay.BitmapFont.Margin[2];
                    break;

                default:
                    break;
            }

            // One sample number, measured once, is the minimum width of every column whose width
            // comes from numbers.
            string NumbSample = DisplayFunc.NumberSampleData(Numberinfo);
            double NumbBaseWidth = TableFunc.CrateTextWidth(NumbSample, CharDisplay) + AddSize;

            // The loop runs over the column header list but reads and writes ColumnWidth at the
            // same index, so ColumnWidth needs at least as many entries as ColumnHeaderText.
            for (int LoopPosition = 0; LoopPosition < Table.ColumnHeaderText.Count; LoopPosition++)
            {
                TableHeaderSetting TableHeader = Table.ColumnHeaderText[LoopPosition];

                #region 헤더 텍스트 연결
                /// <summary>
                /// 출력될 Column 헤더 텍스트
                /// </summary>
                string TwidthValue = "";
                // A header type other than the two handled cases leaves the text empty, so the
                // column width then comes from the number sample alone.
                switch (Table.ColHeaderType)
                {
                    case TableHeaderTitleTypes.StaticText:
                        TwidthValue = TableHeader.StaticText;
                        break;

                    case TableHeaderTitleTypes.LangsTable:
                        TwidthValue = LanguageFunc.FindResourceData(Pdata, TableHeader.ResourceTableKey, TableHeader.ResourceTableIndexKey);
                        break;
                }
                #endregion

                double oldW = Table.ColumnWidth[LoopPosition];
                double FullW = TableFunc.CrateTextWidth(TwidthValue, CharDisplay) + AddSize;
                //그림형식의 문자사이즈를 적용하거나
                //벡터형식의 문자사이즈를 적용하거나
                //값을 연산한다.
                double tempW = 0;

                //첫 열의 타이틀까지 감안한 폭의길이
                //나머지 열은 숫자출력 길이만 감안한 
                if (LoopPosition == 0)
                {
                    // With row headers on, column 0 holds the row titles, so its width is the
                    // widest row title and neither the column header nor the number sample is
                    // considered.
                    if (Table.UseRow)
                        tempW = RowHeaderWidth(Pdata, Numberinfo, Table, CharDisplay);
                    else
                        tempW = Math.Max(FullW, NumbBaseWidth);
                }
                else
                {
                    // Example: header text measures 40 and the margins add 4, giving 44; the
                    // number sample plus margins is 30; tempW is 44.
                    tempW = Math.Max(FullW, NumbBaseWidth);
                }

                if (isWidthChange)
                {
                    if (ForeWidthChange)
                    {
                        Table.ColumnWidth[LoopPosition] = tempW;
                    }
                    else
                    {
                        // Without ForeWidthChange, widths only grow: with an old width of 50 and
                        // tempW 44 the column stays 50, while an old width of 20 becomes 44.
                        if (oldW < tempW)
                            Table.ColumnWidth[LoopPosition] = tempW;
                    }
                }
                else
                {
                    Result += tempW;
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns the width of the row title with the most characters, plus the horizontal
        /// margins; Numberinfo is not used. The title is chosen by string length, not by measured
        /// width, so a shorter string in wider glyphs can lose to a longer one. With no row
        /// headers, an empty string is measured and only the margins remain.
        /// </summary>
        public static double RowHeaderWidth(ProjectData Pdata, NumberExpressionType Numberinfo, TableSetting Table
            , CharDisplay CharDisplay)
        {
            double Result = 0;
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSize = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSize = CharDisplay.VectorFont.Margin[0] + CharDisplay.VectorFont.Margin[2];
                    break;

                case FontTypes.Bitmap:
                    AddSize = CharDisplay.BitmapFont.Margin[0] + CharDisplay.BitmapFont.Margin[2];
                    break;

                default:
                    break;
            }
            #region 가장 긴 Row Title을 구한다.
            string TwidthValue = "";
            for (int LoopPosition = 0; LoopPosition < Table.RowHeaderText.Count; LoopPosition++)
            {
                TableHeaderSetting TableHeader = Table.RowHeaderText[LoopPosition];
                string TempWidthValue = "";
                #region 헤더 텍스트 연결
                switch (Table.RowHeaderType)
                {
                    case TableHeaderTitleTypes.StaticText:
                        TempWidthValue = TableHeader.StaticText;
                        break;

                    case TableHeaderTitleTypes.LangsTable:
                        TempWidthValue = LanguageFunc.FindResourceData(Pdata, TableHeader.ResourceTableKey, TableHeader.ResourceTableIndexKey);
                        break;
                }

                // The strict comparison keeps the first of several equally long titles.
                if (TwidthValue.Length < TempWidthValue.Length)
                    TwidthValue = TempWidthValue;

                #endregion
            }
            #endregion

            double tempW = TableFunc.CrateTextWidth(TwidthValue, CharDisplay) + AddSize;
            Result = tempW;

            return Result; 
        }

        /// <summary>
        /// 테이블 행의 높이를 문자 높이에 맞게 계산하는 함수
        /// 1. Pdata 프로젝트 데이터
        /// 2. isWidthChange 가 false 이면 높이를 바꾸지 않고 결과로 돌려준다
        /// </summary>
        public static double AutoHeight(ProjectData Pdata, NumberExpressionType Numberinfo, TableSetting Table
            , CharDisplay CharDisplay, bool ForeceHeightChange = false, bool isWidthChange = true)
        {
            // Stays 0 unless isWidthChange is false; in this method the isWidthChange flag decides
            // whether RowHeight is written or the height is returned.
            double Result = 0;
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSize = 0;
            // Heights use margin elements 1 and 3, the counterparts of the elements 0 and 2 used
            // for widths.
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSize = CharDisplay.VectorFont.Margin[1] + CharDisplay.VectorFont.Margin[3];
                    break;

                case FontTypes.Bitmap:
                    AddSize = CharDisplay.BitmapFont.Margin[1] + CharDisplay.BitmapFont.Margin[3];
                    break;

                default:
                    break;
            }

            // The single character "A" is measured as a representative line height; the header
            // texts and numbers themselves are not measured.
            double tempH = TableFunc.CrateTextHeight("A", CharDisplay) + AddSize;
            if (isWidthChange)
            {
                if (ForeceHeightChange)
                {
                    Table.RowHeight = tempH;
                }
                else
                {
                    // As with widths, RowHeight is only raised unless ForeceHeightChange is set: a
                    // RowHeight of 25 stays when tempH is 20, and 15 becomes 20.
                    if (Table.RowHeight < tempH)
                        Table.RowHeight = tempH;
                }
            }
            else
            {
                Result += tempH;
            }

            return Result;
        }

        /// <summary>
        /// 데이터 테이블의 최소영역
        /// </summary>
        public static System.Windows.Size DataTableMinsize(ProjectData Pdata, NumberExpressionType Numberinfo,
            TableSetting Table, CharDisplay CharDisplay)
        {
            // Width is summed per column with the same rules as AutoWidth, but nothing in the
            // table is changed and existing ColumnWidth values are ignored.
            double width = 0;
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSize = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSize = CharDisplay.VectorFont.Margin[0] + CharDisplay.VectorFont.Margin[2];
                    break;

                case FontTypes.Bitmap:
                    AddSize = CharDisplay.BitmapFont.Margin[0] + CharDisplay.BitmapFont.Margin[2];
                    break;

                default:
                    break;
            }
            string NumbSample = DisplayFunc.NumberSampleData(Numberinfo);

            #region 각 Col 폭 연산
            // Each column adds the larger of its measured header and the measured number sample;
            // with row headers off, headers of 44 and 30 and a sample of 36 give 44 + 36 = 80.
            for (int LoopPosition = 0; LoopPosition < Table.ColumnHeaderText.Count; LoopPosition++)
            {
                TableHeaderSetting TableHeader = Table.ColumnHeaderText[LoopPosition];

                #region 헤더 텍스트 연결
                string TwidthValue = "";
                switch (Table.ColHeaderType)
                {
                    case TableHeaderTitleTypes.StaticText:
                        TwidthValue = TableHeader.StaticText;
                        break;

                    case TableHeaderTitleTypes.LangsTable:
                        TwidthValue = LanguageFunc.FindResourceData(Pdata, TableHeader.ResourceTableKey, TableHeader.ResourceTableIndexKey);
                        break;
                }
                #endregion
                //첫 열의 타이틀까지 감안한 폭의길이
                //나머지 열은 숫자출력 길이만 감안한 
                if (LoopPosition == 0)
                {
                    // As in AutoWidth, with row headers on, the first column contributes the
                    // widest row title instead of header or number widths.
                    if (Table.UseRow)
                        width += RowHeaderWidth(Pdata, Numberinfo, Table, CharDisplay);
                    else
                    {
                        double TwidthValueNum = TableFunc.CrateTextWidth(TwidthValue, CharDisplay) + AddSize;
                        double NumbSampleNum = TableFunc.CrateTextWidth(NumbSample, CharDisplay) + AddSize;
                        width += Math.Max(TwidthValueNum, NumbSampleNum);
                    }
                }
                else
                {
                    double TwidthValueNum = TableFunc.CrateTextWidth(TwidthValue, CharDisplay) + AddSize;
                    double NumbSampleNum = TableFunc.CrateTextWidth(NumbSample, CharDisplay) + AddSize;
                    width += Math.Max(TwidthValueNum, NumbSampleNum);
                }
            }
            #endregion

            double height = 0;
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSizeH = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSizeH = CharDisplay.VectorFont.Margin[1] + CharDisplay.VectorFont.Margin[3];
                    break;

                case FontTypes.Bitmap:
                    AddSizeH = CharDisplay.BitmapFont.Margin[1] + CharDisplay.BitmapFont.Margin[3];
                    break;

                default:
                    break;
            }
            // Each row is one "A" tall plus the vertical margins.
            double TheightValueNum = TableFunc.CrateTextHeight("A", CharDisplay) + AddSizeH;
            int loopCol = 0;
            // With column headers on, one extra row is counted for the header line: RowNumber 5
            // and a row height of 20 give (5 + 1) × 20 = 120; without column headers the result is
            // 100.
            if (Table.UseColumn)
                loopCol = 1;
            height = (Table.RowNumber + loopCol) * TheightValueNum;

            return new Size(width, height);

        }


    }
}
