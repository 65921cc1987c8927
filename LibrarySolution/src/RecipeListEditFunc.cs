/*
 * Sizes recipe table layouts from the number format and font metrics. NumberSampleData builds a
 * representative value string for a NumberExpressionType. AutoWidth and AutoHeight measure that
 * sample, the address label and the block headers with TableFunc, then write the results into a
 * RecipeTableSetting, either forcibly or only where a size grows. Minsize adds up the same
 * measurements into the smallest table Size without changing the setting. All three measuring
 * methods take their margins from the vector or bitmap font of the CharDisplay, with zero margin
 * for any other font type.
 */
using sydetro;
using sydetro.Base;
using sydetro.Type;
using ProtoBuf;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Control = System.Windows.Controls.Control;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;
using Size = System.Windows.Size;
using DevExpress.Xpf.Grid;

namespace LibrarySolution
{
    /// <summary>
    /// RecipeList 관련 함수 모음
    /// </summary>
    public static class RecipeListEditFunc
    {
        public static void Init()
        {


        }


        /// <summary>
        /// Recipe Table에서 사용되는 Number Data Format을 토대로 샘플 데이터를 생성합니다.
        /// </summary>
        /// <param name="NumberDefault"></param>
        /// <returns></returns>
        public static string NumberSampleData(NumberExpressionType NumberDefault)
        {
            // Builds IntegerNumber characters by cycling a digit table, then inserts a decimal
            // point; a display type with no case below produces no digits.
            string TempSetupData = "";


            switch (NumberDefault.DisplayType)
            {
                case NumberDisplayType.UnSignedDec:


                    // Decimal samples cycle 1 to 9 and then 0, so IntegerNumber 12 gives
                    // "123456789012".
                    int[] Targetloop = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0 };
                    int loop = 0;
                    for (int a1 = 0; a1 < NumberDefault.IntegerNumber; a1++)
                    {
                        if (loop == Targetloop.Length)
                        {
                            loop = 0;
                        }

                        TempSetupData += Targetloop[loop].ToString();


                        loop++;

                    }

                    break;
                case NumberDisplayType.SignedDec:

                    // The signed sample is the same digit run with a leading minus, e.g. "-12345"
                    // for IntegerNumber 5; the minus is not counted in IntegerNumber.
                    TempSetupData += "-";
                    int[] Targetloop1 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0 };
                    int loop1 = 0;
                    for (int a1 = 0; a1 < NumberDefault.IntegerNumber; a1++)
                    {
                        if (loop1 == Targetloop1.Length)
                        {
                            loop1 = 0;
                        }

                        TempSetupData += Targetloop1[loop1].ToString();
                        loop1++;

                    }
                    break;
                case NumberDisplayType.BCD:

                    int[] Targetloop2 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0 };
                    int loop2 = 0;
                    for (int a1 = 0; a1 < NumberDefault.IntegerNumber; a1++)
                    {
                        if (loop2 == Targetloop2.Length)
                        {
                            loop2 = 0;
                        }

                        TempSetupData += Targetloop2[loop2].ToString();
                        loop2++;
                    }
                    break;
                case NumberDisplayType.Binary:

                    // Binary alternates 0 and 1: IntegerNumber 5 gives "01010".
                    int[] Targetloop3 = { 0, 1 };
                    int loop3 = 0;
                    for (int a1 = 0; a1 < NumberDefault.IntegerNumber; a1++)
                    {
                        if (loop3 == Targetloop3.Length)
                        {
                            loop3 = 0;
                        }

                        TempSetupData += Targetloop3[loop3].ToString();
                        loop3++;
                    }
                    break;


