/*
 * Draws a numeric input graphic, always using appearance slot 0 for its background, outline and
 * text. Load and RefreshItem bind the data and request redraws, and OnRender hands off to
 * OnRenderDrawing. In edit mode it draws a sample string built from the number display settings,
 * using the digit cycle from GetDisplayText. In simulation it draws "0" in the colors of the first
 * state condition the simulation manager reports as met. Those colors are written into the shared
 * character setting and put back after drawing. OnRenderDrawingPreview draws the sample string in
 * the colors of a state condition chosen by index.
 */
namespace ClientSolution
{
	using GraphicDrawingPannelLibrary;
	using sydetro;
	using LibrarySolution;
	using System;
	using System.Drawing;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	public class GraphicNumberInputEx : ShapeEx
	{

		#region SimulationExamples
		private LibrarySolution.ProjectData PData;
		public LibrarySolution.GraphicNumberInput DrawData;
		/// <summary>
		/// Must run before rendering, because OnRenderDrawing reads DrawData without a null check.
		/// Both fields are set before the address list is built from them.
		/// </summary>
		public void Load(LibrarySolution.GraphicNumberInput _DrawData, LibrarySolution.ProjectData _PData)
		{
			this.ObjectData = DrawData = _DrawData;
			PData = _PData;
			this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
			RefreshItem();



		}
		public override void RefreshAddress()
		{
			this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
			base.RefreshAddress();
		}
		public override void RefreshItem()
		{
			if (DrawData != null)
			{
				this.Key = DrawData.GraphicLayer.ObjectKey;
				this.GroupKey = DrawData.GraphicLayer.GroupID;
				this.Angle = DrawData.GraphicLayer.Angle;

				RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
				this.Effect = LibrarySolution.DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
				this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
				// An empty action, so simulation refresh callbacks do no drawing work here.
				this.SimulationRefreshAction = (e) => { };
				this.InvalidateVisual();

			}
			base.RefreshItem();
		}
		protected override void OnRender(DrawingContext gr)
		{
			OnRenderDrawing(gr, this.ShapeExRenderSize);
		}
		public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
		{
			Rect originRect = new Rect();
			if (!isOnlyDrawing)
				originRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
			else
				originRect = ShapeExRenderSize;

			FillSetting mode = DrawData.GraphicLayer.Background[0];
			OUTLINE = DrawData.GraphicLayer.OutLine[0];
			CharSetting ch = DrawData.GraphicLayer.Char[0];
			if (mode != null)
				SETBACK(mode, gr, PData, originRect, BlinkCnt);




			// Edit mode: the text is a placeholder that shows the digit count and format, not a
			// live value.
			if (isSimulation == SimulationModes.NONE)
			{
				string[] texts = GetDisplayText(DrawData.NumberDisplay.DisplayType);
				string t = "";
				// A leading minus is added for SignedIntegerDisplay and counts toward t.Length in
				// the decimal step below.
				if (DrawData.NumberDisplay.DisplayType == NumberDisplayType.SignedIntegerDisplay)
					t += "-";
				// The digit list repeats when ArrayPointer reaches its end, so Octal with
				// IntegerNumber 10 gives "1234567812", and Hex with 17 gives "123456789ABCDEF12".
				int ArrayPointer = 0;
				for (int i = 0; i < DrawData.NumberDisplay.IntegerNumber; i++)
				{
					if (ArrayPointer == texts.Length)
						ArrayPointer = 0;
					t += texts[ArrayPointer];
					ArrayPointer++;
				}
				// The insert position is t.Length minus DecimalPointNumber; five digits with two
				// decimals give position 3.
				if (DrawData.NumberDisplay.DecimalPointNumber != 0)
					t = t.InsertString(t.Length - Convert.ToInt32(DrawData.NumberDisplay.DecimalPointNumber), ".");

				DrawingText(ch, gr, PData, originRect, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, t, true);
			}
			else
			{
				// Simulation: the design colors are saved first, because a matching state
				// condition overwrites them on ch itself. The switch below puts them back so later
				// renders see the stored colors. A font type that is neither vector nor bitmap
				// leaves the colors untouched.
				string t = "0";
				System.Drawing.Color imgForeColor = System.Drawing.Color.Transparent;
				System.Drawing.Color imgBackColor = System.Drawing.Color.Transparent;
				switch (ch.Display.FontType)
				{
					case FontTypes.VectorFont:
						imgBackColor = ch.Display.VectorFont.BackColor;
						imgForeColor = ch.Display.VectorFont.ForeColor;
						break;
					case FontTypes.BitmapFont:
						imgBackColor = ch.Display.BitmapFont.BackColor;
						imgForeColor = ch.Display.BitmapFont.ForeColor;
						break;
				}

				// Conditions are checked in list order and the first match wins because of the
				// break. Its blink setting with BlinkCnt decides whether the text shows on this
				// tick. With no match, the text shows in the design colors.
				bool isVisible = true;
				if (DrawData.StateConditions.Count != 0)
				{
					foreach (var c in DrawData.StateConditions)
					{
						if (LibrarySolution.PROJECTDEFINE.SimulationManage.isNumberTranser(c.Condition))
						{
							isVisible = LibrarySolution.BlinkFunc.BlinkCheck(BlinkCnt, c.Blink);
							switch (ch.Display.FontType)
							{
								case FontTypes.VectorFont:
									ch.Display.VectorFont.BackColor = c.Backcolor;
									ch.Display.VectorFont.ForeColor = c.Forecolor;
									break;
								case FontTypes.BitmapFont:
									ch.Display.BitmapFont.BackColor = c.Backcolor;
									ch.Display.BitmapFont.ForeColor = c.Forecolor;
									break;
							}
							break;
						}
					}
				}

				// A hidden tick skips only the text; the background, outline and base layer are
				// still drawn.
				if (isVisible)
					DrawingText(ch, gr, PData, originRect, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, t, true);

				switch (ch.Display.FontType)
				{
					case FontTypes.VectorFont:
						ch.Display.VectorFont.BackColor = imgBackColor;
						ch.Display.VectorFont.ForeColor = imgForeColor;
						break;
					case FontTypes.BitmapFont:
						ch.Display.BitmapFont.BackColor = imgBackColor;
						ch.Display.BitmapFont.ForeColor = imgForeColor;
						break;
				}
			}

			FillNoneModeSelected(mode, OUTLINE);
			base.OnRenderDrawing(gr, originRect, isOnlyDrawing);


		}
		
		/// <summary>
		/// Rebinds this instance to the given data and puts the shadow on Parent. Index 0 or below
		/// keeps the design colors. Index 1 or above picks StateConditions[Index - 1], clamped to
		/// the last entry, so three conditions with Index 5 use element 2.
		/// </summary>
		public void OnRenderDrawingPreview(Canvas Parent, LibrarySolution.GraphicNumberInput _DrawData, LibrarySolution.ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, int Index, bool isOnlyDrawing = false)
		{
			this.ObjectData = DrawData = _DrawData;
			PData = _PData;

			Parent.Effect = LibrarySolution.DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
			Rect originRect = new Rect();
			if (!isOnlyDrawing)
				originRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
			else
				originRect = ShapeExRenderSize;

			FillSetting mode = DrawData.GraphicLayer.Background[0];
			OUTLINE = DrawData.GraphicLayer.OutLine[0];
			CharSetting ch = DrawData.GraphicLayer.Char[0];


			// isChange records whether colors were swapped, so the restore after drawing runs only
			// in that case.
			bool isChange = false;
			System.Drawing.Color imgForeColor = System.Drawing.Color.Empty;
			System.Drawing.Color imgBackColor = System.Drawing.Color.Empty;
			if (Index >= 1)
				if (DrawData.StateConditions.Count != 0)
				{
					if (DrawData.StateConditions.Count <= Index)
						Index = DrawData.StateConditions.Count;
					var c = DrawData.StateConditions[Index - 1];
					isChange = true;
					switch (ch.Display.FontType)
					{
						case FontTypes.VectorFont:
							imgBackColor = ch.Display.VectorFont.BackColor;
							imgForeColor = ch.Display.VectorFont.ForeColor;

							ch.Display.VectorFont.BackColor = c.Backcolor;
							ch.Display.VectorFont.ForeColor = c.Forecolor;
							break;
						case FontTypes.BitmapFont:
							imgBackColor = ch.Display.BitmapFont.BackColor;
							imgForeColor = ch.Display.BitmapFont.ForeColor;
							ch.Display.BitmapFont.BackColor = c.Backcolor;
							ch.Display.BitmapFont.ForeColor = c.Forecolor;
							break;
					}

				}


			if (mode != null)
				SETBACK(mode, gr, PData, originRect, BlinkCnt);

			// Builds the same placeholder string as edit mode: optional minus, cycled digits, then
			// the decimal point.
			string[] texts = GetDisplayText(DrawData.NumberDisplay.DisplayType);
			string t = "";
			if (DrawData.NumberDisplay.DisplayType == NumberDisplayType.SignedIntegerDisplay)
				t += "-";
			int ArrayPointer = 0;
			for (int i = 0; i < DrawData.NumberDisplay.IntegerNumber; i++)
			{
				if (ArrayPointer == texts.Length)
					ArrayPointer = 0;
				t += texts[ArrayPointer];
				ArrayPointer++;
			}
			if (DrawData.NumberDisplay.DecimalPointNumber != 0)
				t = t.InsertString(t.Length - Convert.ToInt32(DrawData.NumberDisplay.DecimalPointNumber), ".");

			DrawingText(ch, gr, PData, originRect, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, t, true);

			if (isChange)
			{
				switch (ch.Display.FontType)
				{
					case FontTypes.VectorFont:
						ch.Display.VectorFont.BackColor = imgBackColor;
						ch.Display.VectorFont.ForeColor = imgForeColor;
						break;
					case FontTypes.BitmapFont:
						ch.Display.BitmapFont.BackColor = imgBackColor;
						ch.Display.BitmapFont.ForeColor = imgForeColor;
						break;
				}
			}
			FillNoneModeSelected(mode, OUTLINE);
			base.OnRenderDrawing(gr, originRect, isOnlyDrawing);

		}
		/// <summary>
		/// Returns the sequence of characters that the placeholder loop repeats. Binary starts with
		/// "0" and BCD ends with it, while the other listed types have no zero.
		/// </summary>
		string[] GetDisplayText(LibrarySolution.NumberDisplayType Type)
		{
			string[] texts = null;
			switch (Type)
			{
				case NumberDisplayType.UnSignedDec:
					texts = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
					break;
				case NumberDisplayType.SignedDec:
					texts = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
					break;
				case NumberDisplayType.BCD:
					texts = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" };
					break;
				case NumberDisplayType.Binary:
					texts = new string[] { "0", "1" };
					break;
				case NumberDisplayType.Octal:
					texts = new string[] { "1", "2", "3", "4", "5", "6", "7", "8" };
					break;
				case NumberDisplayType.Hex:
					texts = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };
					break;
				case NumberDisplayType.Real_number:
					texts = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
					break;
			}
			return texts;

		}





		#endregion
	}
}
