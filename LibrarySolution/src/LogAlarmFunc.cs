/*
 * Sizes a log alarm table whose first five columns have fixed roles: column 0 shows an arise time,
 * columns 1 and 2 only a header, column 3 a repair time and column 4 a confirm time. AutoWidth
 * writes per-column widths, AutoHeight the row height, and Minsize sums the same measurements into
 * a Size without writing anything. A time column fits the wider of a sample date string formatted
 * from DateTime.Now and its header, each plus the font's horizontal margins. Columns switched off
 * by their flags are zeroed in AutoWidth and add nothing in Minsize.
 */
namespace LibrarySolution
{
    using System;
    using System.Linq;
    using System.Windows;

    public static class LogAlarmFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// ColumnHeaderText must hold an entry for each measured column, since it is indexed by the
        /// same k as ColumnWidth.
        /// </summary>
        public static void AutoWidth(ProjectData Pdata, GraphicLogAlarm ValueData, bool ForeWidthChange)
		{
			//마진
			double margnX = 0;//폰트 디스플레이 가로 여유 공간 (IndentX+ IndentWidth)
			// Margin indices 0 and 2 are summed as horizontal padding; a font type other than
			// Vector or Bitmap gives zero padding.
			switch (ValueData.CharDisplay.FontType)
			{
				case FontTypes.Vector:
					margnX = ValueData.CharDisplay.VectorFont.Margin[0] + ValueData.CharDisplay.VectorFont.Margin[2];
					break;
				case FontTypes.Bitmap:
					margnX = ValueData.CharDisplay.BitmapFont.Margin[0] + ValueData.CharDisplay.BitmapFont.Margin[2];
					break;
			}


			// Columns past index 4 match no branch, so their widths are left exactly as they are.
			for (int k = 0; k < ValueData.Table.ColumnWidth.Count; k++)
			{
				double fw = ValueData.Table.ColumnWidth[k];

				if (k == 0)
				{
					if (ValueData.Table.Usearise == true)
					{
						// The full-width date-time form is measured here, as in Minsize.
						string cndata = DisplayFunc.DisplayDateTimeFullWidth(DateTime.Now, ValueData.Table.AriseDateTimeDisplay);
						// The sample is formatted from the current time, so the measured width
						// follows the chosen AriseDateTimeDisplay format rather than any logged
						// value.
						double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
						//제목
						string cndatah = "";
						switch (ValueData.Table.HeaderType)
						{
							case TableHeaderTitleTypes.StaticText:
								cndatah = ValueData.Table.ColumnHeaderText[k].StaticText;
								break;
							case TableHeaderTitleTypes.LangsTable:
								cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
									ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
								break;
						}
						double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;

						// The column must fit both the time text and its header, e.g. a time
						// measuring 90 and a header measuring 50 with a margin of 6 give max(96,
						// 56) = 96.
						double formw = Math.Max(widthcn, widthcnh);
						// Forced mode replaces the width outright; otherwise an existing wider
						// column is kept and only a narrower one is raised to the measured value.
						if (ForeWidthChange == true)
						{ ValueData.Table.ColumnWidth[k] = formw; }
						else
						{
							if (fw < formw) ValueData.Table.ColumnWidth[k] = formw;
						}
					}
					else
					{
						// A disabled arise column is set to zero whatever ForeWidthChange says, so
						// it takes no width, matching Minsize, which adds 0 for it.
						ValueData.Table.ColumnWidth[k] = 0;
					}
				}
				else if (k == 1 || k == 2)
				{
					// Column 2 is zeroed and skipped when UseGroup is false, before any header
					// lookup; column 1 has no flag and is always sized.
					if (k == 2)
					{
						if (ValueData.Table.UseGroup == false)
						{
							ValueData.Table.ColumnWidth[k] = 0;
							continue;
						}
					}

					//제목
					string datah = "";
					switch (ValueData.Table.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							datah = ValueData.Table.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							datah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
								ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					// Columns 1 and 2 are sized from their header text alone, with no sample data
					// behind them.
					double datahw = TableFunc.CrateTextWidth(datah, ValueData.CharDisplay) + margnX;


					double formw = datahw;

					if (ForeWidthChange == true)
					{ ValueData.Table.ColumnWidth[k] = formw; }
					else
					{
						if (fw < formw) ValueData.Table.ColumnWidth[k] = formw;
					}
				}
				else if (k == 3)
				{

					if (ValueData.Table.UseRepair == true)
					{
						// The repair and confirm columns follow the same pattern as column 0, each
						// with its own enable flag and its own date-time display setting.
						string cndata = DisplayFunc.DisplayDateTimeFullWidth(DateTime.Now, ValueData.Table.RepairDateTimeDisplay);
						double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
						//제목
						string cndatah = "";
						switch (ValueData.Table.HeaderType)
						{
							case TableHeaderTitleTypes.StaticText:
								cndatah = ValueData.Table.ColumnHeaderText[k].StaticText;
								break;
							case TableHeaderTitleTypes.LangsTable:
								cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
									ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
								break;
						}
						double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


						double formw = Math.Max(widthcn, widthcnh);

						if (ForeWidthChange == true)
						{ ValueData.Table.ColumnWidth[k] = formw; }
						else
						{
							if (fw < formw) ValueData.Table.ColumnWidth[k] = formw;
						}
					}
					else
					{
						// Zeroed like column 0 when UseRepair is false, again regardless of
						// ForeWidthChange.
						ValueData.Table.ColumnWidth[k] = 0;
					}

				}
				else if (k == 4)
				{
					if (ValueData.Table.UseComfirm == true)
					{

						string cndata = DisplayFunc.DisplayDateTimeFullWidth(DateTime.Now, ValueData.Table.ComfirmDateTimeDisplay);
						double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
						//제목
						string cndatah = "";
						switch (ValueData.Table.HeaderType)
						{
							case TableHeaderTitleTypes.StaticText:
								cndatah = ValueData.Table.ColumnHeaderText[k].StaticText;
								break;
							case TableHeaderTitleTypes.LangsTable:
								cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
									ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
								break;
						}
						double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


						double formw = Math.Max(widthcn, widthcnh);

						if (ForeWidthChange == true)
						{ ValueData.Table.ColumnWidth[k] = formw; }
						else
						{
							if (fw < formw) ValueData.Table.ColumnWidth[k] = formw;
						}
					}
					else
					{
						// Zeroed when UseComfirm is false, so a disabled confirm column takes no
						// width.
						ValueData.Table.ColumnWidth[k] = 0;
					}
				}
			}
		}

		public static void AutoHeight(ProjectData Pdata, GraphicLogAlarm ValueData, bool ForeceHeightChange)
		{
			//마진
			double margnY = 0;
			switch (ValueData.CharDisplay.FontType)
			{
				case FontTypes.Vector:
					margnY = ValueData.CharDisplay.VectorFont.Margin[1] + ValueData.CharDisplay.VectorFont.Margin[3];
					break;
				case FontTypes.Bitmap:
					margnY = ValueData.CharDisplay.BitmapFont.Margin[1] + ValueData.CharDisplay.BitmapFont.Margin[3];
					break;
			}



			// Height is that of the single letter A plus margin indices 1 and 3;
			// ForeceHeightChange chooses between overwriting RowHeight and only raising it, as for
			// widths.
			double formh = TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + margnY;
			if (ForeceHeightChange == true)
			{ ValueData.Table.RowHeight = formh; }
			else
			{
				if (ValueData.Table.RowHeight < formh) ValueData.Table.RowHeight = formh;
			}
		}
		/// <summary>
		/// Reads only the column count, flags and texts, never the stored widths, so its width
		/// equals what AutoWidth writes with ForeWidthChange true for columns 0 to 4 and may be
		/// smaller than the current layout.
		/// </summary>
		public static Size Minsize(ProjectData Pdata, GraphicLogAlarm ValueData)
		{
			//마진
			double margnX = 0;//폰트 디스플레이 가로 여유 공간 (IndentX+ IndentWidth)
			switch (ValueData.CharDisplay.FontType)
			{
				case FontTypes.Vector:
					margnX = ValueData.CharDisplay.VectorFont.Margin[0] + ValueData.CharDisplay.VectorFont.Margin[2];
					break;
				case FontTypes.Bitmap:
					margnX = ValueData.CharDisplay.BitmapFont.Margin[0] + ValueData.CharDisplay.BitmapFont.Margin[2];
					break;
			}
			double sizewidth = 0;
			for (int k = 0; k < ValueData.Table.ColumnWidth.Count; k++)
			{
				double gwidth = ValueData.Table.ColumnWidth[k];

				if (k == 0)
				{
					if (ValueData.Table.Usearise == true)
					{

						// The full-width date-time form is measured here, as in AutoWidth.
						string cndata = DisplayFunc.DisplayDateTimeFullWidth(DateTime.Now, ValueData.Table.AriseDateTimeDisplay);
						double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
						//제목
						string cndatah = "";
						switch (ValueData.Table.HeaderType)
						{
							case TableHeaderTitleTypes.StaticText:
								cndatah = ValueData.Table.ColumnHeaderText[k].StaticText;
								break;
							case TableHeaderTitleTypes.LangsTable:
								cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
									ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
								break;
						}
						double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


						double formw = Math.Max(widthcn, widthcnh);

						// Each enabled column adds its fitted width to the running total, e.g.
						// widths 96, 60, 0, 96 and 96 sum to 348 with UseGroup false.
						sizewidth = sizewidth + formw;
					}
					else
					{
						sizewidth = sizewidth + 0;
					}
				}
				else if (k == 1 || k == 2)
				{
					if (k == 2)
					{
						if (ValueData.Table.UseGroup == false)
						{
							sizewidth = sizewidth + 0;
							// The continue skips the header measurement, so a disabled group
							// column contributes nothing.
							continue;
						}
					}
					//제목
					string datah = "";
					switch (ValueData.Table.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							datah = ValueData.Table.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							datah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
								ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double datahw = TableFunc.CrateTextWidth(datah, ValueData.CharDisplay) + margnX;


					double formw = datahw;
					// Header-only columns add their header width plus margin and nothing more.
					sizewidth = sizewidth + formw;
				}
				else if (k == 3)
				{

					if (ValueData.Table.UseRepair == true)
					{
						string cndata = DisplayFunc.DisplayDateTimeFullWidth(DateTime.Now, ValueData.Table.RepairDateTimeDisplay);
						double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
						//제목
						string cndatah = "";
						switch (ValueData.Table.HeaderType)
						{
							case TableHeaderTitleTypes.StaticText:
								cndatah = ValueData.Table.ColumnHeaderText[k].StaticText;
								break;
							case TableHeaderTitleTypes.LangsTable:
								cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
									ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
								break;
						}
						double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;

						double formw = Math.Max(widthcn, widthcnh);
						// The repair time adds the wider of its sample and header, the same value
						// AutoWidth would force into column 3.
						sizewidth = sizewidth + formw;
					}
					else
					{
						sizewidth = sizewidth + 0;
					}

				}
				else if (k == 4)
				{
					if (ValueData.Table.UseComfirm == true)
					{

						string cndata = DisplayFunc.DisplayDateTimeFullWidth(DateTime.Now, ValueData.Table.ComfirmDateTimeDisplay);
						double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
						//제목
						string cndatah = "";
						switch (ValueData.Table.HeaderType)
						{
							case TableHeaderTitleTypes.StaticText:
								cndatah = ValueData.Table.ColumnHeaderText[k].StaticText;
								break;
							case TableHeaderTitleTypes.LangsTable:
								cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
									ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
								break;
						}
						double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


						double formw = Math.Max(widthcn, widthcnh);

						sizewidth = sizewidth + formw;
					}
					else
					{
						sizewidth = sizewidth + 0;
					}
				}
			}

			//마진
			double margnY = 0;
			double sizeheight = 0;
			switch (ValueData.CharDisplay.FontType)
			{
				case FontTypes.Vector:
					margnY = ValueData.CharDisplay.VectorFont.Margin[1] + ValueData.CharDisplay.VectorFont.Margin[3];
					break;
				case FontTypes.Bitmap:
					margnY = ValueData.CharDisplay.BitmapFont.Margin[1] + ValueData.CharDisplay.BitmapFont.Margin[3];
					break;
			}
			// Height is RowNumber plus one rows at the per-row height AutoHeight computes, e.g. 16
			// per row with RowNumber 5 gives 96.
			sizeheight = (TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + margnY) * (ValueData.Table.RowNumber + 1);

			return new Size(sizewidth, sizeheight);
		}
	}
}
