/*
 * Keeps a small preview panel in step with the control's scroll position, and prints, previews or
 * saves the drawing as an image. The panel shows the visible area as a rectangle at (axp, ayp),
 * yp1 wide and xp1 high, in panel pixels. Moving between panel pixels and scroll offsets means
 * scaling by the zoomed drawing size (_AllWidth * _Zoom, _AllHeight * _Zoom) divided by the panel
 * size. MouseDown stores the starting rectangle, MouseMove drags from that snapshot, and MouseUp
 * ends the drag. Printing, preview and image saving all draw a bitmap from GetAreaImage, and
 * page-setup margins are kept in MarinLastValue between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using sydetro.Type;
using System.Reflection;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Tool.UI {
	public partial class GraphicsControl : PanelD {
		#region 縮圖板動作
		private void PreviewPannel_MouseUp(object sender, MouseEventArgs e) {
			isPreviewMove = false;
			PreviewPannel.Cursor = Cursors.Default;
		}

		private void PreviewPannel_MouseMove(object sender, MouseEventArgs e) {
			if (PreviewPannel == null) return;
			try {
				if (isPreviewMove) {
					PointF tmpP = new PointF();
					tmpP.X = PreViewmousePoint.X - e.X;
					tmpP.Y = PreViewmousePoint.Y - e.Y;
					// The offset is the start point minus the current point, so subtracting it
					// moves the rectangle with the mouse; PreViewDataReCopy keeps the position
					// before clamping.
					PreViewDataReCopy[0] = axp = PreViewDataCopy[0] - tmpP.X;
					PreViewDataReCopy[1] = ayp = PreViewDataCopy[1] - tmpP.Y;
					// These checks keep the rectangle inside the panel; for example, a panel 200
					// wide with yp1 = 50 and axp = 170 gives axp = 150.
					if (axp <= 0) axp = 0;
					if (ayp <= 0) ayp = 0;
					if (axp + yp1 >= PreviewPannel.Width) axp = PreviewPannel.Width - yp1;
					if (ayp + xp1 >= PreviewPannel.Height) ayp = PreviewPannel.Height - xp1;
					// This scales panel pixels up to drawing pixels; for example, axp = 50 with a
					// panel 200 wide and a zoomed width of 2000 gives a scroll X of 500.
					this.AutoScrollPosition = new Point((int)(axp * (_AllWidth * _Zoom) / PreviewPannel.Width), (int)(ayp * (_AllHeight * _Zoom) / PreviewPannel.Height));
					PreviewPannel.Invalidate();
				}
			} catch (Exception m) {
				MessageBox.Show("미리보기 판넬 오류\r\n" + m.ToTrim(), "Preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void PreviewPannel_MouseDown(object sender, MouseEventArgs e) {
			try {
				PreViewpath.Reset();
				PreViewpath.AddRectangle(new RectangleF(axp, ayp, yp1, xp1));
				Boolean startDrag = false;
				if (PreViewpath.IsVisible(e.Location)) {
					startDrag = true;
				} else {
					// Half the viewport size in panel pixels is subtracted so that the click point
					// becomes the centre of the view.
					Single ww = this.Width * PreviewPannel.Width / (_AllWidth * _Zoom) / 2;
					Single hh = this.Height * PreviewPannel.Height / (_AllHeight * _Zoom) / 2;
					PointF tmp = new PointF(e.X - ww, e.Y - hh);
					this.AutoScrollPosition = new Point((int)(tmp.X * (_AllWidth * _Zoom) / PreviewPannel.Width), (int)(tmp.Y * (_AllHeight * _Zoom) / PreviewPannel.Height));
					// This reads the scroll position back, since the control may have clamped it,
					// so the rectangle matches the real view.
					CheckCurrentPreviewPos();
					startDrag = true;
				}
				if (startDrag) {
					isPreviewMove = true;
					PreViewmousePoint = new PointF(e.Location.X, e.Location.Y);
					PreViewData[0] = axp;
					PreViewData[1] = ayp;
					PreViewData[2] = yp1;
					PreViewData[3] = xp1;
					// MouseMove measures every drag against this copy, not against the values it
					// changes itself.
					PreViewData.CopyTo(PreViewDataCopy, 0);
					PreviewPannel.Cursor = Cursors.Hand;
				}
			} catch (Exception m) {
				MessageBox.Show("미리보기 판넬 오류\r\n" + m.ToTrim(), "Preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void CheckCurrentPreviewPos() {
			if (PreviewPannel == null) return;
			// The viewport size in panel pixels; for example, a control 400 wide, a panel 200 wide
			// and a zoomed width of 2000 give 40.
			yp1 = this.Width * PreviewPannel.Width / (_AllWidth * _Zoom);
			xp1 = this.Height * PreviewPannel.Height / (_AllHeight * _Zoom);
			// AutoScrollPosition reads back as negative offsets, so it is negated here to get a
			// positive panel position.
			axp = -this.AutoScrollPosition.X * PreviewPannel.Width / (_AllWidth * _Zoom);
			ayp = -this.AutoScrollPosition.Y * PreviewPannel.Height / (_AllHeight * _Zoom);
			PreviewPannel.Invalidate();
		}
		#endregion
		#region 프린트활동
		public void HSDoPageSetup() {
			PageSetupIsOK = false;
			pageSetupDialog.Document = printDocument;
			try {
				// On the first call only, all four margins start at PrinterDefaultMargin.
				if (!pageSetuped) {
					int mdata = PrinterDefaultMargin;
					MarinLastValue.X = mdata;
					MarinLastValue.Y = mdata;
					MarinLastValue.Width = mdata;
					MarinLastValue.Height = mdata;
					pageSetupDialog.PageSettings.Margins = new System.Drawing.Printing.Margins();
				}
			} catch { }
			// The dialog opens with the margins from the last call.
			pageSetupDialog.PageSettings.Margins.Left = MarinLastValue.X;
			pageSetupDialog.PageSettings.Margins.Top = MarinLastValue.Y;
			pageSetupDialog.PageSettings.Margins.Right = MarinLastValue.Width;
			pageSetupDialog.PageSettings.Margins.Bottom = MarinLastValue.Height;

			try {
				if (pageSetupDialog.ShowDialog() == DialogResult.OK) PageSetupIsOK = true;
				// pageSetuped becomes true and the margins are read back even when the dialog is
				// cancelled, so later calls start from those values.
				pageSetuped = true;
				MarinLastValue.X = InchToCm(pageSetupDialog.PageSettings.Margins.Left);
				MarinLastValue.Y = InchToCm(pageSetupDialog.PageSettings.Margins.Top);
				MarinLastValue.Width = InchToCm(pageSetupDialog.PageSettings.Margins.Right);
				MarinLastValue.Height = InchToCm(pageSetupDialog.PageSettings.Margins.Bottom);

				printDocument = pageSetupDialog.Document;
			} catch (System.Drawing.Printing.InvalidPrinterException) {
				MessageBoxEx.Show("Failed accessing printer device", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void HSDoPreViewPage() {
			printPreviewDialog1.Document = printDocument;
			// The preview raises printDocument's PrintPage events, so it draws the same image as a
			// real print.
			printPreviewDialog1.ShowDialog();
		}

		public void HSDoPrint() {
			printDialog1.Document = printDocument;
			if (printDialog1.ShowDialog() == DialogResult.OK) {
				printDocument.Print();
			}
		}

		public void HSDoSaveImage() {
			String Packtype = "";
			Packtype += "PNG "+ strMsgType + " (*.png)|*.png";
			Packtype += "|GIF "+ strMsgType + " (*.gif)|*.gif";
			Packtype += "|JPG "+ strMsgType + " (*.jpg)|*.jpg";
			Packtype += "|TIF "+ strMsgType + " (*.tif)|*.tif";
			SaveFileDialog save = new SaveFileDialog();
			// GetAreaImage runs before the dialog, so the zoom and scroll are reset even if the
			// user cancels.
			Bitmap currbit = GetAreaImage();
			save.Title = "이미지를 저장합니다.";
			save.FileName = "";
			save.Filter = Packtype;
			save.ShowDialog();
			// A cancelled dialog leaves FileName empty, and nothing is written.
			if (save.FileName != "") {
				Boolean issaved = false;
				String filename = save.FileName;
				// The lower-cased extension is compared with bare names; "bmp" is not in the
				// filter, so that branch runs only when the user types the extension.
				String typestyle = sydetro.iasm.File.GetFileExtension(save.FileName, true).ToLower();
				try {
					if (typestyle == "bmp") {
						currbit.Save(filename, System.Drawing.Imaging.ImageFormat.Bmp);
					} else if (typestyle == "gif") {
						currbit.Save(filename, System.Drawing.Imaging.ImageFormat.Gif);
					} else if (typestyle == "jpg") {
						currbit.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
					} else if (typestyle == "png") {
						currbit.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
					} else if (typestyle == "tif") {
						currbit.Save(filename, System.Drawing.Imaging.ImageFormat.Tiff);
					} else {
						// No other type is written; the catch below reports it as a failed save.
						throw new NotSupportedException(typestyle);
					}
					issaved = true;
				} catch { }
				if (issaved) {
					MessageBoxEx.Show(sydetro.iasm.Module.GetIasmResource("__IAS_0160", "저장이 왼료되었습니다."), MessageBoxButtons.OK, MessageBoxIcon.Information);
				} else {
					MessageBoxEx.Show(sydetro.iasm.Module.GetIasmResource("__IAS_0161", "저장이 실패하였습니다."), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return;
		}

		/// <summary>
		/// HasMorePages stays false, so each print job has one page.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			Rectangle tmp = new Rectangle();
			tmp.X = e.MarginBounds.X;
			tmp.Y = e.MarginBounds.Y;
			tmp.Width = e.MarginBounds.Width;
			tmp.Height = e.MarginBounds.Height;
			Bitmap currbit = GetAreaImage();
			// The returned size is used to draw the bitmap at the top-left corner of the margin
			// bounds.
			RECTPICTURE tmpz = sydetro.iasm.Picture.GetPhotoWidth(tmp.Width, tmp.Height, currbit.Width, currbit.Height, true, false);
			e.Graphics.DrawImage(currbit, tmp.X, tmp.Y, tmpz.Width, tmpz.Height);
		}
		private Bitmap GetAreaImage() {
			HSZoom_Real();
			HSMove_Zero();
			// The bitmap is the drawing size plus one margin on each side.
			Bitmap backImg = new Bitmap((int)(_PitToscreenSize.X + (_Margin.X * 2)), (int)(_PitToscreenSize.Y + (_Margin.Y * 2)));
			Graphics objGraphics = Graphics.FromImage(backImg);
			objGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			objGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
			objGraphics.PageUnit = GraphicsUnit.Display;
			objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			objGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The whole bitmap is passed to HSPaint as the area to draw.
			HSPaint(objGraphics, new Rectangle(0, 0, (int)backImg.Width, (int)backImg.Height), false);
			return backImg;
		}
		#endregion
		#region 특수기능
		private int InchToCm(int x) {
			// Integer arithmetic that truncates; for example, 100 gives 254 and 1 gives 2.
			return 254 * x / 100;
		}

		#endregion
	}

}
