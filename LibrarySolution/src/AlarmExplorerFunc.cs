/*
 * Sizes an alarm explorer table from its font: AutoWidth and AutoHeight write measured minimums
 * into the table's column widths and row height, and Minsize returns the smallest overall size
 * without changing anything. Each method takes the font's margins from whichever of the vector or
 * bitmap font is selected, using indices 0 and 2 for width and 1 and 3 for height, and adds them
 * to text measured by TableFunc. Only column 0 is measured, from its header text; other columns
 * keep their widths and add nothing to Minsize.
 */
namespace LibrarySolution
{
    using System.Windows;

    public static class AlarmExplorerFunc
    {
        public static void Init()
        {

        }


        public static void AutoWidth(ProjectData Pdata, GraphicAlarmExplorer ValueData, bool ForeWidthChange)
		{
			//마진
			double margnX = 0;//폰트 디스플레이 가로 여유 공간 (IndentX+ IndentWidth)
			// A font type other than Vector or Bitmap leaves the margin at zero, so text is then
			// measured with no padding.
			switch (ValueData.CharDisplay.FontType)
			{
				case FontTypes.Vector:
					margnX = ValueData.CharDisplay.VectorFont.Margin[0] + ValueData.CharDisplay.VectorFont.Margin[2];
					break;
				case FontTypes.Bitmap:
					margnX = ValueData.CharDisplay.BitmapFont.Margin[0] + ValueData.CharDisplay.BitmapFont.Margin[2];
					break;
			}

			for (int k = 0; k < ValueData.Table.ColumnWidth.Count; k++)
			{
				double fw = ValueData.Table.ColumnWidth[k];

				// Only the first column is sized; for any k above 0 the loop body does nothing.
				if (k == 0)
				{
					//제목
					string cndatah = "";
					switch (ValueData.Table.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							// The header is measured with a fixed two-character prefix in front,
							// so the column comes out wider than the header alone; Minsize adds
							// the same prefix, so the two results agree.
							cndatah = "￦￦" + ValueData.Table.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							cndatah = "￦￦" + LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
								ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


					double formw = widthcnh;
					// With ForeWidthChange true the width is replaced even if that shrinks it;
					// otherwise it only grows, e.g. a stored 40 with a measured 55 becomes 55,
					// while a stored 80 stays 80.
					if (ForeWidthChange == true)
					{ ValueData.Table.ColumnWidth[k] = formw; }
					else
					{
						if (fw < formw) ValueData.Table.ColumnWidth[k] = formw;
					}

				}
			}
		}

		public static void AutoHeight(ProjectData Pdata, GraphicAlarmExplorer ValueData, bool ForeceHeightChange)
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



			// Row height comes from one sample letter plus the vertical margins, so it depends
			// only on the font, not on what the table holds.
			double formh = TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + margnY;
			if (ForeceHeightChange == true)
			{ ValueData.Table.RowHeight = formh; }
			else
			{
				if (ValueData.Table.RowHeight < formh) ValueData.Table.RowHeight = formh;
			}
		}
		public static Size Minsize(ProjectData Pdata, GraphicAlarmExplorer ValueData)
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
					//제목
					string cndatah = "";
					switch (ValueData.Table.HeaderType)
					{
						case TableHeaderTitleTypes.StaticText:
							cndatah = "￦￦" + ValueData.Table.ColumnHeaderText[k].StaticText;
							break;
						case TableHeaderTitleTypes.LangsTable:
							cndatah = "￦￦" + LanguageFunc.FindResourceData(Pdata, ValueData.Table.ColumnHeaderText[k].ResourceTableKey,
								ValueData.Table.ColumnHeaderText[k].ResourceTableIndexKey);
							break;
					}
					double widthcnh = TableFunc.CrateTextWidth(cndatah, ValueData.CharDisplay) + margnX;


					double formw = widthcnh;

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
			// Height covers RowNumber plus one rows, e.g. a text height of 12 and margins of 4
			// give 16 per row, so RowNumber 10 gives 176.
			sizeheight = (TableFunc.CrateTextHeight("A", ValueData.CharDisplay) + margnY) * (ValueData.Table.RowNumber + 1);

			return new Size(sizewidth, sizeheight);
		}
	}
}
