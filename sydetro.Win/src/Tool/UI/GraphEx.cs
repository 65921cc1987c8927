/*
 * Turns the PanelD panel into a zoomable, scrollable drawing surface: the logical drawing size
 * (GraphAreaSize) times a zoom factor sets the scrollable area, and that zoom changes through
 * keypad keys, a dragged rubber-band selection or direct calls. The zoom methods recompute
 * AutoScrollMinSize through CoreAutoScrollMinSize and invalidate the client area. ZoomIn, ZoomOut,
 * ZoomPit and the three-argument ZoomPart then move the scroll bars, either centring them or
 * scaling the remembered scroll values by the ratio of new to old size. BeforeWid/BeforeHei,
 * HorizontalScrollBeforeValue/VerticalScrollBeforeValue and isScrollChange carry that state
 * between zoom steps, mouse pans and OnScroll. The control is also captured as a bitmap to print,
 * preview or copy to the clipboard, using lazily built dialogs whose margins persist across calls,
 * and it keeps a keyed tag store.
 */
using sydetro.Type;
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;

using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
	/// <summary>
	/// GraphEx Type A Class Version 3.19 20170901
	/// </summary>
	public class GraphEx : PanelD
	{
		/// <summary>
		/// Enables double buffering and user painting so repaints happen off-screen, and
		/// ResizeRedraw so a size change repaints the whole client area; UpdateStyles applies the
		/// style bits before the designer setup runs.
		/// </summary>
		public GraphEx()
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);

			UpdateStyles();
			InitializeComponent();
		}

		/// <summary>
		/// 畫面大小自定義
		/// </summary>
		bool _isCustomSize = false;
		/// <summary>
		/// 設定畫面大小有被客戶變動
		/// </summary>
		public bool IsCustomSize
		{
			get
			{
				return _isCustomSize;
			}
			// Only stored here; it takes effect the next time GraphAreaSize is set, where it keeps
			// AutoScroll on at zoom 1.0, and in ZoomPit, where it keeps the remembered scroll
			// position.
			set
			{
				_isCustomSize = value;
			}
		}

		/// <summary>
		/// 設定可繪畫區域大小
		/// </summary>
		Size _GraphAreaSize = new Size(0, 0);
		/// <summary>
		/// 設定可繪畫區域大小
		/// </summary>
		public Size GraphAreaSize
		{
			get { return _GraphAreaSize; }
			// At zoom 1.0 without a custom size, the setter turns AutoScroll off and returns
			// before touching AutoScrollMinSize or BeforeWid/BeforeHei, so those keep their
			// previous values; in design mode scrolling is simply disabled.
			set
			{
				_GraphAreaSize = value;
				if (DesignMode)
				{
					AutoScroll = false;
				}
				else
				{
					if (Zoom != 1.0f)
						AutoScroll = true;
					else if (Zoom == 1.0f)
					{
						if (IsCustomSize)
							AutoScroll = true;
						else
						{
							AutoScroll = false;
							return;
						}
					}
					// The scroll extent is the logical size times the zoom, truncated to int, so
					// 800x600 at zoom 1.5 gives 1200x900; BeforeWid/BeforeHei then hold the
					// unzoomed size, which the next scroll repositioning uses as the old size.
					CoreAutoScrollMinSize(new Size((int)(_GraphAreaSize.Width * _Zoom), (int)(_GraphAreaSize.Height * _Zoom)));
					BeforeWid = _GraphAreaSize.Width;
					BeforeHei = _GraphAreaSize.Height;
				}
			}
		}

		bool m_isKeyBoardZoom = true;
		/// <summary>
		/// 啟用 或是 關閉 鍵盤ZOOM功能
		/// </summary>
		public bool IsKeyBoardZoom
		{
			get
			{
				return m_isKeyBoardZoom;
			}
			set
			{
				m_isKeyBoardZoom = value;
			}
		}

		/// <summary>
		/// Step added or removed per ZoomIn/ZoomOut call; starting from 1.0, three ZoomIn calls
		/// give about 1.3.
		/// </summary>
		float ZoomFactor = 0.1f;
		float _Zoom = 1.0f;
		/// <summary>
		/// True only while a zoom operation runs; every zoom method resets it before returning,
		/// including on the early-return paths.
		/// </summary>
		public bool ZoomChange = false;

		/// <summary>
		/// Last size used as the denominator of the scroll ratio; while it is zero, the ratio-based
		/// repositioning is skipped.
		/// </summary>
		double BeforeWid = 0;
		double BeforeHei = 0;

		public float Zoom
		{
			get
			{
				return _Zoom;
			}
		}

		/// <summary>
		/// 放大
		/// </summary>
		public void ZoomIn()
		{
			ZoomChange = true;
			// AutoScroll is forced on here only when the zoom is already away from 1.0, a test
			// made before the step is added.
			if (Zoom != 1.0f) this.AutoScroll = true;
			_Zoom += ZoomFactor;
			// Upper bound: a step reaching 40 or more is undone with no redraw, so the zoom stays
			// just below 40.
			if (_Zoom >= 40.0f)
			{
				_Zoom -= ZoomFactor;
				ZoomChange = false;
				return;
			}

			// The new extent comes from the unzoomed area size; the scroll bars are moved only
			// after the invalidate, with Wid/Hei as the new size.
			float Wid = GraphAreaSize.Width * _Zoom;
			float Hei = GraphAreaSize.Height * _Zoom;
			CoreAutoScrollMinSize(new Size((int)(Wid), (int)(Hei)));
			GraphRefresh();
			CoreScrollPosChange(Wid, Hei);
			ZoomChange = false;
		}

		/// <summary>
		/// 縮小
		/// </summary>
		public void ZoomOut()
		{
			ZoomChange = true;
			_Zoom -= ZoomFactor;
			// Lower bound: a result below zero is undone; this test does not reject zero itself.
			if (_Zoom < 0.0f)
			{
				_Zoom += ZoomFactor;
				ZoomChange = false;
				return;
			}
			float Wid = GraphAreaSize.Width * _Zoom;
			float Hei = GraphAreaSize.Height * _Zoom;
			CoreAutoScrollMinSize(new Size((int)Wid, (int)Hei));
			GraphRefresh();
			CoreScrollPosChange(Wid, Hei);
			ZoomChange = false;
		}

		/// <summary>
		/// 畫面重設
		/// </summary>
		public void ZoomPit(bool isAutoScrollPos = true)
		{
			// Resets the zoom to 1.0. Without a custom size, isScrollChange is cleared so
			// CoreScrollPosChange centres the scroll bars; passing false uses the ratio path
			// instead.
			ZoomChange = true;
			_Zoom = 1.0f;
			if (IsCustomSize)
			{
			}
			else
			{
				isScrollChange = false;
			}
			float Wid = GraphAreaSize.Width * _Zoom;
			float Hei = GraphAreaSize.Height * _Zoom;
			CoreAutoScrollMinSize(new Size((int)Wid, (int)Hei));
			GraphRefresh();
            if(isAutoScrollPos) CoreScrollPosChange(Wid, Hei);
            else CoreScrollPosRateChange(Wid, Hei);
			ZoomChange = false;
		}

		bool m_isPanScroll = true;
		/// <summary>
		/// 啟用 或是 關閉捲動
		/// </summary>
		public bool IsPanScroll
		{
			get
			{
				return m_isPanScroll;
			}
			set
			{
				m_isPanScroll = value;
			}
		}

		/// <summary>
		/// 是否有需要捲軸
		/// </summary>
		public bool isScrollVisable
		{
			// True when either scroll bar is showing; panning by mouse drag starts only in this
			// case.
			get
			{
				return VScroll || HScroll;
			}
		}

		/// <summary>
		/// 核心捲軸自動置中
		/// </summary>
		/// <param name="Wid"></param>
		/// <param name="Hei"></param>
		void CoreScrollPosChange(float Wid, float Hei)//捲軸自動置中
		{
			// After the user has scrolled or panned, the remembered scroll values are scaled by
			// new/old size: old width 1000, new 1100 and a horizontal value of 200 give 220. The
			// BeforeWid check prevents dividing by a size that was never recorded.
			if (isScrollChange == true)
			{
				if (BeforeWid != 0)
				{
					double WidChange = Wid / BeforeWid;
					double XPos = ((HorizontalScrollBeforeValue) * WidChange);
					double HeiChange = Hei / BeforeHei;
					double YPos = ((VerticalScrollBeforeValue) * HeiChange);
					AutoScrollPosition = new Point((int)XPos, (int)YPos);
				}
			}
			else
			{
				// Maximum - LargeChange + 1 is the largest reachable scroll value, and half of it
				// is the middle: Maximum 1099 and LargeChange 600 give 500, so the position
				// becomes 250.
				int MaxxV = HorizontalScroll.Maximum - HorizontalScroll.LargeChange + 1;
				int MaxyV = MaxxV / 2;

				int MaxxH = VerticalScroll.Maximum - VerticalScroll.LargeChange + 1;
				int MaxyH = MaxxH / 2;

				AutoScrollPosition = new Point(MaxyV, MaxyH);
			}
			// Records the new size and the scroll values actually reached, so the next zoom step
			// scales from here.
			BeforeWid = Wid;
			BeforeHei = Hei;
			HorizontalScrollBeforeValue = HorizontalScroll.Value;
			VerticalScrollBeforeValue = VerticalScroll.Value;
		}

		/// <summary>
		/// 核心捲軸比率置中
		/// </summary>
		/// <param name="Wid"></param>
		/// <param name="Hei"></param>
		void CoreScrollPosRateChange(float Wid, float Hei)//捲軸比率置中
		{
			// Same scaling as the first branch of CoreScrollPosChange, but with no isScrollChange
			// test and no update of the remembered scroll values, so repeated calls keep scaling
			// from the same stored position.
			if (BeforeWid != 0)
			{
				double WidChange = Wid / BeforeWid;
				double XPos = ((HorizontalScrollBeforeValue) * WidChange);
				double HeiChange = Hei / BeforeHei;
				double YPos = ((VerticalScrollBeforeValue) * HeiChange);
				AutoScrollPosition = new Point((int)XPos, (int)YPos);
			}
			BeforeWid = Wid;
			BeforeHei = Hei;
		}

		void CoreScrollPosChange(float Wid, float Hei, int Xpos, int Ypos)//局部放大置中計算
		{
			// Scales a point supplied by the caller instead of the remembered values; PartZoom
			// passes the selection's top-left, so at a size ratio of 2, (150, 80) becomes the
			// scroll position (300, 160).
			if (BeforeWid != 0)
			{
				double WidChange = Wid / BeforeWid;
				double XPos = (Xpos * WidChange);
				double HeiChange = Hei / BeforeHei;
				double YPos = (Ypos * HeiChange);
				AutoScrollPosition = new Point((int)XPos, (int)YPos);
			}
			BeforeWid = Wid;
			BeforeHei = Hei;
		}

		/// <summary>
		/// 捲動畫面
		/// </summary>
		/// <param name="scrollpt">捲軸目前座標</param>
		/// <param name="Changept">捲動位置的座標</param>
		public void ScrollMove(Point scrollpt, Point Changept)//捲動畫面
		{
			// AutoScrollPosition reads back negative, so negating it gives the positive offset the
			// setter expects. A start of (-100,-50) and a drag of (30,10) set (70,40), which moves
			// the content with the mouse.
			isScrollChange = true;
			AutoScrollPosition = new Point(-scrollpt.X - Changept.X, -scrollpt.Y - Changept.Y);
			// Recording the values reached lets a following zoom keep this panned spot.
			HorizontalScrollBeforeValue = HorizontalScroll.Value;
			VerticalScrollBeforeValue = VerticalScroll.Value;
		}

		/// <summary>
		/// 捲動到指定點
		/// </summary>
		/// <param name="pos"></param>
		public void ScrollPosMove(PointF pos)
		{
			// Converts an unzoomed drawing point to a scroll offset: (100, 50) at zoom 2 scrolls
			// to (200, 100).
			AutoScrollPosition = new Point((int)(pos.X * Zoom), (int)(pos.Y * Zoom));
		}


		/// <summary>
		/// 局部放大
		/// </summary>
		/// <param name="Zoom">比率</param>
		void ZoomPart(float Zoom)
		{
			// Sets an absolute zoom and resizes the scroll area but does not move the scroll bars;
			// the parameter shadows the Zoom property.
			ZoomChange = true;
			if (!this.AutoScroll) this.AutoScroll = true;
			_Zoom = Zoom;

			float Wid = GraphAreaSize.Width * _Zoom;
			float Hei = GraphAreaSize.Height * _Zoom;
			CoreAutoScrollMinSize(new Size((int)Wid, (int)Hei));
			GraphRefresh();
			ZoomChange = false;
		}

		/// <summary>
		/// 局部放大
		/// </summary>
		/// <param name="Zoom">比率</param>
		/// <param name="Xpos">座標X</param>
		/// <param name="Ypos">座標Y</param>
		void ZoomPart(float Zoom, int Xpos, int Ypos)
		{
			ZoomChange = true;
			// Set so that later zoom steps scale from this new position instead of recentring.
			isScrollChange = true;
			if (!this.AutoScroll) this.AutoScroll = true;
			_Zoom = Zoom;

			float Wid = GraphAreaSize.Width * _Zoom;
			float Hei = GraphAreaSize.Height * _Zoom;
			CoreAutoScrollMinSize(new Size((int)Wid, (int)Hei));
			GraphRefresh();
			CoreScrollPosChange(Wid, Hei, Xpos, Ypos);
			ZoomChange = false;
		}

		/// <summary>
		/// 繪製XOR選取框
		/// </summary>
		/// <param name="X1">點1的X座標</param>
		/// <param name="Y1">點1的Y座標</param>
		/// <param name="X2">點2的X座標</param>
		/// <param name="Y2">點2的Y座標</param>
		void RubberRectangle(int X1, int Y1, int X2, int Y2)
		{
			// Draws directly onto the window in XOR mode, outside the paint cycle, so drawing the
			// same rectangle a second time erases it.
			Graphics grp = Graphics.FromHwnd(Handle);			//畫圖
			RubberbandRectangle Rect = new RubberbandRectangle();
			Rect.DrawXORRectangle(grp, X1, Y1, X2, Y2);
		}

		/// <summary>
		/// 局部放大
		/// </summary>
		/// <param name="Area">區域</param>
		public void PartZoom(RectangleF Area)
		{
			ZoomChange = true;
			// Only a selection wider than 6 pixels zooms; a narrower drag only clears ZoomChange.
			float DrawW = Math.Abs(Area.Width);
			if (DrawW > 6)
			{
				float ScorllWidth = 17;
				float GraphOrgWidth = 0;
				// The target width is the zoomed drawing width, minus 17 when no horizontal scroll
				// bar is visible.
				if (HorizontalScroll.Visible) GraphOrgWidth = GraphAreaSize.Width * _Zoom; else GraphOrgWidth = GraphAreaSize.Width * _Zoom - ScorllWidth;

				// i grows in 0.001 steps until the selection width times i reaches the target, and
				// it ends one step past the first value that fits: a target of 1000 and a
				// selection of 100 stop near 10.001. Because DrawW is over 6, the loop always
				// ends.
				float i = 0;
				for (bool k = false; !k;)
				{
					if (!k) if (GraphOrgWidth <= (DrawW * i)) k = true;
					i += 0.001f;
				}
				// A factor of 40 or more, the same cap ZoomIn uses, only triggers a redraw;
				// otherwise the zoom is applied with the selection's top-left as the scroll
				// anchor.
				if (i >= 40.0f)
				{
					GraphRefresh();
				}
				else
				{
					ZoomPart(i, (int)Area.X, (int)Area.Y);
				}
			}
			ZoomChange = false;
		}

		/// <summary>
		/// 圖形區域重繪
		/// </summary>
		void GraphRefresh()
		{
			Invalidate(ClientRectangle);
		}// GraphRefresh()

		/// <summary>
		/// 核心捲軸大小
		/// </summary>
		/// <param name="_GraphAreaSize"></param>
		void CoreAutoScrollMinSize(Size _GraphAreaSize)
		{
			// When only one dimension exceeds the control, the other is reduced by ScorllWidth: a
			// control of 800x600 with content of 1000x590 gives a minimum of 1000x573.
			if (_GraphAreaSize.Width > Width && _GraphAreaSize.Height > Height)
			{
				AutoScrollMinSize = new Size(_GraphAreaSize.Width, _GraphAreaSize.Height);
			}
			else if (_GraphAreaSize.Width > Width)
			{
				AutoScrollMinSize = new Size(_GraphAreaSize.Width, _GraphAreaSize.Height - ScorllWidth);
			}
			else if (_GraphAreaSize.Height > Height)
			{
				AutoScrollMinSize = new Size(_GraphAreaSize.Width - ScorllWidth, _GraphAreaSize.Height);
			}
			else
			{
				AutoScrollMinSize = new Size(_GraphAreaSize.Width, _GraphAreaSize.Height);
			}
		}

		/// <summary>
		/// 滑鼠位置轉換
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		public Point MousePointTrans(Point pt)
		{
			// Adds the scroll offset to turn a client point into drawing coordinates;
			// AutoScrollPosition is negative, so (10,10) with a position of (-100,-50) becomes
			// (110,60).
			return new Point(pt.X - AutoScrollPosition.X, pt.Y - AutoScrollPosition.Y);
		}

		/// <summary>
		/// 將兩個座標變成為RectangleF，左上到右下
		/// </summary>
		/// <param name="Value1">點一</param>
		/// <param name="Value2">點二</param>
		/// <returns></returns>
		public RectangleF CreateRectangleF(Point Value1, Point Value2)
		{
			// Puts two corners in order whatever order they arrive in: (50,80) and (10,20) give X
			// 10, Y 20, width 40, height 60.
			Point A1 = new Point(Math.Min(Value1.X, Value2.X), Math.Min(Value1.Y, Value2.Y));
			Point A2 = new Point(Math.Max(Value1.X, Value2.X), Math.Max(Value1.Y, Value2.Y));
			return new RectangleF(A1, new SizeF(A2.X - A1.X, A2.Y - A1.Y));
		}

		//畫面ScreenShot而保存圖片
		public void SaveImage()
		{
			iasm.Picture.SaveImage(this);
		}

		#region 列印函式                

		//毫米轉英吋
		int InchToCm(int x)
		{
			// Scales by 2.54 in integer arithmetic with truncation: 100 gives 254, and 3 gives 7.
			return (254 * x) / 100;
		}

		/// <summary>
		/// Builds the dialog and document once, attaching PrintPage only when the document is
		/// created, so the handler is never attached twice. Before setup is confirmed, it applies
		/// PrinterDefaultMargin on all sides and landscape; on every call it then writes
		/// MarinLastValue into the margins. Exceptions here are swallowed.
		/// </summary>
		void DefultPrintSettingInit()
		{
			if (pageSetupDialog == null)
			{
				pageSetupDialog = new PageSetupDialog();
			}
			if (printDocument == null)
			{
				printDocument = new PrintDocument();
				printDocument.PrintPage += printDocument_PrintPage;
			}
			if (pageSetupDialog.Document == null) pageSetupDialog.Document = printDocument;
			try
			{
				if (!pageSetuped)
				{
					int MarginValue = PrinterDefaultMargin;
					MarinLastValue.X = MarginValue;
					MarinLastValue.Y = MarginValue;
					MarinLastValue.Width = MarginValue;
					MarinLastValue.Height = MarginValue;
					pageSetupDialog.PageSettings.Margins = new System.Drawing.Printing.Margins();
					pageSetupDialog.PageSettings.Landscape = true; // 橫向
				}
				pageSetupDialog.PageSettings.Margins.Left = MarinLastValue.X;
				pageSetupDialog.PageSettings.Margins.Top = MarinLastValue.Y;
				pageSetupDialog.PageSettings.Margins.Right = MarinLastValue.Width;
				pageSetupDialog.PageSettings.Margins.Bottom = MarinLastValue.Height;
			}
			catch { }
		}

		public void PrintPageSetup()
		{
			DefultPrintSettingInit();
			try
			{
				// pageSetuped becomes true however the dialog closes, and each margin passes
				// through InchToCm into MarinLastValue, so a margin of 100 is stored as 254 and
				// written back on the next DefultPrintSettingInit.
				pageSetupDialog.ShowDialog();
				pageSetuped = true;

				MarinLastValue.X = InchToCm(pageSetupDialog.PageSettings.Margins.Left);
				MarinLastValue.Y = InchToCm(pageSetupDialog.PageSettings.Margins.Top);
				MarinLastValue.Width = InchToCm(pageSetupDialog.PageSettings.Margins.Right);
				MarinLastValue.Height = InchToCm(pageSetupDialog.PageSettings.Margins.Bottom);

				printDocument = pageSetupDialog.Document;
			}
			catch (InvalidPrinterException)
			{
				// Only printer access failures are reported here; other exceptions propagate.
				sydetro.Type.MessageBoxEx.Show("Failed accessing printer device", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Once true, margins and orientation are no longer reset, and Print/PrintPreview skip the
		/// first-time setup.
		/// </summary>
		bool pageSetuped = false;

		public void Print(PrintScreen Type = PrintScreen.Zoom)
		{
			// The mode is stored for printDocument_PrintPage, which runs during
			// printDocument.Print.
			IsFullSrceen = Type;
			if (printDialog1 == null) printDialog1 = new PrintDialog();
			if (!pageSetuped) DefultPrintSettingInit();
			printDialog1.Document = printDocument;

			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				if (!pageSetuped)
				{
					// On the first confirmed print, the settings are built and the flag is set, so
					// later calls keep the chosen margins.
					DefultPrintSettingInit();
					printDocument = pageSetupDialog.Document;
					pageSetuped = true;
				}
				printDocument.Print();
			}
		}

		public void PrintPreview(PrintScreen Type = PrintScreen.Zoom)
		{
			// The preview renders through printDocument_PrintPage using the mode set here.
			IsFullSrceen = Type;
			if (!pageSetuped)
			{
				DefultPrintSettingInit();
				printDocument = pageSetupDialog.Document;
				pageSetuped = true;
			}
			if (printPreviewDialog1 == null) printPreviewDialog1 = new PrintPreviewDialog();
			printPreviewDialog1.Document = printDocument;
			printPreviewDialog1.ShowDialog();
		}

		/// <summary>
		/// 預設邊界值
		/// </summary>
		int PrinterDefaultMargin = 100;

		PageSetupDialog pageSetupDialog;
		PrintDocument printDocument;
		PrintPreviewDialog printPreviewDialog1;
		PrintDialog printDialog1;

		/// <summary>
		/// 列印事件
		/// </summary>
		public Action<Graphics, RectangleF> DrawingPrintMode;

		/// <summary>
		/// Holds the margins as X=left, Y=top, Width=right and Height=bottom, not as a real
		/// rectangle.
		/// </summary>
		Rectangle MarinLastValue = new Rectangle();
		PrintScreen IsFullSrceen = PrintScreen.AutoFit;
		/// <summary>
		/// Captures the control anew for each page and places it inside the margin bounds: AutoFit
		/// at native size at the top-left, Default stretched to the margins, Zoom at the size
		/// GetPhotoWidth returns, centred. When DrawingPrintMode is set, the bitmap itself is not
		/// drawn; the delegate receives the same target rectangle.
		/// </summary>
		void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle pagebounds = new Rectangle();
			pagebounds.X = e.MarginBounds.X;
			pagebounds.Y = e.MarginBounds.Y;
			pagebounds.Width = e.MarginBounds.Width;
			pagebounds.Height = e.MarginBounds.Height;

			//高品質設定
			e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			e.Graphics.CompositingMode = CompositingMode.SourceOver;
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			Bitmap bmp = iasm.Picture.CaptureControl(this);
			if (DrawingPrintMode == null)
			{
				switch (IsFullSrceen)
				{
					case PrintScreen.AutoFit:
						e.Graphics.DrawImage(bmp, new Point(pagebounds.X, pagebounds.Y));
						break;
					case PrintScreen.Default:
						e.Graphics.DrawImage(bmp, pagebounds.X, pagebounds.Y, e.MarginBounds.Width, e.MarginBounds.Height);
						break;
					case PrintScreen.Zoom:
						RECTPICTURE autofit = iasm.Picture.GetPhotoWidth(pagebounds.Width, pagebounds.Height, bmp.Width, bmp.Height, true, false);
						// Centring offsets: margins of 1000x700 and a fitted size of 1000x500 give
						// L 0 and T 100.
						int L = Math.Abs(pagebounds.Width - autofit.Width) / 2;
						int T = Math.Abs(pagebounds.Height - autofit.Height) / 2;
						e.Graphics.DrawImage(bmp, e.MarginBounds.Location.X + L, e.MarginBounds.Location.Y + T, autofit.Width, autofit.Height);
						break;
				}
			}
			else // 列印委外
			{
				switch (IsFullSrceen)
				{
					case PrintScreen.AutoFit:
						// In this branch the bitmap only supplies the AutoFit size.
						DrawingPrintMode(e.Graphics, new RectangleF(pagebounds.X, pagebounds.Y, bmp.Width, bmp.Height));
						break;
					case PrintScreen.Default:
						DrawingPrintMode(e.Graphics, new RectangleF(pagebounds.X, pagebounds.Y, e.MarginBounds.Width, e.MarginBounds.Height));
						break;
					case PrintScreen.Zoom:
						RECTPICTURE autofit = iasm.Picture.GetPhotoWidth(pagebounds.Width, pagebounds.Height, bmp.Width, bmp.Height, true, false);
						int L = Math.Abs(pagebounds.Width - autofit.Width) / 2;
						int T = Math.Abs(pagebounds.Height - autofit.Height) / 2;
						DrawingPrintMode(e.Graphics, new RectangleF(e.MarginBounds.Location.X + L, e.MarginBounds.Location.Y + T, autofit.Width, autofit.Height));
						break;
				}
			}
			// The preview dialog is created if missing so its Document can be queried; the dashed
			// red margin outline is drawn only when that document's controller is a preview.
			if (printPreviewDialog1 == null) { printPreviewDialog1 = new PrintPreviewDialog(); printPreviewDialog1.Document = printDocument; }
			if (printPreviewDialog1.Document.PrintController.IsPreview)
			{
				Pen p = new Pen(Brushes.Red, 1);
				p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				e.Graphics.DrawRectangle(p, pagebounds);
			}
			// Disposed per page, since each page captures a fresh bitmap.
			bmp.Dispose();
			bmp = null;
		}

		#endregion

		public void CopyClipBoard()
		{
			// The image is placed on the clipboard and then disposed; nothing happens when the
			// capture returns null.
			Bitmap bmp = iasm.Picture.CaptureControl(this);
			if (bmp != null)
			{
				Clipboard.SetImage(bmp);
				bmp.Dispose();
				bmp = null;
			}
		}

		#region 多拖拉視窗滑鼠事件

		/// <summary>
		/// True once the user has scrolled or panned, which selects the proportional branch of
		/// CoreScrollPosChange; only ZoomPit, without a custom size, sets it back to false.
		/// </summary>
		bool isScrollChange = false;
		int HorizontalScrollBeforeValue = 0;
		int VerticalScrollBeforeValue = 0;

		/// <summary>
		/// 替拖
		/// </summary>
		/// <param name="se"></param>
		protected override void OnScroll(ScrollEventArgs se)
		{
			// Recorded before base.OnScroll, so the values are already set when Scroll handlers
			// run.
			isScrollChange = true;
			HorizontalScrollBeforeValue = HorizontalScroll.Value;
			VerticalScrollBeforeValue = VerticalScroll.Value;
			base.OnScroll(se);
		}

		#endregion


		Point PartZoomMouseDown;
		Point PartZoomMouseDownLast;

		/// <summary>
		/// 滑鼠滾輪縮放動作開始
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (isPartZoom == true)
				{
					// Starts a selection; mouseMoving false means there is no drawn rectangle yet
					// to erase.
					mouseDown = true;
					mouseMoving = false;
					PartZoomMouseDown = e.Location;
				}
				if (IsPanScroll == true)
				{
					if (isScrollVisable == true)
					{
						// Keeps the mouse point and the current AutoScrollPosition so that each
						// move sets an absolute position from them.
						isScrollMouseDown = true;
						_MouseDragStartPoint = e.Location;
						_ScrollStartPoint = AutoScrollPosition;
					}
				}
				// Taking focus on click lets ProcessCmdKey, which requires Focused, receive the
				// zoom keys.
				if (ClientRectangle.Contains(PointToClient(MousePosition)))
				{
					if (!Focused) Focus();
				}
				else
				{
				}
			}

			base.OnMouseDown(e);
		}


		bool isPartZoom = false;
		bool mouseDown = false;
		bool mouseMoving = false;

		/// <summary>
		/// 滑鼠滾輪縮放動作開始中
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (isPartZoom == true)
				{
					if (mouseDown == true)
					{
						// Redrawing the previous XOR rectangle erases it before the new one is
						// drawn.
						if (mouseMoving == true)
							RubberRectangle(PartZoomMouseDown.X, PartZoomMouseDown.Y, PartZoomMouseDownLast.X, PartZoomMouseDownLast.Y);
						// The corner's Y offset is forced to equal its X offset, making the band
						// square: a start of (10,20) and a mouse at (60,90) give the corner
						// (60,70).
						int DeltaDW = PartZoomMouseDown.Y + (e.X - PartZoomMouseDown.X);
						RubberRectangle(PartZoomMouseDown.X, PartZoomMouseDown.Y, e.X, DeltaDW);
						mouseMoving = true;
						PartZoomMouseDownLast = new Point(e.X, DeltaDW);
					}
				}
				if (IsPanScroll == true)
				{
					if (isScrollVisable == true)
					{
						if (isScrollMouseDown == true)
						{
							// The delta from the drag start, together with the starting scroll
							// position, lets ScrollMove compute an absolute target.
							Point P1 = new Point(e.Location.X - _MouseDragStartPoint.X, e.Location.Y - _MouseDragStartPoint.Y);
							ScrollMove(_ScrollStartPoint, P1);
						}
					}
				}
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// 滑鼠滾輪縮放動作結束
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (isPartZoom == true)
				{
					mouseDown = false;
					mouseMoving = false;
					// Both corners are converted to drawing coordinates before zooming; the second
					// corner is the one recorded by the last move.
					PartZoom(CreateRectangleF(MousePointTrans(PartZoomMouseDown), MousePointTrans(PartZoomMouseDownLast)));
				}
				if (IsPanScroll == true)
				{
					// Ends the pan and remembers where it stopped, so the next zoom scales from
					// there.
					isScrollMouseDown = false;
					HorizontalScrollBeforeValue = HorizontalScroll.Value;
					VerticalScrollBeforeValue = VerticalScroll.Value;
				}
			}
			base.OnMouseUp(e);
		}

		readonly int ScorllWidth = 17;


		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only while focused and with keyboard zoom on do the keypad plus and minus keys step
			// the zoom; the key still goes to base processing, whose result is returned.
			if (Focused == true)
			{
				if (m_isKeyBoardZoom == true)
				{
					if (keyData == Keys.Add)
					{
						ZoomIn();
					}
					else if (keyData == System.Windows.Forms.Keys.Subtract)
					{
						ZoomOut();
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// True from a left press with a scroll bar visible until release; it gates the pan moves.
		/// </summary>
		bool isScrollMouseDown = false;



		Point _MouseDragStartPoint;
		Point _ScrollStartPoint;

		#region Tag

		public SortedList<string, object> TagLists = null;

		/// <summary>
		/// 複製Tag清單
		/// </summary>
		/// <returns>回傳新增的SortedList</returns>
		public SortedList<string, object> CopyTagList()
		{
			// A shallow copy, so reference-type values stay shared; it returns an empty list when
			// no tags exist.
			SortedList<string, object> CopyLists = new SortedList<string, object>();
			for (int i = 0; TagLists != null && i < TagLists.Count; i++)
			{
				CopyLists.Add(TagLists.Keys[i], TagLists.Values[i]);
			}
			return CopyLists;
		}

		/// <summary>
		/// TAG清單索引
		/// </summary>
		public string[] TagKeys { get { return TagLists == null ? new string[0] : TagLists.Keys.ToArray<string>(); } }

		/// <summary>
		/// 設定TAG資料
		/// </summary>
		/// <param name="Key">索引</param>
		/// <param name="Data">資料，可以寫入類別，列表，陣列等等資料類別</param>
		public void SetTag(string Key, object Data)
		{
			if (TagLists == null) TagLists = new SortedList<string, object>();
			if (TagLists == null) return;
			// Setting an existing key to null removes it, while a new key is stored even with null
			// data.
			if (TagLists.ContainsKey(Key))
			{
				TagLists.Remove(Key);
				if (Data != null)
				{
					TagLists.Add(Key, Data);
				}
			}
			else
			{
				if (TagLists == null) return;
				TagLists.Add(Key, Data);
			}
		}

		/// <summary>
		/// 取得TAG資料
		/// </summary>
		/// <param name="Key">索引</param>
		/// <returns>回傳object可寫入類型任何資料</returns>
		public object GetTag(string Key)
		{
			// Returns null for a key that ToTrim reduces to empty; a read also creates the empty
			// store if none exists.
			if (Key.ToTrim() == "") return null;
			object output = null;
			if (TagLists == null) TagLists = new SortedList<string, object>();
			if (TagLists == null) return output;
			if (TagLists.ContainsKey(Key)) output = TagLists[Key];
            return output;
		}

		/// <summary>
		/// 讀取一個TAG庫依照索引字串
		/// </summary>
		/// <param name="Key">索引</param>
		/// <returns>回傳字串</returns>
		public string GetTagString(string Key)
		{
			// Missing keys and null values both give an empty string.
			if (Key.ToTrim() == "") return "";
			object cData = GetTag(Key);
			if (cData == null) return "";
			return cData.ToString();
		}

		#endregion

		/// <summary>
		/// 清除使用資源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal, and then the base class
			// runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計工具產生的程式碼

		/// <summary>
		/// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphEx));
			this.SuspendLayout();
			// 
			// GraphEx
			// 
			this.ResumeLayout(false);

		}

		System.ComponentModel.IContainer components = null;


		#endregion

		/// <summary>
		/// Draws a rectangle outline through GDI in XOR raster mode; drawing the same rectangle
		/// twice restores the original pixels, which is how the rubber band is erased.
		/// </summary>
		public class RubberbandRectangle
		{
			private PenStyles penStyle;//畫筆設定

			//異動顏色設定
			[System.Runtime.InteropServices.DllImport("gdi32.dll")]
			private static extern int SetROP2(IntPtr hdc, int enDrawMode);

			//CreatePen實際建立畫筆物件
			[System.Runtime.InteropServices.DllImport("gdi32.dll")]
			private static extern IntPtr CreatePen(PenStyles enPenStyle, int nWidth, int crColor);

			//刪除物件詮釋元
			[System.Runtime.InteropServices.DllImport("gdi32.dll")]
			private static extern bool DeleteObject(IntPtr hObject);

			//選擇物件
			[System.Runtime.InteropServices.DllImport("gdi32.dll")]
			private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

			// use create矩形
			[System.Runtime.InteropServices.DllImport("gdi32.dll")]
			private static extern void Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);

			//getobject
			[System.Runtime.InteropServices.DllImport("gdi32.dll")]
			private static extern IntPtr GetStockObject(int brStyle);
			private static int RGB(int R, int G, int B)
			{
				// Packs the channels into a COLORREF with red in the low byte: RGB(255, 0, 0) is
				// 255, and RGB(0, 0, 255) is 16711680.
				return R | G << 8 | B << 16;
			}

			/// <summary>
			/// GDI stock object and raster mode values; BLACK_PEN is passed as the colour argument
			/// of CreatePen, where 0 is black.
			/// </summary>
			int NULL_BRUSH = 5;
			int R2_XORPEN = 7;
			int BLACK_PEN = 0;

			/// <summary>
			/// 畫筆設定
			/// </summary>
			public enum PenStyles
			{
				/// <summary>
				/// These values are the GDI PS_ pen styles and are passed straight to CreatePen.
				/// </summary>
				PS_SOLID = 0, //solid: _______
				PS_DASH = 1, //dash: _ _ _ _ _
				PS_DOT = 2, //dot: .............
				PS_DASHDOT = 3, //dashdot: _._._._._
				PS_DASHDOTDOT = 4, //dashdotdot: _.._.._.._.._
			}

			public RubberbandRectangle()
			{
				penStyle = PenStyles.PS_DOT;          //initial畫筆style for PS_DOT;
			}



			/// <summary>
			/// 取的或設定畫筆的style
			/// </summary>
			public PenStyles PenStyle
			{
				get
				{
					return penStyle;
				}
				set
				{
					penStyle = value;
				}
			}

			/// <summary>
			/// Selects a new one-pixel pen and the hollow stock brush so only the outline is drawn,
			/// then draws in XOR mode. The old pen and brush are restored before the pen is
			/// deleted, since a GDI object must not be deleted while selected. The HDC is released
			/// last so the Graphics can be used again.
			/// </summary>
			public void DrawXORRectangle(Graphics grp, int X1, int Y1, int X2, int Y2)
			{
				//畫圖一方塊
				IntPtr screenHDC = grp.GetHdc();

				//crear畫筆
				IntPtr newPen = CreatePen(penStyle, 1, BLACK_PEN);
				//畫筆改變色彩fromcolor/>tocolor/>
				SetROP2(screenHDC, R2_XORPEN);

				//将 newPen 傳給 hDC
				IntPtr oldPen = SelectObject(screenHDC, newPen);

				//選擇物件
				IntPtr oldBrush = SelectObject(screenHDC, GetStockObject(NULL_BRUSH));

				//畫一矩形 (畫筆從 X1,Y1 到 X2,Y2)
				Rectangle(screenHDC, X1, Y1, X2, Y2);

				//還原以前的物件
				SelectObject(screenHDC, oldBrush);

				//還原以前的畫筆.
				SelectObject(screenHDC, oldPen);

				//刪掉筆
				DeleteObject(newPen);

				//释放畫供物件
				grp.ReleaseHdc(screenHDC);
			}
		}
	}//public class GraphEx : PanelD
}
