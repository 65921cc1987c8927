/*
 * Draws a horizontal row of step icons joined by a progress bar, with optional labels and result
 * text under each icon. Callers add steps in order through AddStep, which fills parallel lists of
 * colour images, gray copies, labels and empty result strings. They then set Step (1-based) and
 * may call SetStepResult. Each property setter stores its value and invalidates only when the
 * value changes. All layout is recomputed in the Paint handler from the first image's size, the
 * client rectangle and the spacing values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using sydetro.Type;
namespace sydetro.Win.Tool.UI
{
	public partial class StepControl : UserControl
	{
		#region ------------------------------------ Properity

		Image _StepLine = null;

		/// <summary>
		/// Result text is drawn only inside the label branch of Paint, so this flag has no visible
		/// effect unless some step was added with non-empty text.
		/// </summary>
		[Description("Use Result Color")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public bool ShowResultText
		{
			get { return _ShowResultText; }
			set {
				if( _ShowResultText != value) {
					_ShowResultText = value;
					Invalidate();
				}
			}
		}

		[Description("Font (On)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Font ResultTextFont
		{
			get { return _ResultTextFont; }
			set {
				if( _ResultTextFont != value) {
					_ResultTextFont = value;
					Invalidate();
				}
			}
		}

		[Description("Color Text (On)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Color ResultTextColor
		{
			get { return _ResultTextColor; }
			set {
				if( _ResultTextColor != value) {
					_ResultTextColor = value;
					Invalidate();
				}
			}
		}

		[Description("Font (On)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Font StepTextFontOn
		{
			get { return _StepTextFontOn; }
			set {
				if( _StepTextFontOn != value) {
					_StepTextFontOn = value;
					Invalidate();
				}
			}
		}

		[Description("Font (Current)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Font StepTextFontCurrent
		{
			get { return _StepTextFontCurrent; }
			set {
				if( _StepTextFontCurrent != value) {
					_StepTextFontCurrent = value;
					Invalidate();
				}
			}
		}
		[Description("Font (Off)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Font StepTextFontOff
		{
			get { return _StepTextFontOff; }
			set {
				if( _StepTextFontOff != value) {
					_StepTextFontOff = value;
					Invalidate();
				}
			}
		}

		[Description("Color Text (Current)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Color StepTextColorCurrent
		{
			get { return _StepTextColorCurrent; }
			set {
				if( _StepTextColorCurrent != value) {
					_StepTextColorCurrent = value;
					Invalidate();
				}
			}
		}

		[Description("Color Text (On)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Color StepTextColorOn
		{
			get { return _StepTextColorOn; }
			set {
				if( _StepTextColorOn != value) {
					_StepTextColorOn = value;
					Invalidate();
				}
			}
		}
		[Description("Color Text (Off)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Color StepTextColorOff
		{
			get { return _StepTextColorOff; }
			set {
				if( _StepTextColorOff != value) {
					_StepTextColorOff = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The track is stretched horizontally from the centre of the first icon to the centre of
		/// the last, and drawn at the image's own pixel height.
		/// </summary>
		[Description("Image of StepBg. (Not Progress)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Image StepLine
		{
			get { return _StepLine; }
			set { 
				if( _StepLine != value) {
					_StepLine = value;
					Invalidate();
				}
			}
		}

		Image _StepLineOn = null;
		/// <summary>
		/// Drawn over the track only when Step &gt; 1 and StepLine is also set; Paint sizes it with
		/// StepLine's dimensions, not its own.
		/// </summary>
		[Description("Image of StepBg. (Progressed)")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("VELRANIA")]
		public Image StepLineOn
		{
			get { return _StepLineOn; }
			set
			{
				if( _StepLineOn != value) {
					_StepLineOn = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 1-based and not clamped; Paint treats values outside 1..count by filling the bar to the
		/// last icon.
		/// </summary>
		int _Step = 1;
		[Category("VELRANIA")]
		[Description("Current Step")]
		public int Step
		{
			get { return _Step; }
			set {
				if( _Step != value) {
					_Step = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// These three lists and the private ResultText are indexed together in Paint, so they must
		/// stay the same length; AddStep keeps them aligned.
		/// </summary>
		public List<Image> StepImage = new List<Image>();
		public List<Image> StepImageOn = new List<Image>();
		public StringCollection StepText = new StringCollection();

		[Category("VELRANIA")]
		[Description("Max Step")]
		public int MaxStep
		{
			// Counts the gray list, which AddStep grows in step with StepImageOn.
			get { return StepImage.Count; }
		}

		/// <summary>
		/// Margin subtracted from all four sides of the client area before layout.
		/// </summary>
		int _AreaSpace = 1;
		[Category("VELRANIA")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Space of Area")]
		public int AreaSpace
		{
			get { return _AreaSpace; }
			set {
				if( _AreaSpace != value) {
					_AreaSpace = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Extra inset of the first and last icon from the area edges; it also shortens both
		/// progress bars.
		/// </summary>
		int _LRSpace = 0;
		[Category("VELRANIA")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Left Right Space of Area inside")]
		public int LRSpace
		{
			get { return _LRSpace; }
			set
			{
				if (_LRSpace != value)
				{
					_LRSpace = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Used as the gap between icon and label and again between label and result text, and it
		/// lifts the whole block upward in Paint.
		/// </summary>
		int _ITSpace = 2;
		[Category("VELRANIA")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Space of between Image and Text")]
		public int ITSpace
		{
			get { return _ITSpace; }
			set {
				if( _ITSpace != value) {
					_ITSpace = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Read only inside AddStep, so changing it later does not alter gray copies that already
		/// exist.
		/// </summary>
		int _GrayAlpha = 255;
		[Category("VELRANIA")]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Gray Image of alpha")]
		public int GrayAlpha
        {
			get { return _GrayAlpha; }
			set {
				if( _GrayAlpha != value) {
					_GrayAlpha = value;
					Invalidate();
				}
			}
		}

		#endregion ------------------------------- Properity

		#region ------------------------------------ Variable
		/// <summary>
		/// Set from the first added image; every icon is drawn at this size whatever its own size.
		/// </summary>
		int IMGWidth = 0;
		int IMGHeight = 0;

		/// <summary>
		/// Turns on permanently once any step is added with a non-empty label, and enables all text
		/// drawing.
		/// </summary>
		bool imgSepMode = false;

		Color _StepTextColorOn = Color.Gray;
		Color _StepTextColorCurrent = Color.SteelBlue;
		Color _StepTextColorOff = Color.Silver;

		Font _StepTextFontOn = new Font("나눔고딕", 9F);
		Font _StepTextFontCurrent = new Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
		Font _StepTextFontOff = new Font("나눔고딕", 9F);

		StringFormat txtFormat = new StringFormat();

		#region -- ResultText
		bool _ShowResultText = false;
		StringCollection ResultText = new StringCollection();

		Font _ResultTextFont = new Font("나눔고딕", 9F);
		Color _ResultTextColor = Color.Silver;
		#endregion

		#endregion -------------------------------- Variable





		public StepControl()
		{
			InitializeComponent();

			// Centred both ways with ellipsis, so a long label is cut inside its box, which is
			// three icons wide and centred on its icon.
			txtFormat.LineAlignment = StringAlignment.Center;
			txtFormat.Alignment = StringAlignment.Center;
			txtFormat.Trimming = StringTrimming.EllipsisCharacter;
		}

		private void StepControl_Load(object sender, EventArgs e)
		{
			StepControl_Resize(this, null);
		}

		private void StepControl_Resize(object sender, EventArgs e)
		{
			Rectangle r = this.ClientRectangle;
		}



		/// <summary>
		/// Keep calls in display order, because the index of each step equals its position in the
		/// row.
		/// </summary>
		public void AddStep(Image StepsImage, string sText = "")
        {
			if (StepImageOn.Count == 0)
			{
				IMGWidth = StepsImage.Width;
				IMGHeight = StepsImage.Height;
			}

			if (sText != "")
				imgSepMode = true;

			StepText.Add(sText);

			ResultText.Add("");

			StepImageOn.Add(StepsImage);

			// The gray copy is made once, here, with the GrayAlpha value current at this call.
			Bitmap bit = iasm.Picture.Grayscale((Bitmap)StepsImage, GrayAlpha, 0, 0.3f, 0.59f, 0.11f);

			StepImage.Add(bit);
		}

		/// <summary>
		/// Step is 1-based; an index outside the list is swallowed by the catch and nothing
		/// changes.
		/// </summary>
		public void SetStepResult(int Step, string resultTxt)
        {
			try
			{
				ResultText[Step - 1] = resultTxt;
			}
			catch
            {

            }
        }

        private void StepControl_Paint(object sender, PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle;
			Graphics g = e.Graphics;

			Type.Var.RenderOption(g, RenderTypes.UsingVelraniaSetting);

			float fTX = 0;
			float fBmpStepLineW = 0;
			float fBmpStepLineH = 0;

			if(StepLine != null) {
				fBmpStepLineW = StepLine.Width;
				fBmpStepLineH = StepLine.Height;
			}

			// area
			RectangleF fRect = new RectangleF(AreaSpace, AreaSpace, rect.Width - AreaSpace * 2, rect.Height - AreaSpace * 2);

			float fWHalf = IMGWidth / 2f;

			// Gap between icons after the fixed widths and insets, e.g. width 601, AreaSpace 1, 4
			// icons of 40, LRSpace 0 gives (599 - 160) / 3 = 146.33.
			float fSpace = (fRect.Width - StepImageOn.Count * IMGWidth - LRSpace*2f) / (StepImageOn.Count - 1);

			float fY = fRect.Top + (fRect.Height - IMGHeight) / 2;

			SizeF s1 = new SizeF(0f, 0f);
			if(imgSepMode == true) {
				// Measures a sample string only to get a line height for this font.
				s1 = g.MeasureString("FNTTEST", _StepTextFontOn);
				fTX += ITSpace;
			}

			SizeF s2 = new SizeF(0f, 0f);
			if(ShowResultText) {
				s2 = g.MeasureString("FNTTEST", _ResultTextFont);
				fTX += ITSpace;
			}

			// Moves the icon up so that icon plus label and result lines stay vertically centred,
			// e.g. height 175, AreaSpace 1, icon 40 gives 67.5; with a 14 px label and ITSpace 2
			// it becomes 67.5 - 7 - 2 = 58.5.
			fY = fY - s1.Height/2 - fTX - s2.Height/2;

			float fX = fRect.Left + LRSpace;
			float fOnX = 0f;

			bool bFinded = false;

			// Finds the left edge of the current step's icon, which sets the end of the progress
			// bar.
			for( int i = 1; i <= StepImageOn.Count; i++) {
				if(i == Step) {
					bFinded = true;
					fOnX = fX;
					break;
				}
				fX += (IMGWidth + fSpace);
			}

			// Step is outside 1..Count, so fX has run one slot past the last icon; backing off
			// one slot ends the bar at the last icon's centre.
			if(!bFinded)
				fOnX = fX - IMGWidth - fSpace;

			float fY2 = fRect.Top + (fRect.Height - fBmpStepLineH) / 2;
			fY2 = fY2 - s1.Height / 2 - fTX - s2.Height / 2;

			if (StepLine != null)
				g.DrawImage( StepLine, new RectangleF(fRect.Left + fWHalf + LRSpace, fY2, fRect.Width - fWHalf*2f - LRSpace*2f, fBmpStepLineH), new RectangleF(0, 0, fBmpStepLineW, fBmpStepLineH), GraphicsUnit.Pixel);
			// The width fOnX - Left - LRSpace, started at Left + half icon + LRSpace, ends exactly
			// at the current icon's centre.
			if(Step > 1 && StepLineOn != null && StepLine != null)
				g.DrawImage( StepLineOn, new RectangleF(fRect.Left + fWHalf + LRSpace, fY2, fOnX - fRect.Left - LRSpace, StepLine.Height), new RectangleF(0, 0, StepLine.Width, StepLine.Height), GraphicsUnit.Pixel);

			// 본격 image

			bFinded = false;
			fX = fRect.Left + LRSpace;
			// Once i passes Step, bFinded stays true, so every later icon uses the gray copy; with
			// Step 0 all icons are gray, and with Step >= count none are.
			for( int i = 1; i <= StepImageOn.Count; i++) {
				if(i == Step+1) {
					bFinded = true;
					fOnX = fX;
				}

				Image bmp = null;

				if(bFinded) {
					bmp = StepImage[i-1];
				}
				else {
					bmp = StepImageOn[i-1];
				}

				g.DrawImage(bmp, fX, fY, IMGWidth, IMGHeight);

				if(imgSepMode == true) {
					// Off style is the default for steps after the current one; earlier steps get
					// the On style and the current step its own style.
					Font fnt = _StepTextFontOff;
					Brush brs = new Pen(StepTextColorOff).Brush;
					if (i == Step) {
						brs = new Pen(StepTextColorCurrent).Brush;
						fnt = _StepTextFontCurrent;
					}
					else {
						if(bFinded == false) {
							brs = new Pen(StepTextColorOn).Brush;
							fnt = _StepTextFontOn;
						}
					}

					// The box starts one icon width left of the icon and spans three widths, so
					// the label is centred under the icon.
					g.DrawString(StepText[i-1], fnt, brs, new RectangleF(fX - IMGWidth, fY + IMGHeight + ITSpace, (IMGWidth) * 3f, s1.Height + 2), txtFormat);

					// Placed one more ITSpace below the label line, using the label height
					// measured earlier.
					if(ShowResultText)
						g.DrawString(ResultText[i - 1],	_ResultTextFont,new Pen(_ResultTextColor).Brush, new RectangleF(fX - IMGWidth, fY + IMGHeight + ITSpace*2 + s1.Height, (IMGWidth) * 3f, s2.Height + 2), txtFormat);
				}

				// Same pitch as the first loop, so icons line up with the bar end computed there.
				fX += (IMGWidth + fSpace);
			}
		}

	}
}
