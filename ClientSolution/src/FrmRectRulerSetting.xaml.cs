/*
 * Runs the settings dialog for a rectangle ruler shape, editing the shape's settings object in
 * place while a canvas previews the result. DrawLoad must be called before the window loads: it
 * stores the panel, the shape and its reference table, and snapshots the settings so they can be
 * restored later. The Loaded handler then builds five tabs, fills the position and size fields
 * from the shape's first two points, and sets up the buttons and the preview canvas. Each tab's
 * editor is created the first time that tab is selected, and most editors repaint the preview
 * after each change. OK fits the entered rectangle inside the display and applies it to the shape.
 * Cancel restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro.Base;
using sydetro.Type;
using sydetro;
using sydetro.Wpf.Graph;
using static sydetro.iasm;

namespace ClientSolution
{
	/// <summary>
	/// FrmRectRulerSetting.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class FrmRectRulerSetting : CustomWindows
	{
		/// <summary>
		/// Panel that holds the shape. It supplies the "project" and "screen" tags, and its
		/// selection is cleared after OK.
		/// </summary>
		private MainDraw DrawPannel = null;
		/// <summary>
		/// Project taken from the panel's "project" tag. Its target machine resolution and screen
		/// direction set the display bounds, and it is passed to every tab editor.
		/// </summary>
		private ProjectData Pdata = null;

		/// <summary>
		/// Shape wrapper whose Points list holds the rectangle. Index 0 is read and written as the
		/// top-left corner and index 1 as the bottom-right corner.
		/// </summary>
		private DrawRectRulerEx DrawDataEx = null;
		/// <summary>
		/// Reference table. GetRefInfo and the RefControlSetting helpers use it to configure the
		/// tabs and each editor's sub-controls.
		/// </summary>
		private SortedList<string, ReferenceStruct> DrawDataRefs = null;

		/// <summary>
		/// Main window. It is the owner passed to FormInit and provides the help viewer for the
		/// help button.
		/// </summary>
		private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
		/// <summary>
		/// Settings object edited by every tab and drawn by the preview. DrawLoad replaces it with
		/// the shape's own DrawData when a shape is given, so edits change the shape directly.
		/// </summary>
		public DrawRectRuler DrawData = new DrawRectRuler();
		/// <summary>
		/// Passed by ref to IsShowUserControl on every tab switch so it can track which menu panel
		/// is currently shown.
		/// </summary>
		FrameworkElement ShowUserControl = null;

		///<summary>화면 사이즈</summary>
		private int displayW = 0;
		/// <summary>
		/// Display width and height in the current screen orientation. They are set in the Loaded
		/// handler and used as clamping bounds when OK is pressed.
		/// </summary>
		private int displayH = 0;

		///<summary>미리보기</summary>
		private DrawRectRulerEx DrawDataExPreview = null;
		/// <summary>
		/// Canvas that shows the preview. Its LowPaint event draws DrawData with the preview
		/// helper.
		/// </summary>
		private ImageCanvas IMGPreview = new ImageCanvas();
		/// <summary>
		/// Total preview margin. Half of it is applied on each side, so a 200x100 canvas gives the
		/// drawing rect (5,5,190,90).
		/// </summary>
		private double PreviewMargin = 10;

		public FrmRectRulerSetting()
		{
			// Builds the XAML content first, because the tab tree captions are set on controls
			// that InitializeComponent creates.
			InitializeComponent();
			TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
			TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
			// Sets the localized title, a fixed 800x740 size and the main window as owner.
			FormInit(Module.GetAppResource("__SYS_0053", "사각눈금"), new Size(800, 740), Main);
		}
		public void DrawLoad(MainDraw m_DrawPannel, DrawRectRulerEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
		{
			DrawDataEx = m_DrawData;
			DrawPannel = m_DrawPannel;
			Pdata = (ProjectData)DrawPannel.GetTag("project");
			DrawDataRefs = m_DrawDataRefs;
			// With a shape given, the dialog edits the shape's own settings instead of the fresh
			// default instance.
			if (m_DrawData != null) DrawData = m_DrawData.DrawData;

			// Snapshots the settings before any editor can change them. SaveTempRestore rolls back
			// to this snapshot on cancel.
			DrawData.SaveTempData();
			// Defers the UI setup until the window is loaded, so the reference data, project and
			// shape are already stored when the handler runs.
			this.Loaded += FrmLineSetting_Loaded;
		}

		/// <summary>
		/// Builds the tab list, applies the reference info to each tab and group, works out the
		/// display size, fills the geometry fields, and prepares the buttons and the preview
		/// canvas.
		/// </summary>
		private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
		{
			///<summary>사각눈금 TabIndex 설정</summary>
			List<TabTreeItem> tabitems = new List<TabTreeItem>();
			tabitems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
			tabitems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, Module.GetAppResource("__SYS_1048", "배경"), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
			tabitems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
			tabitems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
			tabitems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, Module.GetAppResource("__SYS_0686", "애니메이션"), "SET_TAB_Animation.png", false));
			//탭을 선택했을 때 이벤트 선언
			TabTreeItems.TabItemSelectEvent = TabItemSelect;
			//탭세팅(TabMenuWidth)
			TabTreeItems.Load(tabitems, PROJECTDEFINE.ShapeTab_BASE);
			// Each tab key gets its own reference entry, so the table can configure the tabs one
			// by one.
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.RECTRULER_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.RECTRULER_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.RECTRULER_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.RECTRULER_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.RECTRULER_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);
			//기존의 멤버/확장 기능처럼 사용한다.
			TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.RECTRULER_GROUP_BASE));
			TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.RECTRULER_GROUP_EXPANDER));
			//화면 사이즈 세팅
			displayW = 0;
			displayH = 0;
			// A vertical screen swaps the resolution. For example, 1920x1080 gives displayW 1080
			// and displayH 1920.
			if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
			{
				displayW = Pdata.TargetMachine.ResolutionsHeight;
				displayH = Pdata.TargetMachine.ResolutionsWidth;
			}
			else
			{
				displayW = Pdata.TargetMachine.ResolutionsWidth;
				displayH = Pdata.TargetMachine.ResolutionsHeight;
			}

			///<summary>X,Y,Width,Height를 백업한다.</summary>
			if (DrawDataEx.Points.Count >= 2)
			{
				Point p1 = DrawDataEx.Points[0];
				Point p2 = DrawDataEx.Points[1];
				// The X and Y fields also receive the display width or height. Width and height
				// are integer differences of the two corners: (100,50) and (400,250) give 300 and
				// 200.
				TabTreeItems.SetPointX(p1.X.ToString(), displayW);
				TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
				TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger()).ToString());
				TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger()).ToString());
			}

			///<summary>하단 버튼</summary>
			var btnlist = new List<NameValue>();
			btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
			btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
			btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
			// Button values 0, 1 and 2 are the indexes that ButtonClick dispatches on.
			Buttons.Load(btnlist);
			Buttons.ButtonClickEvent = ButtonClick;

			//미리보기 객체 설정
			DrawDataExPreview = new DrawRectRulerEx();

			///<summary>미리보기 관련</summary>
			IMGPreview.Margin = new Thickness(3);
			// Every Refresh call from the tab editors raises LowPaint, so the preview is redrawn
			// from the current DrawData.
			IMGPreview.LowPaint += IMGPreview_LowPaint;
			IMGPreview.ClipToBounds = true;
			IMGPreview.SnapsToDevicePixels = true;

			///<summary>TAB UI 생성 - 항상 View로 하기(Edit 모드 사용시 측정에 문제가 있음)</summary>
			TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.View, IMGPreview);
		}

		/// <summary>
		/// Draws the settings being edited, not the shape on the panel. Changes therefore appear
		/// before OK, inside the margin-reduced rect.
		/// </summary>
		private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
		{
			DrawDataExPreview.OnRenderDrawingPreview(//
				IMGPreview,//
				DrawData,//
				Pdata,//
				e.gr,//
				new Rect(PreviewMargin / 2.0, PreviewMargin / 2.0, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin),//
				true);//
		}

		/// <summary>
		/// When the dialog ends with a false result, the settings go back to the DrawLoad snapshot.
		/// This runs after the cancel button's own restore as well.
		/// </summary>
		private void CustomWindows_Closed(object sender, EventArgs e)
		{
			if (this.DialogResult == false)
			{
				DrawData.SaveTempRestore();
			}
		}

		#region ==============> Event Function

		/// <summary>TAB탭 선택 Event</summary>
		/// <param name="pos"></param>
		private void TabItemSelect(int pos)
		{
			/* UI 설정 */
			if (pos == PROJECTDEFINE.ShapeTab_BASE)
			{
				// Switches the visible panel to this tab. The null-Child check below builds the
				// editor once and reuses it on later visits, so edits made there are kept.
				UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
				if (Menu1.Child == null)
				{
					UserRullerSetting ctn = new UserRullerSetting();
					UIControlFunc.UserControlSET(ctn, double.NaN, double.NaN);
					//RullerSetting
					RefControlSetting.RullerSetting(DrawDataRefs, Pdata.TargetMachine, ctn, //
					   ReferenceFileFunc.RECTRULER_BASE_STARTPOSITION, ReferenceFileFunc.RECTRULER_BASE_RULLERDIRECT, //
					   ReferenceFileFunc.RECTRULER_BASE_COLOR, ReferenceFileFunc.RECTRULER_BASE_THICKNESS, ReferenceFileFunc.RECTRULER_BASE_RANGE, //
					   ReferenceFileFunc.RECTRULER_BASE_LENGTH, ReferenceFileFunc.RECTRULER_BASE_LARGECOUNT, ReferenceFileFunc.RECTRULER_BASE_SMALLCOUNT, //
					   ReferenceFileFunc.RECTRULER_BASE_USEMIDDLE);
					// Binds the editor to the ruler settings inside DrawData, after RullerSetting
					// has applied the reference configuration.
					ctn.Load(DrawData.RulerSetting, Pdata);
					// Repaints the preview after each ruler property change.
					ctn.EventPropertyChanged = (item) =>
					{
						IMGPreview.Refresh();
					};
					Menu1.Child = ctn;
				}
			}
			//배경
			else if (pos == PROJECTDEFINE.ShapeTab_BACK)
			{
				UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);

				if (Menu2.Child == null)
				{
					// The background tab stacks two editors vertically, the frame line and the
					// fill, and the fill is offset 24 px below the frame.
					StackPanel pane = new StackPanel();
					UIControlFunc.UserControlSET(pane, double.NaN, double.NaN);
					pane.Orientation = Orientation.Vertical;
					///<summary>프레임</summary>
					UserLineSetting ctnOuterFrame = new UserLineSetting();
					ctnOuterFrame.GroupBoxTitle = Module.GetAppResource("__SYS_1935", "프레임");
					ctnOuterFrame.IsUseLineShow = true;
					RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, ctnOuterFrame, //
						ReferenceFileFunc.RECTRULER_BACK_FREAME_GROUPBOX, ReferenceFileFunc.RECTRULER_BACK_FREAME_USELINE, //
						ReferenceFileFunc.RECTRULER_BACK_FREAME_COLOR, ReferenceFileFunc.RECTRULER_BACK_FREAME_THICKNESS, //
						ReferenceFileFunc.RECTRULER_BACK_FREAME_DASH, ReferenceFileFunc.RECTRULER_BACK_FREAME_LINESTYLE, //
						ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_USEED, //
						ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_SPEED);
					// Binds the frame editor to the outline collection in the graphic layer.
					ctnOuterFrame.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
					ctnOuterFrame.EventPropertyChanged = (item) =>
					{
						IMGPreview.Refresh();
					};
					pane.Children.Add(ctnOuterFrame);

					///<summary>배경 채우기</summary>
					UserFillPatternSetting pattern = new UserFillPatternSetting();
					pattern.Margin = new Thickness(0, 24, 0, 0);
					RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, pattern, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_GROUPBOX, ReferenceFileFunc.RECTRULER_BACK_FILL_TYPE, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.RECTRULER_BACK_FILL_GRADIENT, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERN, ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERNFORECOLOR, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.RECTRULER_BACK_FILL_DEFAULTLIBRARY, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTORIMAGESTRECH, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGE_PROJECTFIND, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTOR_PROJECTFIND, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_PROJECTFIND, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_FIND, ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_EDIT, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.RECTRULER_BACK_FILL_PART_PROJECTFIND, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_PART_FIND, null, null, null, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_TYPE, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_PATTERN, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_USEED, //
						ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_SPEED);
					// Binds the fill editor to the background collection. The three null arguments
					// above leave those reference slots unset.
					pattern.LoadArray(Pdata, DrawData.GraphicLayer.Background);
					pattern.EventPropertyChanged = (item) =>
					{
						IMGPreview.Refresh();
					};
					pane.Children.Add(pattern);
					Menu2.Child = pane;
				}
			}
			///<summary>문자</summary>
			else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
			{
				UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
				if (Menu3.Child == null)
				{
					UserCharSetting ctn = new UserCharSetting();
					UIControlFunc.UserControlSET(ctn, double.NaN, double.NaN);
					RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, ctn, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_USEED, ReferenceFileFunc.RECTRULER_CHAR_BASE_FONTTYPE, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTNAME, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTHSTRECH, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTBACKCOLOR, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_VERTI, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTITALIC, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_UNDERLINE, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_MARGIN, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTNAME, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTSIZEY, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTBACKCOLOR, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_VERTI, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_MARGIN, //
						ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_SPEED);
					// Only vector and bitmap character data types are offered for the ruler text.
					ctn.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Vector, CharDataType.Bitmap });
					ctn.EventPropertyChanged = (item) =>
					{
						IMGPreview.Refresh();
					};
					Menu3.Child = ctn;
				}
			}
			///<summary>공통효과</summary>
			else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
			{
				UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
				if (Menu4.Child == null)
				{
					UserCommEffectSet ctn = new UserCommEffectSet();
					UIControlFunc.UserControlSET(ctn, double.NaN, double.NaN);
					RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, ctn, //
						ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_GROUPBOX, //
						ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_DISTANCE, //
						ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_DIRECT, //
						ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_USEED, //
						ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_SPEED);
					// Binds the shadow and blink effects to the layer's figure effects, then adds
					// a 10 px margin around the editor.
					ctn.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
					ctn.EventPropertyChanged = (item) =>
					{
						IMGPreview.Refresh();
					};
					ctn.Margin = new Thickness(10);
					Menu4.Child = ctn;
				}
			}
			///<summary>애니메이션</summary>
			else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
			{
				UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);
				if (Menu5.Child == null)
				{
					UserAnimationLayerSetting ctn = new UserAnimationLayerSetting();
					UIControlFunc.UserControlSET(ctn, double.NaN, double.NaN);
					RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, ctn, //
						ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_GROUP, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_USEED, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_SPEED, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_MAXCOUNT, //
						ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_USEED, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_MAXCOUNT);
					// The animation editor gets the project, the screen from the panel tag, the
					// animation settings, the panel, the shape's render size and DrawData. No
					// preview-refresh handler is attached to it here.
					ctn.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
					Menu5.Child = ctn;
				}
			}
		}

		/// <summary>버튼 Click Event</summary>
		/// <param name="btnindex"></param>
		private void ButtonClick(int btnindex)
		{
			// OK: reads the fields and fits the rectangle inside the display. Size is clamped
			// first, then the start, then the start is pulled back so the far edge fits. With
			// displayW 800, x 700 and w 300, x becomes 500. With w 900, w becomes 800 and x
			// becomes 0.
			if (btnindex == 0)//확인
			{
				double getstartX = TabTreeItems.GetPointX();
				double getstartY = TabTreeItems.GetPointY();
				double getw = TabTreeItems.GetWidth();
				double geth = TabTreeItems.GetHeight();
				if (getw > displayW)
					getw = displayW;
				if (geth > displayH)
					geth = displayH;

				if (getstartX > displayW)
					getstartX = displayW;
				if (getstartY > displayH)
					getstartY = displayH;

				if (getstartX > displayW - getw)
				{
					if (displayW - getw < 0)
						getstartX = 0;
					else
						getstartX = displayW - getw;
				}
				if (getstartY > displayH - geth)
				{
					if (displayH - geth < 0)
						getstartY = 0;
					else
						getstartY = displayH - geth;
				}

				// Builds the start and end corners from the clamped values, so ep is the start
				// plus the size.
				Point sp = new Point(getstartX, getstartY);
				Point ep = new Point(getw + getstartX, geth + getstartY);

				//기존 정보를 삭제하고 입력한다.
				DrawDataEx.Points.RemoveAt(0);
				DrawDataEx.Points.Insert(0, sp);
				DrawDataEx.Points.RemoveAt(1);
				DrawDataEx.Points.Insert(1, ep);

				//실제 객체에 적용
				DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.SimpleVolumeGroup);

				// Clears the panel selection before closing with a true result, so the close
				// handler does not restore the snapshot.
				DrawPannel.SelectAllNone(true);
				this.DialogResult = true;
				this.Close();
			}
			else if (btnindex == 1)//취소
			{
				// Rolls back the edits explicitly. The close handler then sees a false result and
				// restores again from the same snapshot.
				DrawData.SaveTempRestore();
				this.DialogResult = false;
				this.Close();
			}
			else if (btnindex == 2)//도움말
			{
				// Opens the help page for this shape type from the main window.
				Main.LoadDirectHelp("10.RectRuller", MainWindow.HelpTypes.Shape);
			}
		}
		#endregion
	}
}
