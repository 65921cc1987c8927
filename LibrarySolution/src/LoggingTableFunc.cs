/*
 * Sizes a logging table whose column 0 shows a running number, column 1 a date and time, and every
 * later column a number formatted per column. AutoWidth and AutoHeight fit ColumnWidth and
 * RowHeight in the table's TableSetting to text measured with the table's own CharDisplay. They
 * only raise values unless a force flag is set. Minsize sums comparable measurements into an
 * overall size without changing the table. Later columns are paired with ColumnDisplayInfos by a
 * counter that starts at column 2, so column k uses entry k − 2.
 */
using System;
using System.Linq;
using sydetro;
using System.Windows;
using System.Windows.Controls;

namespace LibrarySolution
{
    public static class LoggingTableFunc
    {
        /// <summary>
        /// Empty; calling it has no effect.
        /// </summary>
        public static void Init()
        {

        }

        /// <summary>
        /// 로깅 테이블 각 열의 폭을 자동으로 맞춘다
        /// </summary>
        public static void AutoWidth(ProjectData Pdata, GraphicLogTable ValueData, bool ForeWidthChange)
        {
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSize = 0;
            // Margin elements 0 and 2 pad every width; other font types get no padding.
            switch (ValueData.CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSize = ValueData.CharDisplay.VectorFont.Margin[0] + ValueData.CharDisplay.VectorFont.Margin[2];
                    break;

                case FontTypes.Bitmap:
                    AddSize = ValueData.CharDisplay.BitmapFont.Margin[0] + ValueData.CharDisplay.BitmapFont.Margin[2];
                    break;

                default:
                    break;
            }

            // Index into ColumnDisplayInfos, advanced only for columns 2 and up, so the first such
            // column reads entry 0.
            int funcMode = 0;
            // Loops over ColumnWidth rather than the header list, so ColumnHeaderText needs an
            // entry for each column from 1 on and ColumnDisplayInfos one for each column from 2
            // on.
            for (int LoopPosition = 0; LoopPosition < ValueData.TableSetting.ColumnWidth.Count; LoopPosition++)
            {
                double oldW = ValueData.TableSetting.ColumnWidth[LoopPosition];
                // Column 0 ignores its header text: only the fixed five-digit sample "00000" sets
                // its width, and when UseNumberDisplay is off its width is left as it is.
                if (LoopPosition == 0)
                {
                    #region 첫번째 열 혹은 숫자형식
                    //숫자출력을 사용하는 경우에만 계산한다.
                    if (ValueData.TableSetting.UseNumberDisplay)
                    {
                        //폭의 크기를 계산한다.
                        double newW = TableFunc.CrateTextWidth("00000", ValueData.CharDisplay) + AddSize;

                        if (ForeWidthChange)
                        {
                            ValueData.TableSetting.ColumnWidth[LoopPosition] = newW;
                        }
                        else
                        {
                            // Without ForeWidthChange the width only grows: an old width of 30
                            // stays when the sample measures 26, while 20 becomes 26.
                            if (oldW < newW)
                                ValueData.TableSetting.ColumnWidth[LoopPosition] = newW;
                        }
                    }
                    #endregion
                }
                else if (LoopPosition == 1)
                {
                    #region 두번째 열 혹은 DateTime 형식, 헤더와 데이터폭을 모두 체크해서 넓은곳으로
                    //표시형식은 사전에 설정된 포멧을 사용한다, 일자,시간,등은 
                    string NumbSample = DisplayFunc.DisplayDateTimeFullWidth(DateTime.Now, ValueData.TableSetting.DateTimeDisplay);
                    // DateTime.Now serves only as a sample value formatted by the table's
                    // DateTimeDisplay setting; that string, padded by the margins, is the data
                    // width of this column.
                    double NumbBaseWidth = TableFunc.CrateTextWidth(NumbSample, ValueData.CharDisplay) + AddSize;

                    //폭의 크기를 계산한다. 제목과 데이터의 폭이 다르다.
                    #region 겉정 폭 계산
                    string TwidthValue = "";
                    // A header type outside the two handled cases leaves the title empty, so the
                    // date sample alone decides the width.
                    switch (ValueData.TableSetting.HeaderType)
                    {
                        case TableHeaderTitleTypes.StaticText:
                            TwidthValue = ValueData.TableSetting.ColumnHeaderText[LoopPosition].StaticText;
                            break;
                        case TableHeaderTitleTypes.LangsTable:
                            TwidthValue = LanguageFunc.FindResourceData(Pdata
                                , ValueData.TableSetting.ColumnHeaderText[LoopPosition].ResourceTableKey
                                , ValueData.TableSetting.ColumnHeaderText[LoopPosition].ResourceTableIndexKey);
                            break;
                    }

                    double FullW =TableFunc.CrateTextWidth(TwidthValue, ValueData.CharDisplay) + AddSize;
                    //그림형식의 문자사이즈를 적용하거나
                    //벡터형식의 문자사이즈를 적용하거나
                    //값을 연산한다.
                    #endregion

                    //결국 폭의 비교는 헤더의 폭과, 값의 폭을 비교하여 더 큰 녀석을 기준으로 잡는다
                    double maxW = Math.Max(NumbBaseWidth, FullW);

                    // Example: a date sample of 120 and a header of 60 after margins give 120; a
                    // header of 140 would win instead.
                    if (ForeWidthChange)
                    {
                        ValueData.TableSetting.ColumnWidth[LoopPosition] = maxW;
                    }
                    else
                    {
                        if (oldW < maxW)
                            ValueData.TableSetting.ColumnWidth[LoopPosition] = maxW;
                    }
                    #endregion
                }
                else
                {
                    #region 이후열 고정포멧은 값이 대체로 짧으므로 길이보다는 읽기 쉽게하자
                    string TwidthValue = "";
                    // Same title lookup as column 1, for the current column index.
                    switch (ValueData.TableSetting.HeaderType)
                    {
                        case TableHeaderTitleTypes.StaticText:
                            TwidthValue = ValueData.TableSetting.ColumnHeaderText[LoopPosition].StaticText;
                            break;
                        case TableHeaderTitleTypes.LangsTable:
                            TwidthValue = LanguageFunc.FindResourceData(Pdata
                                , ValueData.TableSetting.ColumnHeaderText[LoopPosition].ResourceTableKey
                                , ValueData.TableSetting.ColumnHeaderText[LoopPosition].ResourceTableIndexKey);
                            break;
                    }
                    //역시 숫자전용 폭형식도 만든다.
                    double FullW = TableFunc.CrateTextWidth(TwidthValue, ValueData.CharDisplay) + AddSize;

                    //연결형 숫자를 확인
                    LogTableNumberDisplay DisplayInfo = ValueData.TableSetting.ColumnDisplayInfos[funcMode];
                    // Entry funcMode of ColumnDisplayInfos supplies the number format, so column 2
                    // uses entry 0, column 3 entry 1, and so on.
                    string NumbSample = DisplayFunc.NumberSampleData(DisplayInfo.NumberDisplay);
                    double NumbBaseWidth = TableFunc.CrateTextWidth(NumbSample, ValueData.CharDisplay) + AddSize;

                    //결국 폭의 비교는 헤더의 폭과, 값의 폭을 비교하여 더 큰 녀석을 기준으로 잡는다
                    double maxW = Math.Max(FullW, NumbBaseWidth);

                    // Forced or grow-only update, the same rule as columns 0 and 1.
                    if (ForeWidthChange)
                    {
                        ValueData.TableSetting.ColumnWidth[LoopPosition] = maxW;
                    }
                    else
                    {
                        if (oldW < maxW)
                            ValueData.TableSetting.ColumnWidth[LoopPosition] = maxW;
                    }

                    // Incremented after each later column so the next column reads the next
                    // display entry.
                    funcMode++;
                    #endregion
                }
            }
        }

