/*
 * Sizes a system logging table from its font and its TableSetting: AutoWidth writes column widths,
 * AutoHeight writes the row height and Minsize returns the summed minimum Size without changing
 * anything. Column 0 is measured with a five-digit sample, column 1 with a sample date-time
 * string, column 2 with an eight-letter sample, and every later column from its header alone. Each
 * measurement adds the horizontal or vertical margins of the selected vector or bitmap font, and
 * for columns 1 and 2 the wider of sample and header wins.
 */
namespace LibrarySolution
{
    using System;
    using System.Linq;
    using System.Windows;

    public static class SystemLoggingTableFunc
    {
        public static void Init()
        {

        }

       

		/// <summary>
		/// ColumnHeaderText must hold an entry for every column from index 1 on, since each of them
		/// reads its header by k.
		/// </summary>
		public static void AutoWidth(ProjectData Pdata, GraphicSystemLoggingTable ValueData, bool ForeWidthChange)
		{
			//마진
			double margnX = 0;//폰트 디스플레이 가로 여유 공간 (IndentX+ IndentWidth)
			// Margin indices 0 and 2 are the horizontal padding; a font type other than Vector or
			// Bitmap leaves it at zero.
			switch (ValueData.CharDisplay.FontType)
			{
				case FontTypes.Vector:
					margnX = ValueData.CharDisplay.VectorFont.Margin[0] + ValueData.CharDisplay.VectorFont.Margin[2];
					break;
				case FontTypes.Bitmap:
					margnX = ValueData.CharDisplay.BitmapFont.Margin[0] + ValueData.CharDisplay.BitmapFont.Margin[2];
					break;
			}


			// Every index falls into some branch, so the column count alone decides how many
			// header entries are read.
			for (int k = 0; k < ValueData.TableSetting.ColumnWidth.Count; k++)
			{
				double fw = ValueData.TableSetting.ColumnWidth[k];

				// When UseNumberDisplay is false, column 0 is neither measured nor zeroed, so
				// AutoWidth keeps its stored width while Minsize adds nothing for it.
				if (k == 0)
				{
					//행갯수
					if (ValueData.TableSetting.UseNumberDisplay == true)
					{

						// The width of five zero digits plus margins is the floor for this column;
						// no header is measured for it.
						double widthdata = TableFunc.CrateTextWidth("00000", ValueData.CharDisplay) + margnX;
						// ForeWidthChange true overwrites the stored width; false only raises it,
						// e.g. stored 30 and measured 42 gives 42, while stored 50 stays 50.
						if (ForeWidthChange == true)
						{ ValueData.TableSetting.ColumnWidth[k] = widthdata; }
						else
						{
							if (fw < widthdata) ValueData.TableSetting.ColumnWidth[k] = widthdata;
						}
					}
				}
				else if (k == 1)
				{
					//날짜시간
					string cndata = DisplayFunc.DisplayDateTime(DateTime.Now, ValueData.TableSetting.DateTimeDisplay);
					// The sample is the current time in the table's DateTimeDisplay format through
					// DisplayDateTime, not the full-width form the log alarm table measures.
					double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
					//제목
					string cndatah = "";
					switch (ValueData.TableSetting.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							cndatah = ValueData.TableSetting.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.TableSetting.ColumnHeaderText[k].ResourceTableKey,
								ValueData.TableSetting.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


					// The wider of sample and header wins, e.g. a date measuring 110 and a header
					// measuring 40 with a margin of 4 give max(114, 44) = 114.
					double formw = Math.Max(widthcn, widthcnh);
					if (ForeWidthChange == true)
					{ ValueData.TableSetting.ColumnWidth[k] = formw; }
					else
					{
						if (fw < formw) ValueData.TableSetting.ColumnWidth[k] = formw;
					}
				}
				else if (k == 2)
				{
					//설명
					double widthds = TableFunc.CrateTextWidth("AAAAAAAA", ValueData.CharDisplay) + margnX;
					//제목
					string dsdatah = "";
					switch (ValueData.TableSetting.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							dsdatah = ValueData.TableSetting.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							dsdatah = LanguageFunc.FindResourceData(Pdata, ValueData.TableSetting.ColumnHeaderText[k].ResourceTableKey,
								ValueData.TableSetting.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double widthdsh = TableFunc.CrateTextWidth(dsdatah, ValueData.CharDisplay) + margnX;

					// The description column gets at least the width of eight capital A letters,
					// or its header width if that is larger.
					double formw = Math.Max(widthds, widthdsh);

					if (ForeWidthChange == true)
					{ ValueData.TableSetting.ColumnWidth[k] = formw; }
					else
					{
						if (fw < formw) ValueData.TableSetting.ColumnWidth[k] = formw;
					}
				}
				else
				{
					//제목
					string datah = "";
					switch (ValueData.TableSetting.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							datah = ValueData.TableSetting.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							datah = LanguageFunc.FindResourceData(Pdata, ValueData.TableSetting.ColumnHeaderText[k].ResourceTableKey,
								ValueData.TableSetting.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					// Columns from index 3 on are sized from their header alone, with no sample
					// text.
					double datahw = TableFunc.CrateTextWidth(datah, ValueData.CharDisplay) + margnX;


					double formw = datahw;

					if (ForeWidthChange == true)
					{ ValueData.TableSetting.ColumnWidth[k] = formw; }
					else
					{
						if (fw < formw) ValueData.TableSetting.ColumnWidth[k] = formw;
					}
				}
			}
		}

		public static void AutoHeight(ProjectData Pdata, GraphicSystemLoggingTable ValueData, bool ForeceHeightChange)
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



			// Row height is the height of the letter A plus margin indices 1 and 3; forced mode
			// overwrites RowHeight, otherwise it only grows.
			double formh = TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + margnY;
			if (ForeceHeightChange == true)
			{ ValueData.TableSetting.RowHeight = formh; }
			else
			{
				if (ValueData.TableSetting.RowHeight < formh) ValueData.TableSetting.RowHeight = formh;
			}
		}
		/// <summary>
		/// Ignores the stored widths and reads only flags and texts, so the total equals the widths
		/// a forced AutoWidth would write, except that a disabled column 0 adds nothing here while
		/// AutoWidth leaves its stored width in place.
		/// </summary>
		public static Size Minsize(ProjectData Pdata, GraphicSystemLoggingTable ValueData)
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
			for (int k = 0; k < ValueData.TableSetting.ColumnWidth.Count; k++)
			{
				double gwidth = ValueData.TableSetting.ColumnWidth[k];

				if (k == 0)
				{
					//행갯수
					if (ValueData.TableSetting.UseNumberDisplay == true)
					{

						double widthdata = TableFunc.CrateTextWidth("00000", ValueData.CharDisplay) + margnX;

						// The row-number column adds its five-digit width only when
						// UseNumberDisplay is true.
						sizewidth = sizewidth + widthdata;
					}
				}
				else if (k == 1)
				{
					//날짜시간
					string cndata = DisplayFunc.DisplayDateTime(DateTime.Now, ValueData.TableSetting.DateTimeDisplay);
					double widthcn = TableFunc.CrateTextWidth(cndata, ValueData.CharDisplay) + margnX;
					//제목
					string cndatah = "";
					switch (ValueData.TableSetting.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							cndatah = ValueData.TableSetting.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							cndatah = LanguageFunc.FindResourceData(Pdata, ValueData.TableSetting.ColumnHeaderText[k].ResourceTableKey,
								ValueData.TableSetting.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


					double formw = Math.Max(widthcn, widthcnh);

					sizewidth = sizewidth + formw;
				}
				else if (k == 2)
				{
					//설명
					double widthds = TableFunc.CrateTextWidth("AAAAAAAA", ValueData.CharDisplay) + margnX;
					//제목
					string dsdatah = "";
					switch (ValueData.TableSetting.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							dsdatah = ValueData.TableSetting.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							dsdatah = LanguageFunc.FindResourceData(Pdata, ValueData.TableSetting.ColumnHeaderText[k].ResourceTableKey,
								ValueData.TableSetting.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double widthdsh = TableFunc.CrateTextWidth(dsdatah, ValueData.CharDisplay) + margnX;

					double formw = Math.Max(widthds, widthdsh);

					// The description column adds the same max of sample and header that AutoWidth
					// would force into column 2.
					sizewidth = sizewidth + formw;
				}
				else
				{
					//제목
					string datah = "";
					switch (ValueData.TableSetting.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							datah = ValueData.TableSetting.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							datah = LanguageFunc.FindResourceData(Pdata, ValueData.TableSetting.ColumnHeaderText[k].ResourceTableKey,
								ValueData.TableSetting.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double datahw = TableFunc.CrateTextWidth(datah, ValueData.CharDisplay) + margnX;


					double formw = datahw;
					sizewidth = sizewidth + formw;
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
			// Height is RowNumber plus one rows, e.g. a text height of 14 and margins of 2 with
			// RowNumber 20 give 16 * 21 = 336.
			sizeheight = (TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + margnY) * (ValueData.TableSetting.RowNumber + 1);

			return new Size(sizewidth, sizeheight);
		}
	}
}
