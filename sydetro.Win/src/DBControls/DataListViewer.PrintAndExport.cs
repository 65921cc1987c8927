/*
 * Adds keyboard shortcuts, layout and styling, and print, image and CSV export to the data list
 * viewer control. Print and CSV export share one preparation path. In list mode with "all pages"
 * chosen, the current page and month are stored in the pTemp_ fields and the page-size combo is
 * switched to its last item. CheckExportColumn then lets the user pick columns. Every exit path,
 * including the EndPrint handler after printing, calls BackPrintPaging and RestoreExportColumn so
 * the grid returns to its earlier paging and column state. Image export copies the grid or the
 * whole control to a bitmap, with panels hidden temporarily.
 */
using sydetro;
using sydetro.Base;
using sydetro.Base.Debug;
using sydetro.Events;
using sydetro.Type;
using sydetro.Win;
using sydetro.Win.Extension;
using sydetro.Win.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace sydetro.Win.DBControls {
	public partial class DataListViewer : UserControl {
		#region 키배치
		/// <summary>
		/// Handles Ctrl shortcuts only. Ctrl+F9/F10 dump column settings as text on machines where
		/// Var.isWharfPC is set. Ctrl+Left/Right page through the list, or move a month in the
		/// calendar modes.
		/// </summary>
		private void DataListViewer_KeyUp(object sender, KeyEventArgs e) {
			if (e.Control) {
				//개발자모드
				if (e.KeyCode == Keys.F9 || e.KeyCode == Keys.F10) {
					if (Var.isWharfPC) {
						StringWriter s = new StringWriter();
						// Writes one block per grid column: DataField only when the column has a
						// bound property, then title and width, then a blank line. For a 100-pixel
						// column, F9 also writes DataEWidth = 170 and an alignment line; F10
						// writes neither.
						for (int iT = 0; iT < GridView.Columns.Count; iT++) {
							DataGridViewColumn column = GridView.Columns[iT];
							if (column.DataPropertyName.ToTrim() != "") s.WriteLine("frm.DataField = \"" + column.DataPropertyName + "\";");
							s.WriteLine("frm.DataTitle = \"" + column.HeaderText + "\";");
							s.WriteLine("frm.DataWidth = " + column.Width.ToString() + ";");
							if (e.KeyCode == Keys.F9) {
								s.WriteLine("frm.DataEWidth = " + (column.Width + 70).ToString() + ";");
								// All three vertical positions of each horizontal alignment map to
								// the same value, and NotSet is treated as Left.
								switch (column.DefaultCellStyle.Alignment) { 
									case DataGridViewContentAlignment.NotSet:
									case DataGridViewContentAlignment.TopLeft:
									case DataGridViewContentAlignment.MiddleLeft:
									case DataGridViewContentAlignment.BottomLeft:
										s.WriteLine("frm.DataAlignment = HorizontalAlignment.Left;");
										break;
									case DataGridViewContentAlignment.TopCenter:
									case DataGridViewContentAlignment.MiddleCenter:
									case DataGridViewContentAlignment.BottomCenter:
										s.WriteLine("frm.DataAlignment = HorizontalAlignment.Center;");
										break;
									case DataGridViewContentAlignment.TopRight:
									case DataGridViewContentAlignment.MiddleRight:
									case DataGridViewContentAlignment.BottomRight:
										s.WriteLine("frm.DataAlignment = HorizontalAlignment.Right;");
										break;
								}
							}
							s.WriteLine("");
						}
						// The generated text is saved to a file named for the debug code and
						// handed to iasm.Process.RunFile to be opened.
						string tmpDebugCode = iasm.File.MakeTempFileName("debug_code.txt", false);
						iasm.File.SaveText(tmpDebugCode, s.ToTrim());
						iasm.Process.RunFile(tmpDebugCode, false);
					}
				} 
				//페이징
				else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {
					// Nothing is bound yet, so there is nothing to page through.
					if (dvData == null || dvData.Table == null) return;
					if (e.KeyCode == Keys.Left) {
						if (ViewerMode == DataListViewerMode.List) {	//리스트페이징
							if (CurPage - 1 > 0) GetPagingData(CurPage - 1, CurMonth, CurMonth_End);	//첫페이지는 이동없음.
						} else {	//달력페이징
							// Calendar paging steps one month and snaps to the first day; the end
							// is the last day of that month. From March 15, Left gives February 1
							// to February 28 (29 in a leap year). CurPage is passed unchanged.
							DateTime dtm = CurMonth.AddMonths(-1);
							dtm = new DateTime(dtm.Year, dtm.Month, 1);
							GetPagingData(CurPage, dtm, dtm.AddMonths(1).AddDays(-1));
						}
					} else if (e.KeyCode == Keys.Right) {
						if (ViewerMode == DataListViewerMode.List) {	//리스트페이징
							// retFillPaging.PagingEnd is the highest page number, so Right stops
							// on the last page.
							if (CurPage + 1 <= retFillPaging.PagingEnd) GetPagingData(CurPage + 1, CurMonth, CurMonth_End); //마지막페이지는 이동없음.
						} else {	//달력페이징
							// AddMonths clamps overlong days. January 31 becomes February 28
							// first, then the snap to day 1 gives February 1 to February 28.
							DateTime dtm = CurMonth.AddMonths(1);
							dtm = new DateTime(dtm.Year, dtm.Month, 1);
							GetPagingData(CurPage, dtm, dtm.AddMonths(1).AddDays(-1));
						}
					}
				}
			}
		}
		#endregion

		#region Style
		/// <summary>
		/// Applies ButtonColor and ButtonFnt to the toolbar buttons, but only when StyleButtonStyle
		/// is set; otherwise the buttons keep their current look.
		/// </summary>
		private void RefreshStyle() {
			if (StyleButtonStyle) {
				btnAdd.ForeColor = ButtonColor;
				btnView.ForeColor = ButtonColor;
				btnPrint.ForeColor = ButtonColor;
				btnEdit.ForeColor = ButtonColor;
				btnRefresh.ForeColor = ButtonColor;
				btnDoPrintPreview.ForeColor = ButtonColor;
				btnDoSaveImg.ForeColor = ButtonColor;
				btnExport.ForeColor = ButtonColor;
				btnmDelete.ForeColor = ButtonColor;
				btnUpload.ForeColor = ButtonColor;

				btnAdd.Font = ButtonFnt;
				btnView.Font = ButtonFnt;
				btnPrint.Font = ButtonFnt;
				btnEdit.Font = ButtonFnt;
				btnRefresh.Font = ButtonFnt;
				btnDoPrintPreview.Font = ButtonFnt;
				btnDoSaveImg.Font = ButtonFnt;
				btnExport.Font = ButtonFnt;
				btnmDelete.Font = ButtonFnt;
				btnUpload.Font = ButtonFnt;
			}
		}
		#endregion

		#region Resize
		/// <summary>
		/// Re-applies docking for the optional edge components, the grid and the calendar, then
		/// sizes the grid columns and the top toolbar. The start is always logged, but the rest is
		/// skipped until isInitalized is set.
		/// </summary>
		private void DataListViewer_Resize(object sender, EventArgs e) {
			iasm.Debug.AddProcess("DataListViewer", "DataListViewer_Resize", "Resize 시작.", ProcessTypeFlag.RESIZCONT);
			Rectangle cr = this.ClientRectangle;
			if (!isInitalized) return;
			lblBack.Size = this.Size;
			//Margin
			int padding = 2;
			//리스트 형태와 갤린더 형태에 대한 분석.
			int th = cr.Width - (padding * 2);
			// The empty branch leaves docking untouched when no edge component has been assigned.
			if (ComponentTop == null && ComponentLeft == null && ComponentRight == null && ComponentBottom == null) {
			} else {
				//상단고정
				if (ComponentTop != null) {
					if (ComponentTop.Dock != DockStyle.Top) ComponentTop.Dock = DockStyle.Top;
				}
				//하단고정
				if (ComponentBottom != null) {
					if (ComponentBottom.Dock != DockStyle.Top) ComponentBottom.Dock = DockStyle.Top;
				}
				//왼쪽고정
				if (ComponentLeft != null) {
					if (ComponentLeft.Dock != DockStyle.Left) ComponentLeft.Dock = DockStyle.Left;
				}
				//오른쪽고정
				if (ComponentRight != null) {
					if (ComponentRight.Dock != DockStyle.Right) ComponentRight.Dock = DockStyle.Right;
				}
			}
			if (GridView != null) {
				// Index 0 puts the grid at the front of the z-order. WinForms docks controls from
				// the back first, so the Fill control is laid out last and takes only the space
				// the edge components leave.
				if (GridView.Dock != DockStyle.Fill) {
					GridView.Dock = DockStyle.Fill;
					Controls.SetChildIndex(GridView, 0);
				}
			}
			//달력형태
			if (Cal != null) {
				if (Cal.Dock != DockStyle.Fill) {
					Cal.Dock = DockStyle.Fill;
					Controls.SetChildIndex(Cal, 0);
				}
			}
			// Any exception from the column or toolbar sizing is swallowed, so the completion
			// entry is logged only when both succeed.
			try {
				ResizeGrid();
				ResizeContents();
				iasm.Debug.AddProcess("DataListViewer", "DataListViewer_Resize", "Resize 완료.", ProcessTypeFlag.RESIZEEND);
			} catch {
			}
		}
		//AuteSize
		private void ResizeGrid() {
			// The auto-resize column is looked up once, matching DataPropertyName
			// case-insensitively after trimming, and cached in arcCOl. Later calls reuse it and do
			// not search again.
			if (AutoResizeColumn != "" && arcCOl == null) {
				string DataProperty = AutoResizeColumn.ToTrimLower();
				for (int iT = 0; iT < GridView.Columns.Count; iT++) {
					DataGridViewColumn column = GridView.Columns[iT];
					if (column.DataPropertyName.ToTrimLower() == DataProperty) {
						arcCOl = column;
						break;
					}
				}
			}
			// When a stretch column exists, LASTCOL is collapsed and hidden so that only arcCOl
			// absorbs the spare width. With no AutoResizeColumn set, LASTCOL is stretched instead.
			// A name that matches no column leads to neither call.
			if (arcCOl != null) {
				if (LASTCOL != null) {
					LASTCOL.Width = 0;
					LASTCOL.Visible = false;
				}
				talroRo.DBControl.ResizeLastCol(GridView, arcCOl, false);
			} else if (AutoResizeColumn == "") {
				//고정된게 없다. (마지막컬럼위드폼 사용시)
				talroRo.DBControl.ResizeLastCol(GridView, LASTCOL, true);
			}
		}
		//밑에 내용
		private void ResizeContents() {
			CheckTopSize();
		}
		//상단위젯 크기조절
		public void CheckTopSize() {
			// CreateGraphics would fail on a disposed control, so the method returns early.
			if (IsDisposed) return;
			Graphics grp = this.CreateGraphics();
			int RightWidth = 0;

			//달력형태에 경우 리스트/달력 버튼의 크기를 위해서..
			if (ViewerMode == DataListViewerMode.Calendar || ViewerMode == DataListViewerMode.CALENDARLIST) {
				// The calendar modes also show the list/calendar toggle buttons, so their widths
				// and horizontal margins are reserved on the right.
				RightWidth += tbt_cal.Width + tbt_cal.Margin.Left + tbt_cal.Margin.Right
								 + tbt_list.Width + tbt_list.Margin.Left + tbt_list.Margin.Right;
			}

			// The right toolbar is sized to the measured text of its labels plus the page-size
			// combo, plus 35 pixels of slack. The filter toolbar is then docked Fill so it takes
			// whatever width remains.
			RightWidth += talroRo.Forms.ToolStripSize(grp, lblPageSize) +
										cmbPageSize.Width +
										talroRo.Forms.ToolStripSize(grp, lblViewDesc) +
										talroRo.Forms.ToolStripSize(grp, lblPageDesc) +
										talroRo.Forms.ToolStripSize(grp, lblCurPage) +
										talroRo.Forms.ToolStripSize(grp, lblTotalPage) +
						35; //top

			ToolTopRight.Width = RightWidth;

			if (!(ToolTopRight.Dock == DockStyle.Right)) ToolTopRight.Dock = DockStyle.Right;
			if (!(ToolFilter.Dock == DockStyle.Fill)) {
				ToolFilter.Dock = DockStyle.Fill;
				grpTop.Controls.SetChildIndex(ToolFilter, 0);
			}
		}
		#endregion

		#region 인쇄,그림저장,Excel
		/// <summary>
		/// fileSaveFlag is set only when the user confirms the save dialog. Callers clear it first,
		/// so a cancelled dialog leaves it false.
		/// </summary>
		private void saveFileDialog1_FileOk(object sender, CancelEventArgs e) {
			fileSaveFlag = true;
		}
		//그림저장
		public void DoSaveImage() {
			fileSaveFlag = false;
			string Filter = "";
			Filter += "GIF " + strMsgType + " (*.gif)|*.gif";
			Filter += "|JPG " + strMsgType + " (*.jpg)|*.jpg";
			Filter += "|TIF " + strMsgType + " (*.tif)|*.tif";

			string Title = DisplayNameF;
			Bitmap oBitmap = GetAreaImage();
			//https://msdn.microsoft.com/en-us/library/system.drawing.imaging.imagecodecinfo.clsidencoder(v=vs.110).aspx
			//https://msdn.microsoft.com/en-us/library/system.drawing.imaging.imageformat.aspx
			fileSaveFlag = false;
			saveFileDialog1.Title = Title + strMsgInputImageName;
			saveFileDialog1.FileName = "";
			saveFileDialog1.Filter = Filter;
			saveFileDialog1.ShowDialog();
			// FileName is cleared before the dialog, so an empty name or an unset flag means the
			// user cancelled. In that case no message is shown.
			if (saveFileDialog1.FileName != "" && fileSaveFlag) {
				bool isSaved = false;
				string FullFileName = saveFileDialog1.FileName;
				string Ext = iasm.File.GetFileExtension(saveFileDialog1.FileName, true).ToLower();
				try {
					if(Ext == "bmp") {
						oBitmap.Save(FullFileName, ImageFormat.Bmp);
					} else if(Ext == "gif") {
						oBitmap.Save(FullFileName, ImageFormat.Gif);
					} else if(Ext == "jpg") {
						oBitmap.Save(FullFileName, ImageFormat.Jpeg);
					} else if(Ext == "png") {
						oBitmap.Save(FullFileName, ImageFormat.Png);
					} else if(Ext == "tif") {
						oBitmap.Save(FullFileName, ImageFormat.Tiff);
					}
					// Any other extension writes nothing and leaves isSaved false, so the error
					// message is shown. An exception thrown by Save does the same.
					isSaved = (Ext == "bmp" || Ext == "gif" || Ext == "jpg" || Ext == "png" || Ext == "tif");
				} catch {
				}

				if (isSaved) {
					MessageBoxEx.Show(Title + " " + strMsgSavedImage, MessageBoxButtons.OK, MessageBoxIcon.Information);
				} else {
					MessageBoxEx.Show(Title + " " + strMsgCanotSaveImage, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		public Bitmap GetAreaImage() { return GetAreaImage(true); }
		/// <summary>
		/// 그림생성
		/// </summary>
		/// <param name="OnlyData">데이터만 추출</param>
		/// <returns></returns>
		public Bitmap GetAreaImage(bool OnlyData) {
			bool oldst_PanBottom = PanBottom.Visible;
			bool oldst_PanBtns = PanBtns.Visible;
			bool oldst_PanEditBtns = PanEditBtns.Visible;
			//임시로 몇부분 숨김
			PanBtns.Visible = PanEditBtns.Visible = false;
			//검색어가 없으면 PassWord = '' 이런형태의 조건을 보여줄 필요가 없다.
			//이렇게 SQL을 처럼 보일때(실제는 리스트 형태이다.)는 SQL 조건문을 지우는게 맞다.
			if (cmdSearchText == "") {
				//searchtext가 없을때 때문에 표시하게되면 해당 sql 조건이 보여짐.
				PanSearch.Visible = false;
			}
			//필터가 없으면 조건을 보여줄 필요가 없다.
			bool isFilterd = false;
			// The filter toolbar stays visible only if at least one filter has a non-blank
			// FilteredValue.
			for (int iT = 0; iT < Filters.Count; iT++) {
				if(Filters[iT].FilteredValue.ToTrim() != "") {
					isFilterd = true;
					break;
				}
			}
			if (!isFilterd) { //어떠한 필터도 걸린게 없다..
				ToolFilter.Visible = false;
			}

			Rectangle sourceRect = (OnlyData) ? GridView.ClientRectangle : this.ClientRectangle;
			string DataText = "";
			DataText = DisplayNameF + " " + strMsgData;

			System.Drawing.Font DataFont = new System.Drawing.Font("arial", 9F, FontStyle.Bold);
			Pen TextPen = new Pen(Color.Black);
			Graphics sourceGraphics = null;
			// Refresh repaints with the panels hidden, so the pixels copied next no longer show
			// them.
			if (OnlyData) {
				//데이터만 추출.
				GridView.Refresh();
				sourceGraphics = GridView.CreateGraphics();
			} else {
				this.Refresh();
				sourceGraphics = this.CreateGraphics();
			}
			SizeF textSize = sourceGraphics.MeasureString(DataText, DataFont);
			//비트맵 생성
			Bitmap cBitmap = new Bitmap(sourceRect.Width, sourceRect.Height + (int)textSize.Height, PixelFormat.Format64bppArgb);
			Graphics cGraphics = Graphics.FromImage(cBitmap);
			cGraphics.Clear(Color.White);

			cGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			cGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			cGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// BitBlt needs device contexts. Both handles are released right after the copy so the
			// Graphics objects can be used again for DrawString.
			IntPtr sourcehDC = sourceGraphics.GetHdc();
			IntPtr targethDC = cGraphics.GetHdc();
			API.BitBlt(targethDC, 0, (int)textSize.Height + 4, sourceRect.Width, sourceRect.Height, sourcehDC, 0, 0, 0x00CC0020);
			sourceGraphics.ReleaseHdc(sourcehDC);
			cGraphics.ReleaseHdc(targethDC);

			cGraphics.DrawString(DataText, DataFont, TextPen.Brush, 0, 1);

			//다시 표시.
			PanEditBtns.Visible = oldst_PanEditBtns;
			PanBtns.Visible = oldst_PanBtns;
			// PanSearch and ToolFilter were not saved beforehand; they are simply made visible
			// again if hidden.
			if (!PanSearch.Visible) PanSearch.Visible = true;
			if (!ToolFilter.Visible) ToolFilter.Visible = true;
			return cBitmap;
		}
		//데이터출력으로 선택된 필드를 확인하고(if isListMode = true), 출력셋팅을 한다.
		private bool CheckExportColumn() {
			if (!isListMode) {
				return true;
			} else {
				FrmDataGridExportField frmDataGridExportField = new FrmDataGridExportField(GridView, DefFields);
				// The form is passed through OnShowFormConfirm before DoShow, so a handler of that
				// event sees the form before it is displayed.
				var e = new ShowFormConfirmEventArgs(frmDataGridExportField, true);
				OnShowFormConfirm(e);
				e.DoShow();
				if (frmDataGridExportField.Selected == 0) {
					return false;
				} else {
					SelectedColumn = frmDataGridExportField.SelectedColumn;
					if (frmDataGridExportField.Selected == 2) {
						SavedColumns = frmDataGridExportField.SavedColumns;
					}	else {
						SavedColumns = null;
					}
					return true;
				}
			}
		}
		/// <summary>
		/// Restores the column layout only when a saved state exists; in every other case it does
		/// nothing.
		/// </summary>
		private void RestoreExportColumn() {
			if (!isListMode) return;
			if (SavedColumns != null) talroRo.GridView.RestoreGridColumnState(GridView, SavedColumns);
		}
		//프린터 출력
		public void DoPrinter(bool isPreview, bool PrintAll) {
			// A Tag of 0 lets PrintPage and EndPrint run; both return at once when the Tag is 1.
			printDocument.Tag = 0;	//dataListViewer.고유코드
			if ((isListMode && PrintAll)) { //리스트형태일때 전체출력이면 페이지사이즈 조절
				// The last item of the page-size combo is the unpaged setting, so this block runs
				// only if paging is still on. The current page and month range are saved for
				// BackPrintPaging, and changing the index reloads the data.
				if (cmbPageSize.ComboBoxControl.SelectedIndex != cmbPageSize.ComboBoxControl.Items.Count - 1) {
					//대기창 생성
					sydetro.Win.Forms.FrmWait WaitForm = new sydetro.Win.Forms.FrmWait("Print", "Checking Print Data", "Wait for DataBase Work..", 100);
					WaitForm.Show();
					//현재정보 임시저장
					pTemp_LastPage = CurPage;
					pTemp_LastMonth = CurMonth;
					pTemp_LastMonth_End = CurMonth_End;
					pTemp_isAllPaging = true;
					BlockingPageSIzeRefresh = false;
					cmbPageSize.ComboBoxControl.SelectedIndex = cmbPageSize.ComboBoxControl.Items.Count - 1;	//Paging없이 출력
					WaitForm.Close();
					WaitForm = null;
				}
			}
			//출력필드 판별.
			if (!CheckExportColumn()) {
				BackPrintPaging();
				return;
			}

			// PrintDialog that allows user to select a printer
			// and printer settings.
			System.Windows.Forms.PrintDialog oPrintDialog = new System.Windows.Forms.PrintDialog();
			oPrintDialog.Document = printDocument;
			//출력으로 결정되었습니다.
			if(oPrintDialog.ShowDialog() != DialogResult.OK) {
				RestoreExportColumn();
				BackPrintPaging();
				return;
			}

			//페이지설정 확인.
			DoPageSetup();
			if (!PageSetupIsOK) {
				RestoreExportColumn();
				BackPrintPaging();
				return;
			}
			try {
				// Both modes build the same printer. In any other mode, GridViewPrinter and
				// PrintMode keep whatever values they had before.
				if(isDataManageMode) {
					PrintMode = DataListViewerPrintMode.GRIDVIEW;
					GridViewPrinter = new DataGridViewPrinter(GridView, printDocument, false, true, DisplayNameF, 
															PrintTitleFont, PrintTitleColor, PrintPageStringFont, true, 
															PrintInnerMargin, PrinterCompanyName, PrinterUseCompanyName, 
															AutoResizeColumn, GridView.AutoMergeRow, GridView.MergeRowFields);
				} else if(isListMode) {
					PrintMode = DataListViewerPrintMode.GRIDVIEW;
					GridViewPrinter = new DataGridViewPrinter(GridView, printDocument, false, true, DisplayNameF, 
															PrintTitleFont, PrintTitleColor, PrintPageStringFont, true, 
															PrintInnerMargin, PrinterCompanyName, PrinterUseCompanyName, 
															AutoResizeColumn, GridView.AutoMergeRow, GridView.MergeRowFields);
				}
				printDocument.DocumentName = DisplayNameF;
				//미리보기
				if (isPreview) {	
					// The preview is shown modelessly, so this method returns at once. Paging and
					// columns are restored later by printDocument_EndPrint.
					printPreviewDialog = new PrintPreviewDialog();
					printPreviewDialog.WindowState = FormWindowState.Maximized;		//전체화면
					printPreviewDialog.PrintPreviewControl.Zoom = 1;			//줌은 100%
					printPreviewDialog.Document = printDocument; //뷰아에 있는 프린트와 연결.
					printPreviewDialog.Show(this);
				}	else {
					oPrintDialog = new System.Windows.Forms.PrintDialog();
					oPrintDialog.Document = printDocument;
					//출력
					if(oPrintDialog.ShowDialog(this) == DialogResult.OK) {
						printDocument.Print();
					} else {
						RestoreExportColumn();
						BackPrintPaging();
					}
				}
			}	catch (System.Drawing.Printing.InvalidPrinterException) {
				MessageBoxEx.Show("Failed accessing printer device", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//이전페이지로 복구
		private void BackPrintPaging() {
			//여러페이지 표시였을때.
			if (pTemp_isAllPaging) {	
				BlockingPageSIzeRefresh = true;
				cmbPageSize.ComboBoxControl.SelectedIndex = 0;
				BlockingPageSIzeRefresh = false;
				GetPagingData(pTemp_LastPage, pTemp_LastMonth, pTemp_LastMonth_End);
				pTemp_isAllPaging = false;
			}
		}
		//페이지설정
		public void DoPageSetup() {
			PageSetupIsOK = false;
			pageSetupDialog.Document = printDocument;
			try {
				if (!pageSetuped) {
					int PrMgDf = PrinterDefaultMargin;
					MarinLastValue.X = PrMgDf;
					MarinLastValue.Y = PrMgDf;
					MarinLastValue.Width = PrMgDf;
					MarinLastValue.Height = PrMgDf;
					pageSetupDialog.PageSettings.Margins = new System.Drawing.Printing.Margins();
				}
			} catch { }
			if (isDataManageModeGrid) pageSetupDialog.PageSettings.Landscape = true; //데이터 관리 형태에는 landscape로
			pageSetupDialog.PageSettings.Margins.Left = MarinLastValue.X;
			pageSetupDialog.PageSettings.Margins.Top = MarinLastValue.Y;
			pageSetupDialog.PageSettings.Margins.Right = MarinLastValue.Width;
			pageSetupDialog.PageSettings.Margins.Bottom = MarinLastValue.Height;
			try {
				if (pageSetupDialog.ShowDialog() == DialogResult.OK) PageSetupIsOK = true;
				pageSetuped = true;
				// The margins shown by the dialog are passed through InchToCm before being stored
				// for the next call, even if the dialog was cancelled.
				MarinLastValue.X = InchToCm(pageSetupDialog.PageSettings.Margins.Left);
				MarinLastValue.Y = InchToCm(pageSetupDialog.PageSettings.Margins.Top);
				MarinLastValue.Width = InchToCm(pageSetupDialog.PageSettings.Margins.Right);
				MarinLastValue.Height = InchToCm(pageSetupDialog.PageSettings.Margins.Bottom);
			} catch (System.Drawing.Printing.InvalidPrinterException) {
				MessageBoxEx.Show("Failed accessing printer device", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Integer scaling by 2.54 with truncation; for example, 100 gives 254 and 39 gives 99.
		/// </summary>
		private int InchToCm(int x) {
			//1Inch = 2.54
			return (254 * x) / 100;
		}

		#region 인쇄
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
			//몇개의 dataListViewer가 출력되고 있는지 판벽필요함.
			if (printDocument.Tag.ToInteger() == 1) return;
			// Image mode fits the file to the margin bounds whether it is larger or smaller. Both
			// branches use the smaller of the two scale ratios, so the aspect ratio is kept. An
			// 400x300 image in 800x1000 bounds gets ratio min(2, 3.33) = 2 and is drawn at
			// 800x600.
			if (PrintMode == DataListViewerPrintMode.IMAGEFILE) {
				//이미지로 하여 출력하기(확대 없음. 아예 마진을 0으로 하면 확대는 자동으로 됨.)
				if (!iasm.File.FileExist(PrintImgFile, true)) {
					e.Cancel = true;
					return;
				}
				Image oImage = Image.FromFile(PrintImgFile);
				int oImageWidth = oImage.Width;
				int oImageHeight = oImage.Height;
				bool isZoom = true;
				if (isZoom) {
					if (oImageWidth > e.MarginBounds.Width || oImageHeight > e.MarginBounds.Height) {
						//Image의 Width 또는 Height가 페이지설정보다 크면 확대
						//Image의 종횡비 유지
						float ratio = Math.Min((float)e.MarginBounds.Width / (float)oImageWidth, (float)e.MarginBounds.Height / (float)oImageHeight);
						oImageWidth = (int)(ratio * oImageWidth);
						oImageHeight = (int)(ratio * oImageHeight);
					} else if (oImageWidth <= e.MarginBounds.Width && oImageHeight <= e.MarginBounds.Height) {
						//Image의 Width와 Height가 페이지설정보다 작아도 확대
						//Image의 종횡비 유지
						float ratio = Math.Min((float)e.MarginBounds.Width / (float)oImageWidth, (float)e.MarginBounds.Height / (float)oImageHeight);
						oImageWidth = (int)(ratio * oImageWidth);
						oImageHeight = (int)(ratio * oImageHeight);
					}
				}
				e.Graphics.DrawImage(oImage, e.MarginBounds.Left, e.MarginBounds.Top, oImageWidth, oImageHeight);
			} else if (PrintMode == DataListViewerPrintMode.GRIDVIEW) {
				// The grid printer reports whether rows remain. HasMorePages makes the print
				// system raise this event again for the next page.
				bool isMore = GridViewPrinter.DrawDataGridView(e.Graphics);
				if (isMore) e.HasMorePages = true;
			}
		}
		/// <summary>
		/// 출력물의 사이즈를 확인해서 변수에 담아준다.
		/// </summary>
		private void CalulatePrintSize() {
			// In landscape the paper width and height are swapped, so PrintPageWidth is always the
			// horizontal extent of the printed page.
			if (!printDocument.DefaultPageSettings.Landscape) {
				PrintPageWidth = printDocument.DefaultPageSettings.PaperSize.Width;
				PrintPageHeight = printDocument.DefaultPageSettings.PaperSize.Height;
			}	else {
				PrintPageHeight = printDocument.DefaultPageSettings.PaperSize.Width;
				PrintPageWidth = printDocument.DefaultPageSettings.PaperSize.Height;
			}
			PrintLeftMargin = printDocument.DefaultPageSettings.Margins.Left;
			PrintTopMargin = printDocument.DefaultPageSettings.Margins.Top;
			PrintRightMargin = printDocument.DefaultPageSettings.Margins.Right;
			PrintBottomMargin = printDocument.DefaultPageSettings.Margins.Bottom;
		}
		/// <summary>
		/// Runs after the print or the preview has finished, and puts paging and column state back
		/// as at the start of DoPrinter.
		/// </summary>
		private void printDocument_EndPrint(object sender, PrintEventArgs e) {
			if (printDocument.Tag.ToInteger() == 1) return;
			BackPrintPaging();
			RestoreExportColumn();
		}
		#endregion
		#region 데이터내보내기
		/// <summary>
		/// 데이터를 CSV파일로 저장.
		/// </summary>
		/// <param name="isAllExport">전체 페이지 exporting</param>
		public void DoSaveData(bool isAllExport) {
			if ((isListMode && isAllExport)) { //리스트형태일때 전체출력이면 페이지사이즈 조절
				if (cmbPageSize.ComboBoxControl.SelectedIndex != cmbPageSize.ComboBoxControl.Items.Count - 1) {
					//대기창 생성
					sydetro.Win.Forms.FrmWait WaitForm = new sydetro.Win.Forms.FrmWait("Export", "Checking Export Data", "Wait for DataBase Work..", 100);
					WaitForm.Show();
					//현재정보 임시저장
					pTemp_LastPage = CurPage;
					pTemp_LastMonth = CurMonth;
					pTemp_LastMonth_End = CurMonth_End;
					pTemp_isAllPaging = true;
					BlockingPageSIzeRefresh = false;
					cmbPageSize.ComboBoxControl.SelectedIndex = cmbPageSize.ComboBoxControl.Items.Count - 1;	//Paging없이 출력
					WaitForm.Close();
					WaitForm = null;
				}
			}
			//출력필드 판별.
			if (!CheckExportColumn()) {
				BackPrintPaging();
				RestoreExportColumn();
				return; //취소상태에는 그냥 나감.
			}

			// Every early return first undoes the paging and column changes made above.
			if (dvData == null) {
				BackPrintPaging();
				RestoreExportColumn();
				MessageBoxEx.Show(strMsgCanotSaveData, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string Filter = "";
			Filter += "CSV " + strMsgType + " (*.csv)|*.csv";

			fileSaveFlag = false;
			saveFileDialog1.Title = strMsgInputCSVName;
			saveFileDialog1.FileName = "";
			saveFileDialog1.Filter = Filter;
			saveFileDialog1.ShowDialog();

			//각 필드의 이름을 str출력, 원래이름 str2출력, 값이 있으면 값 str3출력
			StringWriter sw = new StringWriter();
			// Builds the header text from the DefFields that are not editable. Each entry is
			// Field, DisplayName and Value joined by Var.spField and ended by Var.spRecord. This
			// text is passed to ToCSV as extra header content.
			for (int i = 0; i < DefFields.Count; i++) {
				if (DefFields[i].CanEdit) {
				} else {
					sw.Write(DefFields[i].Field + Var.spField + DefFields[i].DisplayName + Var.spField + DefFields[i].Value);
					sw.Write(Var.spRecord);
				}
			}
			if (saveFileDialog1.FileName != "" && fileSaveFlag) {
				bool isSaved = false;
				string FullFileName = saveFileDialog1.FileName;
				string Ext = iasm.File.GetFileExtension(saveFileDialog1.FileName, true).ToLower();
				List<string> SelectedColName = new List<string>();
				List<string> SelectedFieldName = new List<string>();
				// Only fields whose trimmed, lower-cased name appears in SelectedColumn are
				// exported, and they keep the order of Fields. DisplayName becomes the column
				// header.
				for (int iT = 0; iT < Fields.Count; iT++) {
					string tmpField = Fields[iT].Field.ToTrimLower();
					if (iasm.Identify.isExistInArray(SelectedColumn.ToArray(), tmpField)) {
						SelectedColName.Add(Fields[iT].DisplayName);
						SelectedFieldName.Add(Fields[iT].Field);
					}
				}
				if (SelectedFieldName.Count <= 0) {
					MessageBox.Show("대상이 되는 필드가 없습니다. 다시 선택하십시요.", "필드없음", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				} else {
					try {	//안하면 데이터가 넘 클경우 메모리 부족으로 멈춤.
									//각 필드의 이름을 Col 출력, 원래이름 PartDisplayName 출력, 값이 있으면 Values 출력
						StringWriter AllText = ExtensionDataSet.ToCSV(dvData.Table, SelectedFieldName.ToArray(), SelectedColName.ToArray(), sw.ToString());
						string oText = AllText.ToString().Replace("5555", "");
						iasm.File.SaveText(FullFileName, oText);
						isSaved = true;
					} catch {
					}
				}
				if (isSaved) {
					MessageBoxEx.Show(strMsgSaveFile1, MessageBoxButtons.OK, MessageBoxIcon.Information);
				} else {
					MessageBoxEx.Show(strMsgCanotSaveFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			BackPrintPaging();
			RestoreExportColumn();
		}
		#endregion
		/// <summary>
		/// The preview button always prints all pages, so paging is turned off first in list mode.
		/// </summary>
		private void btnDoPrintPreview_Click(object sender, EventArgs e) {
			//출력(preview = true, PrintAll = true)
			DoPrinter(true, true);
		}
		private void btnDoSaveImg_Click(object sender, EventArgs e) {
			// The button is disabled while the dialogs run, so repeated clicks cannot start a
			// second save.
			btnDoSaveImg.Enabled = false;
			DoSaveImage();
			btnDoSaveImg.Enabled = true;
		}
		private void btnExport_Click(object sender, EventArgs e) {
			btnExport.Enabled = false;
			DoSaveData(true);
			btnExport.Enabled = true;
		}
		#endregion
		#region DataManageMode
		/// <summary>
		/// Returns the entry whose Day has the same short date as RegDate; if several match, the
		/// first one wins. With no match, a new entry with that day and DayOrder is appended to the
		/// caller's list and returned, so later calls for the same date find it.
		/// </summary>
		public DataManageSelect DataManageSelectInfo(List<DataManageSelect> datas, string RegDate, int DayOrder) {
			DateTime tm = RegDate.ToDateTime();
			string RegDateStr = tm.ToShortDateStringKR();
			DataManageSelect retVal = null;
			for (int iT = 0; iT < datas.Count; iT++) {
				if (datas[iT].Day.ToShortDateStringKR() == RegDateStr) {
					retVal = datas[iT];
					break;
				}
			}
			if (retVal == null) {
				retVal = new DataManageSelect();
				retVal.Day = tm;
				retVal.DayOrder = DayOrder;
				datas.Add(retVal);
			}
			return retVal;
		}
		#endregion
		#region 데이터메니지 List Selection
		private void contextMenuAdmin_Opening(object sender, CancelEventArgs e) {//우크틀릭 메뉴가 열리기 전.
			// Cancelling here stops the admin context menu from opening at all when
			// CheckcontextMenuOpening reports true.
			if (CheckcontextMenuOpening()) { //표시된 행이 없을때.
				//visible=false이라도 표시될수도 있으므로 명확하게 Cancel = True를 해줌.
				e.Cancel = true;
				return;
			}
		}
		/// <summary>
		/// 현재 선택된 Select된 리스트를 사용 가능하는 방식으로 리턴
		/// Note: DataManageMode 가 아니면 null이다. (isDataManageMode)
		/// </summary>
		public DataManageSelectionInfo PasssDataManageSel() {
			// Callers must handle null, which is returned whenever isDataManageMode is false.
			if (isDataManageMode)	return DataManageSel;
			else					return null;
		}
		#endregion
	}
}