        /// <summary>
        /// 로깅 테이블 행의 높이를 자동으로 맞춘다
        /// </summary>
        public static void AutoHeight(ProjectData Pdata, GraphicLogTable ValueData, bool ForeceHeightChange)
        {
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSize = 0;
            // Vertical padding comes from margin elements 1 and 3.
            switch (ValueData.CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSize = ValueData.CharDisplay.VectorFont.Margin[1] + ValueData.CharDisplay.VectorFont.Margin[3];
                    break;

                case FontTypes.Bitmap:
                    AddSize = ValueData.CharDisplay.BitmapFont.Margin[1] + ValueData.CharDisplay.BitmapFont.Margin[3];
                    break;

                default:
                    break;
            }

            // The height of "A" plus padding is the row height; unlike DataTableFunc.AutoHeight
            // there is no returned total, and the table is always a candidate for update.
            double tempH = TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + AddSize;
            if (ForeceHeightChange)
            {
                ValueData.TableSetting.RowHeight = tempH;
            }
            else
            {
                // RowHeight only grows unless ForeceHeightChange is set.
                if (ValueData.TableSetting.RowHeight < tempH)
                    ValueData.TableSetting.RowHeight = tempH;
            }

        }

        /// <summary>
        /// Loggingg 데이터 테이블의 최소영역
        /// </summary>
        public static System.Windows.Size Minsize(ProjectData Pdata, GraphicLogTable ValueData)
        {
            // Sum of the per-column widths AutoWidth would pick, computed without writing to the
            // table; current ColumnWidth values do not enter the total.
            double width = 0;
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSize = 0;
            switch (ValueData.CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSize = ValueData.CharDisplay.VectorFont.Margin[0] + ValueData.CharDisplay.VectorFont.Margin[2];
                    break;

                case FontTypes.Bitmap:
                    AddSize = ValueData.CharDisplay.BitmapFont.Margin[0] + ValueData.CharDisplay.BitmapFont.Margin[2];
                    break;

                default:
                    break;
            }

            // Same pairing as AutoWidth: each column k from 2 on uses ColumnDisplayInfos[k − 2].
            int funcMode = 0;
            #region 각 Col 폭 연산
            for (int loop = 0; loop < ValueData.TableSetting.ColumnWidth.Count; loop++)
                    {
                double oldW = ValueData.TableSetting.ColumnWidth[loop];
                if (loop == 0)
                {
                    #region 0번째 열 숫자처리
                    // With UseNumberDisplay off, column 0 adds nothing, so the total covers
                    // columns 1 and up only.
                    if (ValueData.TableSetting.UseNumberDisplay)
                    {
                        //결국 폭의 비교는 헤더의 폭과, 값의 폭을 비교하여 더 큰 녀석을 기준으로 잡는다
                        width += TableFunc.CrateTextWidth("00000", ValueData.CharDisplay) + AddSize;
                    }
                    #endregion
                }
                else if (loop == 1)
                {
                    #region 1번째 열 시간형식
                    //폭의 크기를 계산한다. 제목과 데이터의 폭이 다르다.
                    #region 겉정 폭 계산

                    string DateBaseTitle = DisplayFunc.DisplayDateTime(DateTime.Now, ValueData.TableSetting.DateTimeDisplay);
                    // The sample here comes from DisplayDateTime, whereas AutoWidth uses
                    // DisplayDateTimeFullWidth, so the two can measure different strings for the
                    // same setting.
                    double DateBaseDataWidth = TableFunc.CrateTextWidth(DateBaseTitle, ValueData.CharDisplay) + AddSize;

                    string TitleValue = "";
                    // As in AutoWidth, an unhandled header type leaves the title empty and the
                    // date sample decides.
                    switch (ValueData.TableSetting.HeaderType)
                    {
                        case TableHeaderTitleTypes.StaticText:
                            TitleValue = ValueData.TableSetting.ColumnHeaderText[loop].StaticText;
                            break;
                        case TableHeaderTitleTypes.LangsTable:
                            TitleValue = LanguageFunc.FindResourceData(Pdata
                                , ValueData.TableSetting.ColumnHeaderText[loop].ResourceTableKey
                                , ValueData.TableSetting.ColumnHeaderText[loop].ResourceTableIndexKey);
                            break;
                    }
                    double TitleWidth = TableFunc.CrateTextWidth(TitleValue, ValueData.CharDisplay) + AddSize;
                    #endregion

                    //결국 폭의 비교는 헤더의 폭과, 값의 폭을 비교하여 더 큰 녀석을 기준으로 잡는다
                    double maxW = Math.Max(DateBaseDataWidth, TitleWidth);
                    // Example: a date sample of 120 and a title of 60 add 120 to the total.
                    width += maxW;
                    #endregion
                }
                else
                {
                    #region 그 이후 열 헤더명
                    string TwidthValue = "";
                    switch (ValueData.TableSetting.HeaderType)
                    {
                        case TableHeaderTitleTypes.StaticText:
                            TwidthValue = ValueData.TableSetting.ColumnHeaderText[loop].StaticText;
                            break;

                        case TableHeaderTitleTypes.LangsTable:
                            TwidthValue = LanguageFunc.FindResourceData(Pdata
                                , ValueData.TableSetting.ColumnHeaderText[loop].ResourceTableKey
                                , ValueData.TableSetting.ColumnHeaderText[loop].ResourceTableIndexKey);
                            break;
                    }
                    double TwidthValueNum = TableFunc.CrateTextWidth(TwidthValue, ValueData.CharDisplay) + AddSize;

                    // Column 3 reads entry 1, matching the entry AutoWidth uses for that column.
                    LogTableNumberDisplay DisplayInfo = ValueData.TableSetting.ColumnDisplayInfos[funcMode];
                    string NumbSample = DisplayFunc.NumberSampleData(DisplayInfo.NumberDisplay);
                    double NumbSampleNum = TableFunc.CrateTextWidth(NumbSample, ValueData.CharDisplay) + AddSize;

                    //결국 폭의 비교는 헤더의 폭과, 값의 폭을 비교하여 더 큰 녀석을 기준으로 잡는다
                    double maxW = Math.Max(TwidthValueNum, NumbSampleNum);
                    // Example: a header of 50 and a number sample of 70 add 70.
                    width += maxW;

                    funcMode++;
                    #endregion
                }
            }
            #endregion
            double height = 0;
            /// <summary>
            /// 출력선정보와 문자열과의 여백을 갖추기 위한 Add Size
            /// </summary>
            double AddSizeH = 0;
            // Vertical padding uses margin elements 1 and 3.
            switch (ValueData.CharDisplay.FontType)
            {
                case FontTypes.Vector:
                    AddSizeH = ValueData.CharDisplay.VectorFont.Margin[1] + ValueData.CharDisplay.VectorFont.Margin[3];
                    break;

                case FontTypes.Bitmap:
                    AddSizeH = ValueData.CharDisplay.BitmapFont.Margin[1] + ValueData.CharDisplay.BitmapFont.Margin[3];
                    break;

                default:
                    break;
            }

            double TheightValueNum = TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + AddSizeH;
            // The header row is always counted here: RowNumber 10 and a row height of 18 give 18 ×
            // 11 = 198.
            height = TheightValueNum * (ValueData.TableSetting.RowNumber + 1);

            return new Size(width, height);

        }


    }
}
