/*
 * Loads one page of records into the viewer and rebuilds the controls around it. On each call it
 * first prepares state: the code index and OR filter for the data-manage view, the page-size
 * combo, per-menu resource text, and the toolbar buttons. It then builds the WHERE, field and
 * ORDER lists and calls FillPaging for the current ViewerMode. In data-manage mode the fetched
 * rows are pivoted into dmstatus.dtBoard, with a parallel dmstatus.dtBoardInfo that holds record
 * numbers per cell; in other modes the newest DSubTable values are merged into the result. The
 * rest reports debug text or errors, calls OnAfterPagingData and MakeListComponent, resizes, and
 * shows the empty-state label when no rows came back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Specialized;

using sydetro.Type;
using sydetro.Events;
using sydetro.Base;
using sydetro.Base.Debug;

using sydetro.Win.Forms;
using sydetro.Win.Tool.UI;
using System.Diagnostics;

namespace sydetro.Win.DBControls
{
	public partial class DataListViewer : UserControl
	{


		/// <summary>
		/// reqPage goes to FillPaging in the paged modes. m_Month and m_Month_End are kept as the
		/// exact range only in data-manage mode; every other mode keeps just the first day of
		/// m_Month's month. The method reads and writes many members (LoadCount, dmstatus, dvData,
		/// retFillPaging, DataManageCodeIndex, DataManageWhere), so calls must not overlap.
		/// </summary>
		public void GetPagingData(int reqPage, DateTime m_Month, DateTime m_Month_End)
		{
			// Created on the first call and reused afterwards; the pivot loop below measures cell
			// text with it, so it must exist before that loop runs.
			if (gg == null) gg = CreateGraphics();

			// 코드 인덱스 만들기
			if (DataManageCodeIndex.Count == 0)
			{
				// The index is built only while it is empty, so normally just once. Each sub code
				// maps to "groupIndex,subIndex"; for example, sub 0 of group 2 gives "2,0", which
				// the pivot loop later splits to reach DataManageCodeGroup[2].FieldsInfo[0].
				for (int i = 0; i < DataManageCodeGroup.Count; i++)
				{
					// Each entry of DataManageCodeGroup is read as a NameDataRowSub whose Sub list
					// holds the code strings in the same order as its SubCodeRow and FieldsInfo
					// lists.
					NameDataRowSub grp = DataManageCodeGroup[i] as NameDataRowSub;
					for (int k = 0; k < grp.Sub.Count; k++)
					{
						string sub = grp.Sub[k] as string;
						// Set overwrites an existing key, so a code that appears in two groups
						// keeps the position of the last one seen.
						DataManageCodeIndex.Set(sub, (i.ToString() + "," + k.ToString()).ToTrim());
						// Quotes are doubled inside the literal. Every term ends with " or ",
						// which is cut off by RemoveRight when the filter is used in the
						// data-manage query.
						DataManageWhere.Write("Code='" + sub.Replace("'", "''") + "' or ");
					}
				}
			}
			// Applies the control's Buffered setting to the grid on every load.
			GridView.GridDoubleBuffered = Buffered;

			// Label that ties together all debug-process entries of this call; it holds the page
			// number and the month number only, not the year.
			string P1 = "GetPagingData(" + reqPage + ", " + m_Month.Month + ")";

			// Start entry; the matching End entry is written near the end of the method, after
			// MakeListComponent.
			iasm.Debug.AddProcess("DataListViewer", P1, "페이지 데이타 시작.", ProcessTypeFlag.Start, null);

			// Cleared on each load before the layout is rebuilt.
			arcCOl = null;
			lblBack.Text = "Searching Data..";
			// LoadCount counts calls. A value of 1 marks the first load, which sets the page-size
			// combo and button sizes; later loads show the busy label instead.
			LoadCount++;


			// 페이지 크기 만들기
			if (LoadCount == 1)
			{
				// A nonzero NewPageSIze takes precedence over PageSize.
				int pageSize = 0;
				if (NewPageSIze == 0)
					pageSize = PageSize;
				else
					pageSize = NewPageSIze;

				try
				{
					// The flag is true only while the combo text is assigned here, so code that
					// checks it can tell this assignment apart from a user choice. Any exception
					// from the assignment is swallowed.
					BlockingPageSIzeInit = true;
					cmbPageSize.Text = pageSize.ToString();
					BlockingPageSIzeInit = false;
				}
				catch { }
			}
			else if (LoadCount > 1)
			{
				// On later loads the "Searching Data.." label is moved to the top of the z-order
				// and docked to fill, so it covers the old grid. Refresh paints it before the
				// query starts.
				if (lblBack.Dock != DockStyle.Fill)
				{
					Controls.SetChildIndex(lblBack, 0);
					lblBack.Dock = DockStyle.Fill;
				}
				lblBack.Visible = true;
				Refresh();
			}
			// 행템플릿 크기조절하기
			if (isDataManageMode)
			{
				// Auto-sizing is turned off and the data source detached before the data-manage
				// layout rebuilds the columns and sizes them by measurement.
				if (GridView.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.None)
					GridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				if (GridView.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None)
					GridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

				// Detaching here means the grid shows nothing from the previous board until
				// MakeListComponent binds the new view.
				GridView.DataSource = null;
			}

			// 조회속도 체크하기 위한 시간
			DateTime boot_time = DateTime.Now;

			// 세팅하기
			FieldData RankField = GetFieldData("Rank");
			// The Rank column is shown only for a full-text search with non-empty text, which is
			// the case where ordering may be "Rank Desc".
			if (FullText_Use && cmdSearchText != "")
			{
				if (RankField != null)
					RankField.Display = true;
			}
			else
			{
				if (RankField != null)
					RankField.Display = false;
			}

			// 언어 처리
			if (USE_DEV_GRIDRES)
			{
				// The first two space-separated words of ProgramAppID choose the folder section
				// and key. For example, "A B" gives section "A" and key "B"; with a single word
				// only the section changes and the key keeps its default.
				string sLang = iasm.Module.GetLanguage();
				string grid_sec = "Fenbemex";
				string grid_key = "Program";
				string[] st = ProgramAppID.Split(" ");
				if (st.Length > 0)
					grid_sec = st[0];
				if (st.Length > 1)
					grid_key = st[1];

				// Resource keys use this token in place of dots. For example, the field key MenuID
				// + ".Fields.Name" is looked up with every dot replaced by "__dot__".
				string splitKey = "__dot__";
				// Resource overrides are applied only when a grid resource is available and a
				// language is set. An empty result leaves the current text unchanged.
				if (iasm.Module.HaveGridResource() && sLang != "")
				{
					string tmpText;
					//AdminItemName
					tmpText = iasm.Module.GetGridResource(MenuID + ".AdminItemName".Replace(".", splitKey));
					// A value starting with "@" is a reference: the text after "@" is looked up as
					// another resource key, one level deep only.
					if (tmpText.Left(1) == "@")
						tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
					// The stored text is replaced only by a non-empty value that differs from it.
					if (tmpText != "" && tmpText != AdminItemName)
						AdminItemName = tmpText;
					//UploadGubunData
					tmpText = iasm.Module.GetGridResource(MenuID + ".UploadGubunData".Replace(".", splitKey));
					if (tmpText.Left(1) == "@")
						tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
					if (tmpText != "" && tmpText != UploadGubunData)
						UploadGubunData = tmpText;

					//Field
					for (int i = 0; i < Fields.Count; i++)
					{
						// Every override in these loops is keyed by MenuID, the collection name
						// and the item's Field (or Name for buttons), matching the keys written to
						// the language XML below.
						FieldData T1 = Fields[i] as FieldData;
						string mitem = MenuID + ".Fields." + T1.Field;
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey));
						if (tmpText.Left(1) == "@")
							tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
						// Line endings are normalised by turning CRLF into LF and then every LF
						// into CRLF. Mixed input such as "a\r\nb\nc" becomes "a\r\nb\r\nc", with
						// no doubled CR.
						if (tmpText != "" && tmpText != T1.DisplayName)
							T1.DisplayName = tmpText.Replace("\r\n", "\n").Replace("\n", "\r\n");
						//Width
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey) + "_Width");
						// Widths live under the same key plus "_Width" and are parsed with
						// ToInteger; the width changes only when the parsed number differs from
						// the current one.
						if (tmpText != "" && T1.ColumnWidth != tmpText.ToInteger())
							T1.ColumnWidth = tmpText.ToInteger();
					}
					//DefField
					for (int i = 0; i < DefFields.Count; i++)
					{
						DefDataField T1 = DefFields[i] as DefDataField;
						string mitem = MenuID + ".DefFields." + T1.Field;
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey));
						if (tmpText.Left(1) == "@")
							tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
						if (tmpText != "" && tmpText != T1.DisplayName)
							T1.DisplayName = tmpText.Replace("\r\n", "\n").Replace("\n", "\r\n");
					}

					//Search
					for (int i = 0; i < Searchs.Count; i++)
					{
						SearchData T1 = Searchs[i] as SearchData;
						string mitem = MenuID + ".Searchs." + T1.Field;
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey));
						if (tmpText.Left(1) == "@")
							tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
						if (tmpText != "" && tmpText != T1.DisplayName)
							T1.DisplayName = tmpText.Replace("\r\n", "\n").Replace("\n", "\r\n");
					}
					//Transer
					for (int i = 0; i < Transers.Count; i++)
					{
						Transer T1 = Transers[i] as Transer;
						// Transers loaded from the database are skipped here, and they are also
						// left out of the language file below.
						if (T1.isFromDB)
							continue;
						string mitem = MenuID + ".Transers." + T1.Field;
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey));
						if (tmpText.Left(1) == "@")
							tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
						if (tmpText != "" && tmpText != T1.Data)
							T1.Data = tmpText.Replace("\r\n", "\n").Replace("\n", "\r\n");
					}
					//Filter
					for (int i = 0; i < Filters.Count; i++)
					{
						// Filter display names and combo widths are overridden for every filter.
						// The Datas list is overridden only for filters not loaded from the
						// database.
						FilterData T1 = Filters[i] as FilterData;
						string mitem = MenuID + ".Filters." + T1.Field;
						string cmpText = T1.DisplayName;
						//DisplayName
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey));
						if (tmpText.Left(1) == "@")
							tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
						if (tmpText != "" && tmpText != T1.DisplayName)
							T1.DisplayName = tmpText.Replace("\r\n", "\n").Replace("\n", "\r\n");
						//CmbWidth
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey) + "_Width");
						if (tmpText != "" && T1.CmbWidth != tmpText.ToInteger())
							T1.CmbWidth = tmpText.ToInteger();
						//Datas
						if (T1.isFromDB)
							continue;
						// The value list lives under an extra ".Data" segment of the filter key.
						mitem = mitem + ".Data";
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey));
						if (tmpText.Left(1) == "@")
							tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
						// Datas is compared as text, serialised with the "*none*" marker and CRLF
						// separators. The replacement is parsed back with the same two arguments,
						// so the text format round-trips.
						string cmized = T1.Datas.ToStringDebug("*none*", "\r\n");
						if (tmpText != "" && tmpText != cmized)
							T1.Datas = (tmpText.Replace("\r\n", "\n").Replace("\n", "\r\n")).ToNameValueList("*none*", "\r\n");
					}

					//Btn
					for (int i = 0; i < Btns.Count; i++)
					{
						// Button columns are keyed by their Name, and both header text and width
						// can be overridden.
						GridViewButtonColumnEx T1 = Btns[i] as GridViewButtonColumnEx;
						string mitem = MenuID + ".Btns." + T1.Name;
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey));
						if (tmpText.Left(1) == "@")
							tmpText = iasm.Module.GetGridResource(tmpText.Substring(1));
						if (tmpText != "" && tmpText != T1.HeaderText)
							T1.HeaderText = tmpText;
						//Width
						tmpText = iasm.Module.GetGridResource(mitem.Replace(".", splitKey) + "_Width");
						if (tmpText != "" && T1.Width != tmpText.ToInteger())
							T1.Width = tmpText.ToInteger();
					}
				}

				// With no language set, a super user writes the current texts out as the base
				// language file, under a GridLanguage folder built from the section and key.
				if (isSuperUser && sLang == "")
				{
					// 슈퍼유저라면 말만들기
					string grid_path = iasm.ComputerInfo.GetVELRANIAPath() + "GridLanguage\\" + grid_sec + "\\" + grid_key + "\\";
					iasm.File.CreateDirectory(grid_path);

					// The list language file is named after MenuID.
					string fileName = MenuID + "_List.xml";
					if (sLang != "")
						fileName = MenuID + "_List" + sLang + ".xml";
					// The file is written only in the demo version, and then only when the second
					// flag is set or the file does not yet exist; otherwise an existing file is
					// kept.
					if (_isDemoVersion && (_isFenbemexDeveloper || !iasm.File.FileExist(grid_path + fileName, true)))
					{
						// Keys here keep their dots and mirror the keys read above, and the values
						// are the current texts. This lets the saved file serve as the source for
						// the resource lookups.
						GridLangData T1 = new GridLangData();
						//AdminItemName
						T1.Set(MenuID + ".AdminItemName", AdminItemName);
						//UploadGubunData
						T1.Set(MenuID + ".UploadGubunData", UploadGubunData);

						//Field
						for (int i = 0; i < Fields.Count; i++)
						{
							FieldData tmp = Fields[i] as FieldData;
							string mitem = MenuID + ".Fields." + tmp.Field;
							string mitem_value = tmp.DisplayName;
							T1.Set(mitem, mitem_value);
							// Widths are saved under the "_Width" suffix, which matches the lookup
							// above.
							T1.Set(mitem + "_Width", tmp.ColumnWidth.ToString());
						}
						//DefField
						for (int i = 0; i < DefFields.Count; i++)
						{
							DefDataField tmp = DefFields[i] as DefDataField;
							string mitem = MenuID + ".DefFields." + tmp.Field;
							string mitem_value = tmp.DisplayName;
							T1.Set(mitem, mitem_value);
						}
						//Search
						for (int i = 0; i < Searchs.Count; i++)
						{
							SearchData tmp = Searchs[i] as SearchData;
							string mitem = MenuID + ".Searchs." + tmp.Field;
							string mitem_value = tmp.DisplayName;
							T1.Set(mitem, mitem_value);
						}
						//Transer
						for (int i = 0; i < Transers.Count; i++)
						{
							Transer tmp = Transers[i] as Transer;
							if (tmp.isFromDB)
								continue;
							string mitem = MenuID + ".Transers." + tmp.Field;
							string mitem_value = tmp.Data;
							T1.Set(mitem, mitem_value);
						}
						//Filter
						for (int i = 0; i < Filters.Count; i++)
						{
							FilterData tmp = Filters[i] as FilterData;
							string mitem = MenuID + ".Filters." + tmp.Field;
							string mitem_value = tmp.DisplayName;
							T1.Set(mitem, mitem_value);
							T1.Set(mitem + "_Width", tmp.CmbWidth.ToString());
							// As in the read loop, value lists are written only for filters not
							// loaded from the database.
							if (tmp.isFromDB)
								continue;
							else
								T1.Set(mitem + ".Data", tmp.Datas.ToStringDebug("*none*", "\r\n"));
						}
						//Btn
						for (int i = 0; i < Btns.Count; i++)
						{
							GridViewButtonColumnEx tmp = Btns[i] as GridViewButtonColumnEx;
							string mitem = MenuID + ".Btns." + tmp.Name;
							string mitem_value = tmp.HeaderText;
							T1.Set(mitem, mitem_value);
							T1.Set(mitem + "_Width", tmp.Width.ToString());
						}

						// Overwrites the file when the second flag is set.
						iasm.Xml.SaveXML(grid_path + fileName, T1);
					}
				}

				// 필드 설정 저장 및 불러오기
				if (_UseFieldSetting)
				{
					// Field settings use a GridSetting folder with the same section/key layout.
					// The file name carries the language suffix when a language is set.
					string setting_path = iasm.ComputerInfo.GetVELRANIAPath() + "GridSetting\\" + grid_sec + "\\" + grid_key + "\\";
					string settingFile = MenuID + "_Setting.xml";
					if (sLang != "")
						settingFile = MenuID + "_Setting" + sLang + ".xml";
					iasm.File.CreateDirectory(setting_path);

					// True when this call wrote the file. In that case the in-memory fields are
					// already the source, so applying the file back is skipped.
					bool settingSaved = false;
					FieldSettingData setting = new FieldSettingData();
					// Uses the same demo condition as the language file. When it holds, the
					// current collections are saved; otherwise the saved file is read.
					if (_isDemoVersion && (_isFenbemexDeveloper || !iasm.File.FileExist(setting_path + settingFile, true)))
					{
						setting.Fields = Fields;
						setting.DefFields = DefFields;
						setting.DefPromFields = DefPromFields;
						setting.Orders = Orders;
						setting.Searchs = Searchs;
						setting.Transers = Transers;
						setting.Filters = Filters;
						setting.DataUnits = DataUnits;
						iasm.Xml.SaveXML(setting_path + settingFile, setting);
						settingSaved = true;
					}
					else
					{
						// The read result may be null, for example when nothing usable was read;
						// the null check below guards against that case.
						setting = (FieldSettingData)iasm.Xml.ReadXML(setting_path + settingFile, setting.GetType()).result;
					}

					if (setting != null && !settingSaved)
					{
						// Saved fields are matched to current fields by Field name. A saved field
						// with no current match is added as it was read. From the settings only
						// these six display properties are applied; the other saved collections
						// are ignored on load.
						for (int i = 0; i < setting.Fields.Count; i++)
						{
							FieldData src = setting.Fields[i] as FieldData;
							FieldData dst = GetFieldData(src.Field);
							if (dst == null)
							{
								dst = src;
								Fields.Add(dst);
							}
							dst.DisplayName = src.DisplayName;
							dst.Display = src.Display;
							dst.TextAlign = src.TextAlign;
							dst.ColumnWidth = src.ColumnWidth;
							dst.TextColor = src.TextColor;
							dst.TextFont = src.TextFont;
						}
					}
				}
			}

			// 행템플릿 높이
			if (GridView != null)
				GridView.RowTemplate.Height = _RowTemplate_Height;

			// 에디터 유무
			NeedEditorEventArgs arg = new NeedEditorEventArgs(DBWriteMode.SELECT, true);
			// Handlers of the NeedEditor event report through arg.HaveEditor whether an editor is
			// attached. The result gates the add button here and the button states after
			// MakeListComponent.
			OnNeedEditor(arg, false);
			_HaveEditor = arg.HaveEditor;
			if (UseCopyButton)
				SetCopyEnable();

			// 행추가버튼
			btnAdd.Visible = (CanAddNew && _HaveEditor);

			//화면인쇄버튼
			btnPrint.Visible = (CanEditorPrint && UseViewMode);
			//등록화면보기
			btnView.Enabled = (CanView && UseViewMode);
			// The toolbar view item follows the same rule as btnView.
			toolView.Enabled = (CanView && UseViewMode);
			//일괄삭제버튼
			btnmDelete.Enabled = CanMultiDelete;

			// 추가버튼 변경
			string AddStr = AdminItemName + " " + strMsgRegister;
			// "&N" makes N the button's Alt mnemonic in WinForms.
			if (ShowShortcutKey)
				AddStr = AddStr + "(&N)";
			// Trimming removes the leading space left when AdminItemName is empty.
			AddStr = AddStr.ToTrim();
			btnAdd.Text = AddStr;

			// Button sizes are recalculated on the first load only.
			if (LoadCount == 1)
				RefreshBtnsSize();
			CheckMoreComponent();

			/**************************************/
			/************ 여기부터 작동 *************/
			/**************************************/

			iasm.Debug.AddProcess("DataListViewer", P1, "CheckComponent 후 작업 시작", ProcessTypeFlag.Info, null);

			// The page-size label and combo are visible only in list mode.
			if (isListMode)
				lblPageSize.Visible = cmbPageSize.Visible = true;
			else
				lblPageSize.Visible = cmbPageSize.Visible = false;
			// CurPage is set before any query, so handlers raised during the load see the
			// requested page.
			CurPage = reqPage;
			// Data-manage mode keeps the exact start and end given by the caller.
			if (isDataManageMode)
			{
				//날짜
				CurMonth = m_Month;
				CurMonth_End = m_Month_End;
			}
			else
			{
				// Other modes keep only the month, so day 17 of a month becomes day 1 of that
				// month.
				CurMonth = new DateTime(m_Month.Year, m_Month.Month, 1);
				m_Month_End = CurMonth;
			}

			// USE 캘린더
			if (ViewerMode == DataListViewerMode.Calendar || ViewerMode == DataListViewerMode.CalendarUpDown)
			{
				// The calendar is created once. It is added hidden, docked to fill, then shown,
				// and the resize handler is called so it gets its size.
				if (Cal == null)
				{
					Cal = new Calendar();
					Cal.Name = "Cal";
					Cal.CalendarItemWork += new CalendarItemWorkEventHandler(Cal_CalendarItemWork);
					Cal.CalendarItemDayClick += new CalendarItemDayClickEventHandler(Cal_CalendarItemDayClick);
					Cal.Visible = false;
					Controls.Add(Cal);
					Cal.Dock = DockStyle.Fill;
					Cal.Visible = true;
					DataListViewer_Resize(null, null);
				}

				// Calendar modes need a date field. Without one the method returns right here, so
				// no query runs and the previous grid state and busy label stay as they were.
				if (CalDateField == "")
				{
					MessageBox.Show("개발자오류입니다. 달력을 모드로 사용하기 위해서는 달력과 연동될 일자필드를 ADD해야 합니다.\nex> dViewer.AddCalField(\"RegDate\", \"등록일자\", true, HorizontalAlignment.Center, DateAreaWidth);", "개발자오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// The calendar shows the month normalised above.
				Cal.Month = CurMonth;
				iasm.Debug.AddProcess("DataListViewer", P1, "Calendar 만들기 완료.", ProcessTypeFlag.Info, null);

			}

			// 통계모드
			if (isDataManageMode)
			{
				// One-time data-manage setup: it fixes the sort order, grid style, mode buttons
				// and option controls. The flag stops later loads from adding duplicate toolbar
				// items.
				if (DataManageSettinged == false)
				{
					DataManageSettinged = true;
					//정렬필드
					Orders.Clear();
					// Rows come back sorted by code and then by set number, which the pivot
					// counting below relies on to number entries in that order.
					AddOrder("Code", "코드", OrderDirection.ASC);
					AddOrder("DataSet", "등록순번", OrderDirection.ASC);
					//컬럼설정
					GridView.Columns.Clear();
					GridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
					// User3 and User7 stack several entries in one cell with CRLF, so those modes
					// need wrapped text.
					if (ViewerMode == DataListViewerMode.User3 || ViewerMode == DataListViewerMode.User7)
					{
						GridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					}
					else
					{
						GridView.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
					}
					GridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
					GridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

					//패딩세팅
					if (dmconfig.AutoWidth)
					{
						// This padding is added to every measured cell size in the pivot loop.
						GridView.DefaultCellStyle.Padding = new Padding(3);
					}
					else
					{
						GridView.DefaultCellStyle.Padding = new Padding(0);
					}


					//행크기세팅
					GridView.ColumnHeadersHeight = GridView.OneRowHeight + 6;
					GridView.EnterisTab = true;
					GridView.DefaultCellStyle.Font = new Font("나눔고딕", 8);
					GridView.GridColor = Color.FromArgb(145, 177, 219);
					//헤더양식을 직접 만들기
					GridView.EnableHeadersVisualStyles = false;
					GridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
					GridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(221, 231, 244);
					GridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
					GridView.RowHeadersDefaultCellStyle.BackColor = Color.WhiteSmoke;

					//행넓이
					GridView.RowHeadersWidth = 30;
					//번호표시
					GridView.ShowRowNumber = true;
					//정렬위치에 Title 만들기
					ToolStripLabel lblDmModeStripLabel = new ToolStripLabel();
					// The label takes its margin from lblPageSize so it lines up with the
					// page-size controls.
					lblDmModeStripLabel.Margin = lblPageSize.Margin;
					lblDmModeStripLabel.ForeColor = ItemTitleColor;
					lblDmModeStripLabel.Image = iconscreen;
					lblDmModeStripLabel.Name = "DMModeTitle";
					lblDmModeStripLabel.Text = "모드선택";
					lblDmModeStripLabel.Alignment = ToolStripItemAlignment.Left;
					ToolFilter.Items.Add(lblDmModeStripLabel);
					// The AppendLine calls follow each title and its buttons or options; they are
					// done once, inside the one-time setup.
					AppendLine(ToolFilter);
					//버튼 만들기
					MakeDataManageButton(DataListViewerMode.User2);
					MakeDataManageButton(DataListViewerMode.User3);
					MakeDataManageButton(DataListViewerMode.User4);
					MakeDataManageButton(DataListViewerMode.User5);
					MakeDataManageButton(DataListViewerMode.User6);
					MakeDataManageButton(DataListViewerMode.User7);
					MakeDataManageButton(DataListViewerMode.User8);

					//옵션에 Title 만들기
					ToolStripLabel lblDmModeStripLabel1 = new ToolStripLabel();
					lblDmModeStripLabel1.Margin = lblPageSize.Margin;
					lblDmModeStripLabel1.ForeColor = ItemTitleColor;
					lblDmModeStripLabel1.Image = iconscreen;
					lblDmModeStripLabel1.Name = "DMModeOption";
					lblDmModeStripLabel1.Text = "표시옵션";
					lblDmModeStripLabel1.Dock = DockStyle.Left;
					lblDmModeStripLabel1.Alignment = ToolStripItemAlignment.Left;
					PanPaging.Items.Add(lblDmModeStripLabel1);
					AppendLine(PanPaging);

					//옵션버튼 만들기
					dmstatus.ctlAutoMergeRow = MakeDataManageOption("AutoMergeRow", "행Merge", dmconfig.AutoMergeRow);
					dmstatus.ctlShowClassify = MakeDataManageOption("ShowClassify", "분류표시", dmconfig.ShowClassify);
					dmstatus.ctlAutoWidth = MakeDataManageOption("AutoWidth", "자동넓이", dmconfig.AutoWidth);
					dmstatus.ctlOnlyHaveX = MakeDataManageOption("OnlyHaveX", "데이터존재열만(X축)", dmconfig.OnlyHaveX);
					dmstatus.ctlOnlyHaveY = MakeDataManageOption("OnlyHaveY", "데이터존재행만(Y축)", dmconfig.OnlyHaveY);
					dmstatus.ctlShowUser = MakeDataManageOption("ShowUser", "사용자 줄추가", dmconfig.ShowUser);
					dmstatus.ctlShowTime = MakeDataManageOption("ShowTime", "시간 줄추가", dmconfig.ShowTime);

				}
				//버튼 설정 바꾸기
				for (int i = 0; i < ToolFilter.Items.Count; i++)
				{
					// The type is compared exactly, so only plain ToolStripButtons with a mode Tag
					// are restyled. The button for the current ViewerMode is highlighted and the
					// others are dimmed.
					if (ToolFilter.Items[i].GetType() == typeof(ToolStripButton))
					{
						ToolStripButton item = ToolFilter.Items[i] as ToolStripButton;
						if (item.Tag != null && item.Tag.GetType() == typeof(DataListViewerMode))
						{
							DataListViewerMode tViewerMoe = (DataListViewerMode)item.Tag;
							if (tViewerMoe == ViewerMode)
							{
								item.ForeColor = Color.White;
								item.BackgroundImage = Win.Properties.Resources.itembg_long3;
							}
							else
							{
								item.ForeColor = Color.DarkGray;
								item.BackgroundImage = Win.Properties.Resources.itembgg;
							}
						}
					}
				}
				// The user and time row options are enabled only for User4, User5 and User8. These
				// are the modes where each entry gets its own "D<n>" row.
				if (ViewerMode == DataListViewerMode.User4 || ViewerMode == DataListViewerMode.User5 || ViewerMode == DataListViewerMode.User8)
				{
					dmstatus.ctlShowUser.Enabled = true;
					dmstatus.ctlShowTime.Enabled = true;
				}
				else
				{
					dmstatus.ctlShowUser.Enabled = false;
					dmstatus.ctlShowTime.Enabled = false;
				}
			}

			// Stays false until the end of the method, which sets it to true after the list is
			// built. An early return leaves it false.
			LoadCompleted = false;



			//슈퍼유저용 디버그창
			DebugData = new StringWriter();

			//쿼리문을 만들기
			SqlWhereResult WhereLists = MakeSQLWhere(true, true, true);
			// The WHERE result is built with all three flags set to true; the field and order
			// lists come from the current collections.
			string FieldLists = GetFieldDataList();
			//정렬
			OrderLists = GetOrderDataList();

			//현재 필터표시값
			_PageWhere = WhereLists.WhereLists.ToString();

			iasm.Debug.AddProcess("DataListViewer", P1, "쿼리문 만들기 완료.", ProcessTypeFlag.Info, null);

			// The row count of the returned page; it decides later whether "No Data.." is shown.
			int cmdDataCount = 0; //쿼리의 행 갯수

			//전체문서 수
			string searchText = "";
			string cmdSearchColumn = "";
			// The key column for the paging query. The key order stays empty unless full text is
			// in use.
			string cmdKeyColumn = "RecordNo";
			//상대적으로 정렬
			string cmdKeyColumnOrder = "";
			FullTextMode cmdIsFullText = FullText_isContains;
			bool cmdIsAndSearch = FullText_isAndSearch;
			// Full-text options apply only when full text is enabled and search text is present.
			if (FullText_Use && cmdSearchText != "")
			{
				searchText = cmdSearchText;

				//설정되지 않으면 전체 다 검색 아니면 필드표시여부만 검색
				if (FullText_SearchColumn != "")
				{
					// If no column is configured, every checked search field is used. For example,
					// checked "Title" and "Body" give "Title,Body," and RemoveRight turns that
					// into "Title,Body".
					cmdSearchColumn = FullText_SearchColumn;
				}
				else
				{
					for (int i = 0; i < Searchs.Count; i++)
					{
						if (Searchs[i].Checked)
							cmdSearchColumn = cmdSearchColumn + Searchs[i].Field + ",";
					}
				}
				cmdSearchColumn = cmdSearchColumn.RemoveRight(",");
				//번호검색
				if (cmdSearchColumn.ToTrimLower() == "recordno")
				{
					searchText = "";
					cmdSearchColumn = "";
					//전역필터에
					if (_PageWhere != "")
						_PageWhere += " and ";
					_PageWhere = _PageWhere + " RecordNo=" + (cmdSearchText.ToInteger()).ToString();
				}

				//현재 화면의 정렬을 따르는지,  아니면 랭크로 정렬을 하는지
				if (FullText_UseCurrentOrder)
				{
					cmdKeyColumnOrder = OrderLists;
				}
				else
				{
					cmdKeyColumnOrder = "Rank Desc";
				}
			}

			iasm.Debug.AddProcess("DataListViewer", P1, "데이타 획득 시작", ProcessTypeFlag.Info, null);
			//데이타를 획득해 옵니다.
			if (ViewerMode == DataListViewerMode.Calendar)
			{//전체화면
				retFillPaging = FillPaging(FieldLists, _PageWhere, OrderLists, MaxPageSize, 1, searchText, cmdSearchColumn, cmdKeyColumn, cmdKeyColumnOrder, cmdIsFullText, cmdIsAndSearch);
				if (retFillPaging.Result != null)
					cmdDataCount = retFillPaging.Result.Rows.Count;
			}
			else if (ViewerMode == DataListViewerMode.CalendarUpDown)
			{//페이징
				retFillPaging = FillPaging(FieldLists, _PageWhere, OrderLists, PageSizeF, reqPage, searchText, cmdSearchColumn, cmdKeyColumn, cmdKeyColumnOrder, cmdIsFullText, cmdIsAndSearch);
				if (retFillPaging.Result != null)
					cmdDataCount = retFillPaging.Result.Rows.Count;
			}
			else if (ViewerMode == DataListViewerMode.DataListColumn)
			{//페이징
				retFillPaging = FillPaging(FieldLists, _PageWhere, OrderLists, PageSizeF, reqPage, searchText, cmdSearchColumn, cmdKeyColumn, cmdKeyColumnOrder, cmdIsFullText, cmdIsAndSearch);
				if (retFillPaging.Result != null)
					cmdDataCount = retFillPaging.Result.Rows.Count;
			}
			else if (isDataManageMode)
			{   //페이징
				// Data-manage mode also fetches a single page of MaxPageSize rows, limited to the
				// indexed codes by appending "(Code='a' or Code='b')" built from the OR list.
				retFillPaging = FillPaging(FieldLists, _PageWhere + " and (" + DataManageWhere.ToString().RemoveRight(" or ") + ")", OrderLists, MaxPageSize, 1, searchText, cmdSearchColumn, cmdKeyColumn, cmdKeyColumnOrder, cmdIsFullText, cmdIsAndSearch);
				if (retFillPaging.Result != null)
				{
					// This branch builds the board itself. The null check at 1311 then binds
					// dmstatus.dtBoard, not the raw result.
					cmdDataCount = retFillPaging.Result.Rows.Count;
					//전체행정보
					DataTable cmdData = retFillPaging.Result;
					//년월별데이타
					DataView intMLData = new DataView(cmdData);
					//달별넓이 기록공간 만들기
					dmstatus.nvMonth = new NameValueCollection(); //월별 넓이
					//디폴트 시작일
					dmstatus.minDate = CurMonth;
					// In month mode the range is widened to whole months: the start moves to day 1
					// of its month, and the end moves back one day and then to day 1 of the
					// following month. An end on day 1 of month M+1 stays at day 1 of M+1, while
					// an end on day 15 of M becomes day 1 of M+1.
					dmstatus.maxDate = CurMonth_End;
					if (dmconfig.isMonthMode == true)
					{
						dmstatus.minDate = new DateTime(dmstatus.minDate.Year, dmstatus.minDate.Month, 1);
						dmstatus.maxDate = dmstatus.maxDate.AddDays(-1);
						dmstatus.maxDate = new DateTime(dmstatus.maxDate.Year, dmstatus.maxDate.Month, 1).AddMonths(1);
					}
					// Drops the time of day from the start, so the day loops step from midnight.
					dmstatus.minDate = new DateTime(dmstatus.minDate.Year, dmstatus.minDate.Month, dmstatus.minDate.Day);


					//자료가 있는 날만 보기-시작
					DataTable dates = intMLData.ToTable(true, new string[] { "ddRegDate" });

					//시작및 끝일이 언제인지 파악하기
					DateTime dt = dmstatus.minDate;

					//자료가 있는 기간만 보기
					if (dmconfig.OnlyHaveX)
					{
						for (int i = 0; i < dates.Rows.Count; i++)
						{
							dt = dates.Rows[i][0].ToDateTime();
							string mdt = dt.Year.ToString() + "-" + dt.Month.ToString();
							if (dmstatus.nvMonth.Get(mdt) == null)
								dmstatus.nvMonth.Set(mdt, mdt);
						}
					}
					else
					{
						// The end is exclusive: the loop runs while maxDate is still later than
						// dt, one day at a time.
						while (dmstatus.maxDate.Subtract(dt).TotalSeconds > 0)
						{
							//해당 날짜의 각달에 넓이에 적용해 줍니다.
							string mdt = dt.Year.ToString() + "-" + dt.Month.ToString();
							if (dmstatus.nvMonth.Get(mdt) == null)
								dmstatus.nvMonth.Set(mdt, mdt);
							dt = dt.AddDays(1);
						}
					}



					DateTime startDate = DateTime.Now;

					//통계모드
					dmstatus.dtBoard = new DataTable(TableName);
					//상태정보
					dmstatus.dtBoardInfo = new DataTable(TableName);
					int colsCnt = 0;

					// Debug columns are shown only when dmconfig.Debug is set. MoreType is shown
					// only when extra rows are enabled and the user or time option is on.
					DataGridViewTriState cDebug = DataGridViewTriState.False;
					if (dmconfig.Debug)
						cDebug = DataGridViewTriState.True;
					DataGridViewTriState cShowMoreData = DataGridViewTriState.False;
					if (isDataManageNewRow && (dmconfig.ShowUser || dmconfig.ShowTime))
						cShowMoreData = DataGridViewTriState.True;

					// The list layout puts dates in rows and codes in columns. The other layout
					// puts codes in rows and dates in columns. The order in which columns are
					// added matters, because defdatas is filled by position.
					if (isDataManageModeList)
					{
						//기본열
						DataColumnEx col0 = new DataColumnEx("RegDate", typeof(string));
						col0.HeaderText = "일자";
						col0.Frozen = true;
						dmstatus.dtBoard.Columns.Add(col0);

						DataColumnEx col1 = new DataColumnEx("DataSeq", typeof(string));
						col1.HeaderText = "데이터순번";
						col1.Frozen = true;
						col1.Visible = cDebug;
						dmstatus.dtBoard.Columns.Add(col1);

						DataColumnEx col2 = new DataColumnEx("DataCheck", typeof(string));
						col2.HeaderText = "데이터체크";
						col2.Frozen = true;
						col2.Visible = cDebug;
						dmstatus.dtBoard.Columns.Add(col2);

						DataColumnEx col3 = new DataColumnEx("MoreType", typeof(string));
						col3.HeaderText = "데이터종류";
						col3.Frozen = true;
						col3.Visible = cShowMoreData;
						dmstatus.dtBoard.Columns.Add(col3);


						for (int i = 0; i < DataManageCodeGroup.Count; i++)
						{
							NameDataRowSub grp = DataManageCodeGroup[i] as NameDataRowSub;
							DataRow grp_row = grp.Value;
							DataManage_SetMode grp_mode1 = (DataManage_SetMode)grp_row["CodeMode2"].ToInteger();
							DataManage_DateMode grp_mode2 = (DataManage_DateMode)grp_row["CodeMode3"].ToInteger();
							//입력 코드만 표시
							if (grp_mode2 == DataManage_DateMode.NONE)
								continue;

							for (int k = 0; k < grp.Sub.Count; k++)
							{
								string sub = grp.Sub[k] as string;
								DataRow sub_row = grp.SubCodeRow[k] as DataRow;
								string sub_title = sub_row["CodeName"].ToTrim("");
								DataFieldInfo sub_finfo = grp.FieldsInfo[k] as DataFieldInfo;

								// With OnlyHaveX, a code gets a column only if at least one
								// fetched row carries it.
								if (dmconfig.OnlyHaveX && !(cmdData.Compute("Count(code)", "Code='" + sub + "'").ToInteger() > 0))
									continue;

								DataColumnEx col3x = new DataColumnEx(sub, typeof(string), sub_finfo);
								col3x.HeaderText = sub_title;
								col3x.Caption = sub_title;
								dmstatus.dtBoard.Columns.Add(col3x);
								//헤더 스타일 주기
								MakeCodeHeader(col3x);
							}
						}
					}
					else
					{
						//기본열
						for (int i = 0; i < 2; i++)
						{
							DataColumnEx colClass = new DataColumnEx("Classify" + (i + 1).ToString(), typeof(string));
							colClass.HeaderText = dmconfig.ClassifyTitle[i] + " 코드";
							colClass.Frozen = true;
							colClass.Visible = cDebug;
							dmstatus.dtBoard.Columns.Add(colClass);
							DataColumnEx colClass2 = new DataColumnEx("ClassifyName" + (i + 1).ToString(), typeof(string));
							colClass2.HeaderText = dmconfig.ClassifyTitle[i];
							colClass2.Frozen = true;
							colClass2.Visible = dmconfig.ShowClassify.ToDataGridViewTriState();
							dmstatus.dtBoard.Columns.Add(colClass2);
						}

						DataColumnEx col1 = new DataColumnEx("Code", typeof(string));
						col1.HeaderText = "코드";
						col1.Frozen = true;
						col1.Visible = cDebug;
						dmstatus.dtBoard.Columns.Add(col1);

						DataColumnEx col2 = new DataColumnEx("DateMode", typeof(string));
						col2.HeaderText = "관리주기";
						col2.Frozen = true;
						dmstatus.dtBoard.Columns.Add(col2);

						DataColumnEx col3 = new DataColumnEx("CodeName", typeof(string));
						col3.HeaderText = "코드명";
						col3.Frozen = true;
						dmstatus.dtBoard.Columns.Add(col3);

						DataColumnEx col4 = new DataColumnEx("GroupSeq", typeof(int));
						col4.HeaderText = "그룹순번";
						col4.Frozen = true;
						col4.Visible = cDebug;
						dmstatus.dtBoard.Columns.Add(col4);
						DataColumnEx col5 = new DataColumnEx("CodeSeq", typeof(int));
						col5.HeaderText = "코드순번";
						col5.Frozen = true;
						col5.Visible = cDebug;
						dmstatus.dtBoard.Columns.Add(col5);
						DataColumnEx col6 = new DataColumnEx("DataSeq", typeof(int));
						col6.HeaderText = "데이터순번";
						col6.Frozen = true;
						col6.Visible = cDebug;
						dmstatus.dtBoard.Columns.Add(col6);
						DataColumnEx col7 = new DataColumnEx("DataCheck", typeof(string));
						col7.HeaderText = "데이터체크";
						col7.Frozen = true;
						col7.Visible = cDebug;
						dmstatus.dtBoard.Columns.Add(col7);

						DataColumnEx col3x = new DataColumnEx("MoreType", typeof(string));
						col3x.HeaderText = "데이터종류";
						col3x.Frozen = true;
						col3x.Visible = cShowMoreData;
						dmstatus.dtBoard.Columns.Add(col3x);

						//날짜 - 날짜에 맞추기
						//일자별 시작
						if (dmconfig.OnlyHaveX)
						{
							// With OnlyHaveX, one date column is added per distinct day that has
							// data.
							for (int i = 0; i < dates.Rows.Count; i++)
							{
								dt = dates.Rows[i][0].ToDateTime();
								MakeDateHeader(dt, dmstatus.dtBoard, dmstatus.nvMonth.Count == 1);
								colsCnt++;
							}
						}
						else
						{
							//각달마다 넓이를 조와줍니다.(date to date방식)
							List<DateTime> days = new List<DateTime>();
							int cnt = 0;
							dt = dmstatus.minDate;
							// Without OnlyHaveX there is one column per day from minDate up to,
							// but not including, maxDate. For a descending order the days are
							// collected first and the headers are added in reverse.
							while (dmstatus.maxDate.Subtract(dt).TotalSeconds > 0)
							{
								if (dmconfig.DateOrder == OrderDirection.ASC)
									MakeDateHeader(dt, dmstatus.dtBoard, dmstatus.nvMonth.Count == 1);
								days.Add(dt);
								colsCnt++;
								dt = dt.AddDays(1);
							}
							if (dmconfig.DateOrder == OrderDirection.DESC)
							{
								for (int i = days.Count - 1; i >= 0; i--)
								{
									dt = days[i];
									MakeDateHeader(dt, dmstatus.dtBoard, dmstatus.nvMonth.Count == 1);
									colsCnt++;
								}
							}
						}
					}


					//기타열
					DataColumnEx coletc1 = new DataColumnEx("Users", typeof(string));
					coletc1.HeaderText = "입력인";
					dmstatus.dtBoard.Columns.Add(coletc1);

					DataColumnEx coletc2 = new DataColumnEx("Files", typeof(string));
					coletc2.HeaderText = "파일";
					dmstatus.dtBoard.Columns.Add(coletc2);

					DataColumnEx coletc3 = new DataColumnEx("Memos", typeof(string));
					coletc3.HeaderText = "메모";
					dmstatus.dtBoard.Columns.Add(coletc3);

					DataColumnEx coletc4 = new DataColumnEx("Etc", typeof(string));
					coletc4.HeaderText = "기타";
					dmstatus.dtBoard.Columns.Add(coletc4);

					DataColumnEx coletc5 = new DataColumnEx("MaxRowLine", typeof(int));
					coletc5.HeaderText = "최대줄수";
					coletc5.Visible = cDebug;
					dmstatus.dtBoard.Columns.Add(coletc5);

					DataColumnEx coletc6 = new DataColumnEx("MaxRowHeight", typeof(int));
					coletc6.HeaderText = "최대높이";
					coletc6.Visible = cDebug;
					dmstatus.dtBoard.Columns.Add(coletc6);


					//컬럼정보
					for (int i = 0; i < dmstatus.dtBoard.Columns.Count; i++)
					{
						// Copies every board column into the info table, so both tables have the
						// same shape and column positions.
						DataColumnEx tmp = new DataColumnEx(dmstatus.dtBoard.Columns[i] as DataColumnEx);
						dmstatus.dtBoardInfo.Columns.Add(tmp);
					}
					// One default per column, 0 for int columns and "" otherwise. The list is
					// reused as a row template: each Rows.Add first overwrites the same leading
					// positions, and the other positions keep their defaults.
					dmstatus.defdatas = new List<object>();
					//초기값설정
					for (int i = 0; i < dmstatus.dtBoard.Columns.Count; i++)
					{
						if (dmstatus.dtBoard.Columns[i].DataType == typeof(int))
						{
							dmstatus.defdatas.Add(0);
						}
						else
						{
							dmstatus.defdatas.Add("");
						}
					}
					//테이블의 '입력표시'제외
					dmstatus.moreCode = new List<string>();
					dmstatus.moreCode.Add("");
					if (isDataManageNewRow)
					{
						if (dmconfig.ShowTime) dmstatus.moreCode.Add(dmconfig.DisplayRegDateText);
						if (dmconfig.ShowUser) dmstatus.moreCode.Add(dmconfig.DisplayUserNameText);
					}


					//최대넓이를 설정하는 부분
					dmstatus.nvMaxColumnsWidth = new NameValueCollection();
					dmstatus.nvMaxCodeHeight = new NameValueCollection();

					dmstatus.nvDates = new NameValueCollection();
					dmstatus.nvDataCount = new NameValueCollection();


					//해당 날짜에 행을 집어넣기
					//모드별로 달리 넣기
					if (!dmconfig.OnlyHaveY)
					{
						if (isDataManageModeList)
						{
							dt = dmstatus.minDate;
							while (dmstatus.maxDate.Subtract(dt).TotalSeconds > 0)
							{
								//넣기
								string typeDate = dt.ToShortDateStringKR();
								int dVal = 0;
								// In the list layout, position 0 is RegDate and position 1 is
								// DataSeq, set to 1 for the first row of a day.
								dmstatus.defdatas[dVal++] = typeDate;
								dmstatus.defdatas[dVal++] = 1;

								dmstatus.dtBoard.Rows.Add(dmstatus.defdatas.ToArray());
								dmstatus.dtBoardInfo.Rows.Add(dmstatus.defdatas.ToArray());
								//row 노출
								dmstatus.nvDates.Set(typeDate + "D1", (dmstatus.dtBoard.Rows.Count - 1).ToString());
								colsCnt++;

								dt = dt.AddDays(1);
							}
						}
						else
						{

							for (int i = 0; i < DataManageCodeGroup.Count; i++)
							{
								NameDataRowSub grp = DataManageCodeGroup[i] as NameDataRowSub;
								DataRow grp_row = grp.Value;
								DataManage_SetMode grp_mode1 = (DataManage_SetMode)grp_row["CodeMode2"].ToInteger();
								DataManage_DateMode grp_mode2 = (DataManage_DateMode)grp_row["CodeMode3"].ToInteger();
								//입력 코드만 표시
								if (grp_mode2 == DataManage_DateMode.NONE)
									continue;

								for (int k = 0; k < grp.Sub.Count; k++)
								{
									string sub = grp.Sub[k] as string;
									DataRow sub_row = grp.SubCodeRow[k] as DataRow;
									string sub_title = sub_row["CodeName"].ToTrim("");
									DataFieldInfo sub_finfo = grp.FieldsInfo[k] as DataFieldInfo;


									int dVal = 0;
									// Ten positions are filled in column order 0 to 9. The
									// group-based value i * MaxPageSize lands in GroupSeq, the
									// code's CodeSeq in CodeSeq, and 1 in DataSeq; DataCheck keeps
									// its default.
									dmstatus.defdatas[dVal++] = grp.ParentName; //0번
									dmstatus.defdatas[dVal++] = grp.ParentValue["CodeName"].ToTrim("");
									dmstatus.defdatas[dVal++] = grp.Name;
									dmstatus.defdatas[dVal++] = grp.Value["CodeName"].ToTrim("");
									dmstatus.defdatas[dVal++] = sub;
									dmstatus.defdatas[dVal++] = grp_mode2.ToString();
									dmstatus.defdatas[dVal++] = sub_title;
									dmstatus.defdatas[dVal++] = i * MaxPageSize; //DataSeq
									dmstatus.defdatas[dVal++] = sub_row["CodeSeq"].ToInteger(); //CodeSeq
									dmstatus.defdatas[dVal++] = 1; //DataCheck

									dmstatus.dtBoard.Rows.Add(dmstatus.defdatas.ToArray());
									dmstatus.dtBoardInfo.Rows.Add(dmstatus.defdatas.ToArray());
									//row 노출
									dmstatus.nvDates.Set(sub + "D1", (dmstatus.dtBoard.Rows.Count - 1).ToString());

								}
							}
						}
					}
					bool tok = true;
					if (tok)
					{
						// Each fetched record is placed into the board.
						for (int i = 0; i < cmdData.Rows.Count; i++)
						{
							DataRow rowd = (cmdData.Rows[i] as DataRow);

							int Recordno = rowd["Recordno"].ToInteger();
							DateTime RegDate = rowd["regdate"].ToDateTime();
							string RegDate_str = RegDate.ToShortDateStringKR();
							string RegAgo_str = RegDate.ToStringTime();
							string Code_str = ExtensionObject.ToTrim(rowd["Code"], "");
							string Data_str = ExtensionObject.ToTrim(rowd["Data"], "");
							string Display_str = ExtensionObject.ToTrim(rowd["Display"], "");
							// The set number is made zero-based: DataSet 1 becomes 0 and DataSet 3
							// becomes 2.
							int DataSet_int = ExtensionObject.ToInteger(rowd["DataSet"]) - 1; //차수는 0부터 시작해야함
							string RegUserName_str = ExtensionObject.ToTrim(rowd["RegUserName"], "");
							string UpdateUserName_str = ExtensionObject.ToTrim(rowd["UpdateUserName"], "");
							//작성인+수정인 조합
							string SetUser = UpdateUserName_str;
							// The updater's name is shown when present, otherwise the
							// registrant's.
							if (SetUser == "") SetUser = RegUserName_str;

							//맞는 인덱스 찾아보기
							string geti = ExtensionString.ToTrim(DataManageCodeIndex.Get(Code_str));
							if (geti == "")
								continue;
							string[] iget = geti.Split(",");
							int t1i = iget[0].ToInteger();
							DataFieldInfo sub_finfo = DataManageCodeGroup[t1i].FieldsInfo[iget[1].ToInteger()];
							//날짜형식 입력방식일때 시:분 형식으로 표시
							if (sub_finfo.DataTextInputMode == InputMode.DateTime || sub_finfo.DataTextInputMode == InputMode.DATEDIARY || sub_finfo.DataTextInputMode == InputMode.DATE)
							{
								DateTime rto = Data_str.ToDateTime();
								Display_str = rto.Hour.ToString("00") + ":" + rto.Minute.ToString("00");
							}
							else if (sub_finfo.DataTextInputMode == InputMode.TIME)
							{
								// Korean hour, minute and second markers become separators. "0930"
								// (4 chars) shows "09:30", "09:30" (5 chars) is kept, and
								// "09:30:15" (8 chars) splits to "09:30". Text with fewer than two
								// parts keeps the row's Display value.
								string d1 = Data_str.Replace("시", ":").Replace("분", ":").Replace("초", "");
								if (d1.Length == 5)
								{
									Display_str = d1;
								}
								else if (d1.Length == 4)
								{
									Display_str = d1.Substring(0, 2) + ":" + d1.Substring(2, 2);
								}
								else
								{
									string[] t = d1.Split(":");
									if (t.Length >= 2)
									{
										Display_str = t[0] + ":" + t[1];
									}
								}
							}
							//내장 인덱스를 가지고 있음
							NameDataRowSub grp = sub_finfo.DataGroup;
							DataRow grp_row = grp.Value;
							string grp_sub = grp.Name;
							string grp_sub_title = grp_row["CodeName"].ToTrim("");
							DataManage_SetMode grp_mode1 = (DataManage_SetMode)grp_row["CodeMode2"].ToInteger();
							DataManage_DateMode grp_mode2 = (DataManage_DateMode)grp_row["CodeMode3"].ToInteger();

							for (int b = 0; b < dmstatus.moreCode.Count; b++)
							{
								string tmpMoreCode = dmstatus.moreCode[b];
								// The entry number for this day and code is the previous count
								// plus 1, so the third record of a code on one day gets 3. The
								// count is stored only after the last pass, so every pass of one
								// record uses the same number.
								int nvDataCountSet = dmstatus.nvDataCount.Get(RegDate.ToShortDateString() + Code_str).ToInteger() + 1;
								string nvDateSetMorecode = "D1";
								// User4, User5 and User8 give each entry its own row key "D<n>";
								// the other modes put all entries in the "D1" row. The extra-row
								// text is appended to the key, giving for example "D2" followed by
								// the time text.
								if (ViewerMode == DataListViewerMode.User4 || ViewerMode == DataListViewerMode.User5 || ViewerMode == DataListViewerMode.User8)
									nvDateSetMorecode = "D" + nvDataCountSet;
								nvDateSetMorecode = nvDateSetMorecode + tmpMoreCode;


								DataRow dataRow = null;
								DataRow dataRowBackup = null;
								DataRow dataRow_inner = null;
								DataRow dataRowBackup_inner = null;
								string rrrSet = null;
								//다음번에 누군가 또 같은 날짜 + 코드를 입력했을때 존재하도록 만들어 놓기
								if (isDataManageModeList)
								{
									// Row keys are the date in the list layout and the code
									// otherwise. An existing key reuses its row in both tables; a
									// missing key adds a row to both and records its index.
									rrrSet = dmstatus.nvDates.Get(RegDate_str + nvDateSetMorecode);
								}
								else
								{
									rrrSet = dmstatus.nvDates.Get(Code_str + nvDateSetMorecode);
								}
								if (rrrSet == null)
								{
									int dVal = 0;
									if (isDataManageModeList)
									{
										// A new list row gets the day and the entry number as
										// DataSeq.
										dmstatus.defdatas[dVal++] = RegDate_str;
										dmstatus.defdatas[dVal++] = nvDataCountSet;
										dataRow = dmstatus.dtBoard.Rows.Add(dmstatus.defdatas.ToArray());
										dataRowBackup_inner = dmstatus.dtBoardInfo.Rows.Add(dmstatus.defdatas.ToArray());
										dmstatus.nvDates.Set(RegDate_str + nvDateSetMorecode, (dmstatus.dtBoard.Rows.Count - 1).ToString());
									}
									else
									{
										dmstatus.defdatas[dVal++] = grp.ParentName; //0번
										dmstatus.defdatas[dVal++] = grp.ParentValue["CodeName"].ToTrim("");
										dmstatus.defdatas[dVal++] = grp.Name;
										// In User4 the name shows the set number for sets after
										// the first: DataSet 3 adds " [3]".
										dmstatus.defdatas[dVal++] = grp.Value["CodeName"].ToTrim("") + ((ViewerMode == DataListViewerMode.User4 && DataSet_int > 0) ? " [" + (DataSet_int + 1).ToTrim() + "]" : "");
										dmstatus.defdatas[dVal++] = Code_str;
										dmstatus.defdatas[dVal++] = grp_mode2.ToString();
										dmstatus.defdatas[dVal++] = sub_finfo.DSubCodeSource["CodeName"].ToTrim("");
										if (ViewerMode == DataListViewerMode.User4)
										{
											// In User4 the group-based value also adds the
											// zero-based set. With MaxPageSize 1000, set 2 of
											// group 2 gives 2001 and sorts right after 2000.
											dmstatus.defdatas[dVal++] = (t1i * MaxPageSize) + DataSet_int;
										}
										else
										{
											dmstatus.defdatas[dVal++] = (t1i * MaxPageSize); //DataSeq
										}
										dmstatus.defdatas[dVal++] = sub_finfo.DSubCodeSource["CodeSeq"].ToInteger(); //CodeSeq
										// Position 9 (DataSeq) gets the entry number.
										dmstatus.defdatas[dVal++] = nvDataCountSet;


										dataRow = dmstatus.dtBoard.Rows.Add(dmstatus.defdatas.ToArray());
										dataRowBackup_inner = dmstatus.dtBoardInfo.Rows.Add(dmstatus.defdatas.ToArray());
										// Index of the new row under the code plus the row key.
										dmstatus.nvDates.Set(Code_str + nvDateSetMorecode, (dmstatus.dtBoard.Rows.Count - 1).ToString());
									}
								}
								else
								{
									// Reuses the existing row and its info twin at the same index.
									dataRow = dmstatus.dtBoard.Rows[rrrSet.ToInteger()];
									dataRowBackup_inner = dmstatus.dtBoardInfo.Rows[rrrSet.ToInteger()];
								}

								// The target cell is the date column for the code layout and the
								// code column for the list layout.
								string tmpdateset = RegDate_str;
								if (isDataManageModeList)
									tmpdateset = Code_str;
								if (tmpMoreCode == "")
								{
									if (ViewerMode == DataListViewerMode.User4 || ViewerMode == DataListViewerMode.User5 || ViewerMode == DataListViewerMode.User8)
									{
										if (nvDateSetMorecode != "D1")
										{
											if (isDataManageModeList)
											{
												dataRow_inner = dmstatus.dtBoard.Rows[dmstatus.nvDates.Get(RegDate_str + "D1").ToInteger()] as DataRow;
												dataRowBackup = dmstatus.dtBoardInfo.Rows[dmstatus.nvDates.Get(RegDate_str + "D1").ToInteger()] as DataRow;
											}
											else
											{
												dataRow_inner = dmstatus.dtBoard.Rows[dmstatus.nvDates.Get(Code_str + "D1").ToInteger()] as DataRow;
												dataRowBackup = dmstatus.dtBoardInfo.Rows[dmstatus.nvDates.Get(Code_str + "D1").ToInteger()] as DataRow;
											}
										}
										// Each entry in its own row writes its display text
										// directly.
										dataRow[tmpdateset] = Display_str;
									}
									else if (ViewerMode == DataListViewerMode.User3 || ViewerMode == DataListViewerMode.User7)
									{

										// Stacked entries are numbered inside one cell: the first
										// is "x", the second makes "1] x\r\n2] y", and the third
										// appends "\r\n3] z".
										if (nvDataCountSet == 1)
										{
											dataRow[tmpdateset] = Display_str;
										}
										else if (nvDataCountSet == 2)
										{
											dataRow[tmpdateset] = "1] " + dataRow[tmpdateset] + "\r\n2] " + Display_str;
										}
										else
										{
											dataRow[tmpdateset] = dataRow[tmpdateset] + "\r\n" + nvDataCountSet + "] " + Display_str;
										}
									}
									else if (ViewerMode == DataListViewerMode.User2 || ViewerMode == DataListViewerMode.User6)
									{
										// The cell keeps the first value and shows the count. The
										// second entry turns "x" into "[2] x", and the third
										// replaces the number from the "]" onward, giving "[3] x".
										if (nvDataCountSet == 1)
										{
											dataRow[tmpdateset] = Display_str;
										}
										else if (nvDataCountSet == 2)
										{
											dataRow[tmpdateset] = "[" + nvDataCountSet + "] " + dataRow[tmpdateset];
										}
										else
										{
											string a = dataRow[tmpdateset].ToTrim("");
											//만약 [n] 형식이라면 교체
											if (a.Left(1) == "[" && a.indexOfEx("] ") >= 0)
											{
												dataRow[tmpdateset] = "[" + nvDataCountSet + a.Substring(a.indexOfEx("]"));
											}
										}
									}
								}
								else if (tmpMoreCode == dmconfig.DisplayRegDateText)
								{
									// The time row gets the time text of the registration date.
									dataRow[tmpdateset] = RegAgo_str;
								}
								else if (tmpMoreCode == dmconfig.DisplayUserNameText)
								{
									// The user row gets the updater or registrant name.
									dataRow[tmpdateset] = SetUser;
								}

								//넓이를 조정합니다.
								SizeF wdh = gg.MeasureString(dataRow[tmpdateset].ToTrim(""), GridView.DefaultCellStyle.Font);

								if (wdh.Height < GridView.OneRowHeight)
								{
									wdh.Height = GridView.OneRowHeight;
								}
								else
								{
									//행 길이는 패딩을 넣어준다
									wdh.Height = wdh.Height + (GridView.DefaultCellStyle.Padding.Top + GridView.DefaultCellStyle.Padding.Bottom);
								}

								//열 길이는 패딩을 넣어준다
								wdh.Width = wdh.Width + (GridView.DefaultCellStyle.Padding.Left + GridView.DefaultCellStyle.Padding.Right);

								//넓이-열별 너비
								float maxwdh = dmstatus.nvMaxColumnsWidth.Get(tmpdateset).ToFloat();
								float maxwdc = dmstatus.nvMaxCodeHeight.Get(Code_str).ToFloat();
								if ((wdh.Width > maxwdh) || (wdh.Height > maxwdc))
								{
									if (wdh.Width > maxwdh)
									{
										maxwdh = wdh.Width;
										dmstatus.nvMaxColumnsWidth.Set(tmpdateset, maxwdh.ToString());
									}
									if (wdh.Height > maxwdc)
									{
										maxwdc = wdh.Height;
										dmstatus.nvMaxCodeHeight.Set(Code_str, maxwdc.ToString());
									}
								}

								//최대 줄수와 최대 높이 기록
								if (nvDataCountSet > dataRow["MaxRowLine"].ToInteger()) dataRow["MaxRowLine"] = nvDataCountSet;
								if (maxwdc > dataRow["MaxRowHeight"].ToFloat()) dataRow["MaxRowHeight"] = maxwdc;

								// DataCheck stores the row key suffix, and MoreType stores the
								// input label for the input row or the extra-row text otherwise.
								dataRow["DataCheck"] = nvDateSetMorecode;
								if (tmpMoreCode == "")
								{
									dataRow["MoreType"] = dmconfig.DisplayInputText;
								}
								else
								{
									dataRow["MoreType"] = tmpMoreCode;
								}

								// Names accumulate comma-separated. A name is appended only when
								// it is not already found in the text.
								string fdf = dataRow["Users"].ToTrim("");
								if (fdf == "")
								{
									dataRow["Users"] = SetUser;
								}
								else
								{
									//중복처리
									if (fdf.indexOfEx(SetUser) < 0)
										dataRow["Users"] = dataRow["Users"] + "," + SetUser;
								}


								// Mirrors the three bookkeeping columns into the info row at the
								// same index.
								dataRowBackup_inner["DataCheck"] = dataRow["DataCheck"];
								dataRowBackup_inner["MoreType"] = dataRow["MoreType"];
								dataRowBackup_inner["Users"] = dataRow["Users"];

								//info 백업을 더해서 저장
								if (b == 0)
								{
									string rvf = dataRowBackup_inner.GetInfoRow(tmpdateset, "RecordNo");
									if (rvf != "")
									{
										dataRowBackup_inner.SetInfoRow(tmpdateset, "RecordNo", rvf + "," + Recordno.ToTrim());
									}
									else
									{
										dataRowBackup_inner.SetInfoRow(tmpdateset, "RecordNo", Recordno.ToTrim());
									}
								}

								//해당 코드에 대한 자료수 만들기
								if (b == dmstatus.moreCode.Count - 1)
									dmstatus.nvDataCount.Set(RegDate.ToShortDateString() + Code_str, (nvDataCountSet).ToString());

							} //b for
						}

					} //tok condition

				}
			}//DataManageMode 끝
			else
			{//페이징
				// The default mode pages with PageSizeF and reqPage.
				retFillPaging = FillPaging(FieldLists, _PageWhere, OrderLists, PageSizeF, reqPage, searchText, cmdSearchColumn, cmdKeyColumn, cmdKeyColumnOrder, cmdIsFullText, cmdIsAndSearch);
				if (retFillPaging.Result != null)
					cmdDataCount = retFillPaging.Result.Rows.Count;
			}


			// A null result leaves dvData null, which the list builder then receives.
			if (retFillPaging.Result != null)
			{
				//통계모드
				if (isDataManageMode)
				{
					// Both views get the same sort, so row positions in dvData and
					// dmstatus.dvDataInfo stay aligned.
					dvData = new DataView(dmstatus.dtBoard);
					dmstatus.dvDataInfo = new DataView(dmstatus.dtBoardInfo);

					//통계모드 정렬
					if (isDataManageModeList)
					{

						if (dmconfig.DateOrder == OrderDirection.ASC)
						{
							// The list layout sorts by date, ascending or descending as
							// configured, and then by entry number.
							dvData.Sort = dmstatus.dvDataInfo.Sort = "regdate, dataseq";
						}
						else
						{
							dvData.Sort = dmstatus.dvDataInfo.Sort = "regdate desc, dataseq";
						}
					}
					else
					{
						// The code layout sorts by group value, then code sequence, then entry
						// number.
						dvData.Sort = dmstatus.dvDataInfo.Sort = "GroupSeq, CodeSeq, dataseq".RemoveLeft(",");
					}

					// The raw info board is shown in the debug grid only while a debugger is
					// attached.
					if (System.Diagnostics.Debugger.IsAttached)
					{
						GridViewDebug.Columns.Clear();
						GridViewDebug.DataSource = dmstatus.dvDataInfo;
						GridViewDebug.Visible = true;
					}
				}
				else
				{
					// When a sub table, a link field and sub codes are configured, the newest
					// value per parent and code is merged into the page. Parents come from the
					// link field of each fetched row.
					if (DSubTable != "" && DSubLinkField != "" && nvDSubCodeData.Count > 0)
					{
						StringWriter CodeWhereLists = new StringWriter();
						//코드쿼리
						for (int i = 0; i < nvDSubCodeData.Count; i++)
							CodeWhereLists.Write("Code='" + nvDSubCodeData.GetKey(i).Replace("'", "''") + "' or ");
						//외래키쿼리
						StringWriter WhereLists2 = new StringWriter();
						for (int i = 0; i < retFillPaging.Result.Rows.Count; i++)
							WhereLists2.Write("pCode='" + retFillPaging.Result.Rows[i][DSubLinkField].ToTrim("").Replace("'", "''") + "' or ");
						//쿼리문 작성
						StringWriter dsubsql = new StringWriter();
						// The query numbers rows per (pCode, Code) by RegDate descending and keeps
						// RowNo 1, the newest. It also counts the attachments in TableAttach for
						// DataManageTable per kept record.
						dsubsql.WriteLine("select RecordNo, pCode, Code, Data");
						dsubsql.WriteLine(",(select count(*) from TableAttach where TableAttach.TargetTable='" + DataManageTable.Replace("'", "''") + "' and TableAttach.TargetRecordno=t.Recordno) as CntAttach");
						dsubsql.WriteLine("from ");
						dsubsql.WriteLine(" (");
						dsubsql.WriteLine("  SELECT ROW_NUMBER() OVER (PARTITION BY pcode, code ORDER BY RegDate desc) AS 'RowNo',");
						dsubsql.WriteLine(" count(*) OVER (PARTITION BY pcode, code) AS 'Counts',");
						dsubsql.WriteLine(" Recordno, pCode, Code, Data");
						dsubsql.WriteLine(" FROM " + DSubTable);
						dsubsql.WriteLine(" where (" + CodeWhereLists.ToString().RemoveRight(" or ") + ") and (" + WhereLists2.ToString().RemoveRight(" or ") + ")");
						dsubsql.WriteLine(" ) as t");
						dsubsql.WriteLine(" where RowNo=1");
						dsubsql.WriteLine("order by pCode, Code asc");



						//결과물 가져오기
						DSubDataTable = Fill(dsubsql.ToTrim(""), false, false).Result;
						//열행에 넣어주기
						DataView viewDsub = new DataView(DSubDataTable);
						// Each page row is matched to the sub rows of its parent code, and each
						// sub value is written into the page column named by that sub row's Code.
						for (int i = 0; i < retFillPaging.Result.Rows.Count; i++)
						{
							string tPCode = retFillPaging.Result.Rows[i][DSubLinkField].ToTrim("");
							//한번만
							viewDsub.RowFilter = "pCode='" + tPCode.Replace("'", "''") + "'";
							for (int o = 0; o < viewDsub.Count; o++)
							{
								//System.ReadOnlyException: '읽기 전용 열을 변경할 수 없습니다.'
								//이것을 처리하기 위해 일시적으로 읽기 전용 해제했다가 풀기
								if (retFillPaging.Result.Columns[viewDsub[o]["Code"].ToTrim("")].ReadOnly)
								{
									retFillPaging.Result.Columns[viewDsub[o]["Code"].ToTrim("")].ReadOnly = false;
									retFillPaging.Result.Columns[viewDsub[o]["Code"].ToTrim("")].MaxLength = Var.DataManageMaxLength;
								}

								// Attachment counts of all matched codes are added to the row's
								// CntAttach.
								if (retFillPaging.Result.Columns.Contains("CntAttach"))
								{
									if (retFillPaging.Result.Columns["CntAttach"].ReadOnly)
										retFillPaging.Result.Columns["CntAttach"].ReadOnly = false;
									retFillPaging.Result.Rows[i]["CntAttach"] = retFillPaging.Result.Rows[i]["CntAttach"].ToInteger() + viewDsub[o]["CntAttach"].ToInteger();
								}
								retFillPaging.Result.Rows[i][viewDsub[o]["Code"].ToTrim("")] = viewDsub[o]["data"].ToTrim("");
							}

						}
					}
					// Plain modes bind the fetched page, and the data-manage info view is cleared.
					dvData = new DataView(retFillPaging.Result);
					dmstatus.dvDataInfo = null;
				}
			} else
			{
				dvData = null;
			}





			//쿼리를 보여주기 위한 히든 라벨
			lblTotalPage.Tag = retFillPaging.Sql;

			// The SQL text is kept in lblTotalPage.Tag and also logged.
			iasm.Debug.AddProcess("DataListViewer", P1, "데이타 획득 완료(" + retFillPaging.Sql + ")", ProcessTypeFlag.Info, null);


			//--------------------------------
			// 디버그 정보
			//--------------------------------
			if (isSuperUser)
			{
				string cmdCode = "성공";
				DebugData.WriteLine("[기본정보]<br/>");
				DebugData.WriteLine("ㆍMenuID : " + MenuID + "<br/>");
				DebugData.WriteLine("ㆍ설명 : " + WorkDesc + "<br/>");
				if (SiteKey != "")
					DebugData.WriteLine("ㆍSiteKey : " + SiteKey + "<br/>");
				DebugData.WriteLine("ㆍAppCachePath : " + CachePath + "<br/>");
				DebugData.WriteLine("ㆍProgramAppID : " + ProgramAppID + "<br/>");
				DebugData.WriteLine("ㆍ관리자 : " + ManagerName + " (" + ManagerID + ")<br/>");
				if (UploadGubunData != "")
					DebugData.WriteLine("ㆍ업로드 구분자 : " + UploadGubunData + "<br/>");
				DebugData.WriteLine("ㆍ첨부가능 : " + HaveAttach.ToString() + "<br/>");
				DebugData.WriteLine("ㆍ작동모드 : " + ViewerMode.ToString() + "<br/>");
				DebugData.WriteLine("ㆍDataBaseName : " + DataBaseName + "<br/>");
				DebugData.WriteLine("ㆍ테이블 : " + TableName + "<br/>");
				DebugData.WriteLine("ㆍ테이블표시명 : " + TableDisplayName + "<br/>");
				if (ViewTableName != "")
					DebugData.WriteLine("ㆍ조회뷰 : " + ViewTableName + "<br/>");
				DebugData.WriteLine("ㆍ필드 : " + FieldLists.Replace(",", ", ") + "<br/>");
				DebugData.WriteLine("ㆍ조건절 : " + WhereLists.WhereLists?.ToString() + "<br/>");
				DebugData.WriteLine("ㆍ정렬 : " + OrderLists + "<br/>");
				DebugData.WriteLine("ㆍ페이지크기 : " + PageSizeF.ToString() + "<br/>");
				DebugData.WriteLine("ㆍ조회할 페이지 : " + reqPage.ToString() + "<br/>");

				iasm.Debug.AddProcess("DataListViewer", P1, "디버깅 만들기1 완료.", ProcessTypeFlag.Info, null);

				// The result heading reports success or failure from retFillPaging.Error.
				if (retFillPaging.Error)
					cmdCode = "실패";
				DebugData.WriteLine("<br/>");
				DebugData.WriteLine("[실행결과] - " + cmdCode + "<br/>");
				DebugData.WriteLine("ㆍROW 범위 : " + retFillPaging.StartRow.ToString() + "~" + retFillPaging.EndRow.ToString() + "<br/>");
				DebugData.WriteLine("ㆍ표지 페이지 범위 : " + retFillPaging.PagingStart.ToString() + "~" + retFillPaging.PagingEnd.ToString() + "<br/>");
				DebugData.WriteLine("ㆍ전체 자료개수 : " + retFillPaging.TotalCount.ToString() + "<br/>");
				DebugData.WriteLine("ㆍ전체 페이지수 : " + retFillPaging.PageCount.ToString() + "<br/>");
				DebugData.WriteLine("ㆍDB연결여부 : " + retFillPaging.DBConnection.ToString() + "<br/>");
				DebugData.WriteLine("<br/>");
				DebugData.WriteLine("[SQL문]<br/>");
				DebugData.WriteLine(retFillPaging.Sql + "<br/>");
				DebugData.WriteLine("<br/>");
				DebugData.WriteLine("[FillPaging Argument]<br/>");
				// The argument string's record and field separators are turned into line breaks
				// and arrows for reading.
				DebugData.WriteLine(retFillPaging.Argument.Replace(Var.spRecord2, "<br/>").Replace(Var.spField, "==> ") + "<br/>");
				DebugData.WriteLine("<br/>");
				DebugData.WriteLine("[FillPaging 전체 정보]<br/>");
				DebugData.WriteLine(iasm.Convert.ClassDebug(retFillPaging, "=", "<br>", ",", false, true, null) + "<br/>");
				// The SQL exception text is added only on failure.
				if (retFillPaging.Error)
				{
					DebugData.WriteLine("<br/>");
					DebugData.WriteLine("[오류정보]<br/>");
					DebugData.WriteLine(retFillPaging.SqlException + "<br/>");
				}

				iasm.Debug.AddProcess("DataListViewer", P1, "디버깅 만들기2 완료.", ProcessTypeFlag.Info, null);
			}

			// On a database error, the error label fills the control. Super users get the debug
			// form through OnShowFormConfirm, and everyone else gets a message box with the
			// exception text.
			if (retFillPaging.Error)
			{
				lblError.Text = "DataBase ERROR";
				lblError.BackColor = Color.Silver;
				lblError.Dock = DockStyle.Fill;
				lblError.Visible = true;
				Visible = true;

				if (isSuperUser)
				{
					FrmHtmlDebug f1 = new FrmHtmlDebug("오류 발생", DebugData.ToString(), HtmlDebuConfirmMode.OK);
					ShowFormConfirmEventArgs arg1 = new ShowFormConfirmEventArgs(f1, false);
					OnShowFormConfirm(arg1);
					arg1.DoShow();
				}
				else
				{
					MessageBox.Show(strMsgCanotGetData + "\n" + retFillPaging.SqlException, strMsgDBError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// On success the control is made visible and the error label hidden.
				Visible = true;
				lblError.Visible = false;
			}
			// Listeners run before the list is built from dvData.
			OnAfterPagingData();
			// Reset before MakeListComponent; if it is still false afterwards, the resize handler
			// is called explicitly.
			isResized = false;

			iasm.Debug.AddProcess("DataListViewer", P1, "MakeListComponent 시작.", ProcessTypeFlag.Info, null);

			// Builds the visible list from dvData and the current mode.
			MakeListComponent();

			// 에디터가 붙어있는지 유무
			iasm.Debug.AddProcess("DataListViewer", P1, "MakeListComponent 완료.", ProcessTypeFlag.Info, null);

			// Without an editor, add, edit, delete, view and copy are switched off, which
			// overrides the states set earlier. With an editor, add is shown only when CanAddNew
			// is set.
			if (_HaveEditor == false)
			{
				_HaveEditor = false;
				btnAdd.Visible = false;
				btnEdit.Enabled = false;
				btnmDelete.Enabled = false;
				btnView.Enabled = false;
				btnCopy.Enabled = false;
			}
			else
			{
				_HaveEditor = true;
				if (CanAddNew)
				{
					btnAdd.Visible = CanAddNew;
				}
			}
			iasm.Debug.AddProcess("DataListViewer", P1, "OnNeedEditor 완료.", ProcessTypeFlag.Info, null);
			//-------------
			// 리사이즈 하기
			//-------------
			if (!isResized)
				DataListViewer_Resize(null, null);

			// 로드 완료
			LoadCompleted = true;

			// Focus can fail while the button is not focusable; that exception is ignored.
			try
			{
				btnAdd.Focus();
			}
			catch { }


			// The tooltip on the record count shows the milliseconds since boot_time, with six
			// decimals.
			toolTip1.SetToolTip(lblRecCount, DateTime.Now.Subtract(boot_time).TotalMilliseconds.ToString("0.000000") + " ms");

			iasm.Debug.AddProcess("DataListViewer", P1, "페이지 데이타 완료.", ProcessTypeFlag.End, null);

			// Calendar and data-manage views always hide the busy label.
			if (ViewerMode == DataListViewerMode.Calendar || isDataManageMode)
			{
				lblBack.Visible = false;
			}
			else
			{
				// Otherwise the label stays up as "No Data.." when the page count is not positive
				// and is not -999. It is brought to the top of its parent and docked to fill.
				if (cmdDataCount == -999 || cmdDataCount > 0)
				{
					lblBack.Visible = false;
				}
				else
				{
					if (lblBack.Dock != DockStyle.Fill)
					{
						if (lblBack.Parent != null)
							lblBack.Parent.Controls.SetChildIndex(lblBack, 0);
						lblBack.Dock = DockStyle.Fill;
					}
					lblBack.Text = "No Data..";
					lblBack.Visible = true;
				}
			}

		}



	}
}