                case NumberDisplayType.Octal:
                    int[] Targetloop4 = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0 };
                    int loop4 = 0;
                    for (int a1 = 0; a1 < NumberDefault.IntegerNumber; a1++)
                    {
                        if (loop4 == Targetloop4.Length)
                        {
                            loop4 = 0;
                        }

                        TempSetupData += Targetloop4[loop4].ToString();
                        loop4++;
                    }
                    break;
                case NumberDisplayType.Hex:
                    // The hex table has 15 symbols, 1 to F without 0, so it wraps after F: 17
                    // digits end in "F12".
                    string[] Targetloop5 = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };
                    int loop5 = 0;

                    for (int a1 = 0; a1 < NumberDefault.IntegerNumber; a1++)
                    {
                        if (loop5 == Targetloop5.Length)
                        {
                            loop5 = 0;
                        }

                        TempSetupData += Targetloop5[loop5];
                        loop5++;
                    }
                    break;
            }

            // A DecimalPointNumber of 0 leaves the sample without a point.
            if (NumberDefault.DecimalPointNumber != 0)
            {
                // The point goes DecimalPointNumber characters from the end, so the fractional
                // digits come out of IntegerNumber: "12345" with 2 decimals becomes "123.45".
                TempSetupData = TempSetupData.InsertString(TempSetupData.Length - (int)NumberDefault.DecimalPointNumber, ".");
            }



            return TempSetupData;
        }





        /// <summary>
        /// StyleMenu 등에서 조정한 Data와 Number Format 정보, VectorFont/BitmapFont 정보를 기반으로 
        /// Column의 Width를 자동으로 계산하는 함수
        /// </summary>
        public static void AutoWidth(ProjectData PData, NumberExpressionType numberExpressionType, RecipeTableSetting recipeTableSetting, CharDisplay CharDisplay, bool ForeWidthChange)
        {
            //여백을 계산한다...
            double Tempmargin = 0;
            // Horizontal margin: elements 0 and 2 of the active font's Margin, or 0 for any other
            // font type.
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    Tempmargin = CharDisplay.VectorFont.Margin[0] + CharDisplay.VectorFont.Margin[2];
                    break;
                case FontTypes.Bitmap:
                    Tempmargin = CharDisplay.BitmapFont.Margin[0] + CharDisplay.BitmapFont.Margin[2];
                    break;
            }

            // Every block column shares one value width, measured once from the sample string.
            string SampleData = NumberSampleData(numberExpressionType);
            // The measured width includes the horizontal margin, so it is the full cell width.
            double ValueWidth = TableFunc.CrateTextWidth(SampleData, CharDisplay) + Tempmargin;
            //Main Block Width...

            for (int a1 = 0; a1 < recipeTableSetting.ColumnWidth.Count; a1++)
            {
                double TempWidth = recipeTableSetting.ColumnWidth[a1];
                double NowWidth = 0;
                // Column 0 holds row addresses. It is sized for "Addr" plus the last row index,
                // e.g. "Addr9" when RowNumber is 10.
                if (a1 == 0)
                {
                    //String 처리함 .,
                    String Data = "Addr" + (recipeTableSetting.RowNumber - 1).ToString();

                    NowWidth = TableFunc.CrateTextWidth(Data, CharDisplay) + Tempmargin;
                    // ForeWidthChange true overwrites the stored width. False only widens it, so a
                    // column the user made wider than needed keeps its width.
                    if (ForeWidthChange == true)
                    {
                        recipeTableSetting.ColumnWidth[a1] = NowWidth;
                    }
                    else
                    {
                        if (TempWidth < NowWidth)
                        {
                            recipeTableSetting.ColumnWidth[a1] = NowWidth;
                        }
                    }

                }
                else
                {
                    // Block headers are labelled from the column index plus one, so column 1 is
                    // measured as "Block2".
                    String Data = "Block" + (a1 + 1).ToString();

                    double NowHeaderWidth = TableFunc.CrateTextWidth(Data, CharDisplay) + Tempmargin;

                    // A block column must fit both its header and the sample value: a header of 30
                    // and a value of 45 give 45.
                    NowWidth = Math.Max(NowHeaderWidth, ValueWidth);




                    if (ForeWidthChange == true)
                    {
                        recipeTableSetting.ColumnWidth[a1] = NowWidth;
                    }
                    else
                    {
                        if (TempWidth < NowWidth)
                        {
                            recipeTableSetting.ColumnWidth[a1] = NowWidth;
                        }
                    }
                }

            }
        }






        /// <summary>
        /// Sets the single row height to the height of "A" plus the vertical margin (elements 1 and
        /// 3). ForeceHeightChange true always overwrites RowHeight, while false only raises it:
        /// stored 12 and measured 16 give 16, but a stored 20 stays 20.
        /// </summary>
        public static void AutoHeight(ProjectData PData, NumberExpressionType numberExpressionType, RecipeTableSetting recipeTableSetting, CharDisplay CharDisplay, bool ForeceHeightChange)
        {
            //여백을 계산한다...
            double Tempmargin = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    Tempmargin = CharDisplay.VectorFont.Margin[1] + CharDisplay.VectorFont.Margin[3];
                    break;
                case FontTypes.Bitmap:
                    Tempmargin = CharDisplay.BitmapFont.Margin[1] + CharDisplay.BitmapFont.Margin[3];
                    break;
            }
            double ValueHeight = TableFunc.CrateTextHeight("A", CharDisplay) + Tempmargin;

            if (ForeceHeightChange == true)
            {
                recipeTableSetting.RowHeight = ValueHeight;
            }
            else
            {
                if (recipeTableSetting.RowHeight < ValueHeight)
                {
                    recipeTableSetting.RowHeight = ValueHeight;
                }

            }
        }




        /// <summary>
        /// Computes the smallest table size from the same measurements as AutoWidth and AutoHeight,
        /// without reading the widths already stored in the setting and without changing it.
        /// </summary>
        public static Size Minsize(ProjectData Pdata, NumberExpressionType Numberinfo, RecipeTableSetting recipeTableSetting, CharDisplay CharDisplay)
        {
            double BlockWidthSize = 0;
            double margin = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    margin = CharDisplay.VectorFont.Margin[0] + CharDisplay.VectorFont.Margin[2];
                    break;
                case FontTypes.Bitmap:
                    margin = CharDisplay.BitmapFont.Margin[0] + CharDisplay.BitmapFont.Margin[2];
                    break;
            }



            // This is the same sample string AutoWidth measures, so the block value width matches
            // there.
            string SampleData = NumberSampleData(Numberinfo);



            double ValueWidth = TableFunc.CrateTextWidth(SampleData, CharDisplay) + margin;

            // The width is the address column plus every block column at its minimum, summed over
            // ColumnWidth.Count columns.
            for (int a1 = 0; a1 < recipeTableSetting.ColumnWidth.Count; a1++)
            {
                double TempWidth = recipeTableSetting.ColumnWidth[a1];

                double NowWidth = 0;

                if (a1 == 0)
                {
                    //String 처리함 .,
                    string Data = "Addr" + (recipeTableSetting.RowNumber - 1).ToString();

                    NowWidth = TableFunc.CrateTextWidth(Data, CharDisplay) + margin;


                    BlockWidthSize += NowWidth;
                }
                else
                {
                    string Data = "Block" + (a1 + 1).ToString();

                    double NowHeaderWidth = TableFunc.CrateTextWidth(Data, CharDisplay) + margin;

                    NowWidth = Math.Max(NowHeaderWidth, ValueWidth);


                    BlockWidthSize += NowWidth;

                }

            }
            double BlockHeightSize = 0;
            double Vmargin = 0;
            switch (CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    Vmargin = CharDisplay.VectorFont.Margin[1] + CharDisplay.VectorFont.Margin[3];
                    break;
                case FontTypes.Bitmap:
                    Vmargin = CharDisplay.BitmapFont.Margin[1] + CharDisplay.BitmapFont.Margin[3];
                    break;
            }

            double NowHeight = TableFunc.CrateTextHeight("A", CharDisplay) + Vmargin;
            // There is one row per recipe entry plus one header row: RowNumber 4 with a row height
            // of 20 gives 100.
            BlockHeightSize = (recipeTableSetting.RowNumber + 1) * NowHeight;

            return new Size(BlockWidthSize, BlockHeightSize);
        }







    }
}
