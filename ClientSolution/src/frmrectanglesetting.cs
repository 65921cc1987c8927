/*
 * A WPF dialog for editing a rectangle shape's line, fill, text, common effects and animation,
 * along with its position and size. DrawLoad must run before the window loads. It stores the
 * shape, its panel and the project, snapshots the drawing data with SaveTempData, and hooks
 * Loaded. On load the four tabs are built, and each tab's setting controls are created on first
 * selection and bound straight to DrawData's graphic layers, with every change refreshing a live
 * preview. Confirm limits the entered rectangle to the screen resolution and writes it back into
 * the shape's first two points, while cancel, or a close with DialogResult false, restores the
 * snapshot.
 */
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Shapes;

namespace ClientSolution
{
	public partial class FrmRectangleSetting : LibrarySolution.CustomWindows
	{
		/// <summary>
		/// Client main window taken from the global project definition; it owns the form through
		/// FormInit and serves the help button.
		/// </summary>
		private MainWindow Main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

		/// <summary>
		/// Shape being edited on the panel; Loaded reads its Points without a null check and
		/// confirm rewrites them, so callers must pass a shape to DrawLoad.
		/// </summary>
		private DrawRectangleEx DrawDataEx = null;

		/// <summary>
		/// Drawing panel that supplies the "project" and "screen" tags and is deselected on
		/// confirm.
		/// </summary>
		private MainDraw DrawPannel = null;

		/// <summary>
		/// Project data read from the panel's "project" tag; its target resolution and screen
		/// direction bound the rectangle.
		/// </summary>
		private LibrarySolution.ProjectData Pdata = null;

		/// <summary>
		/// Settings object that the tab controls edit in place; DrawLoad replaces it with the
		/// shape's own DrawData, so edits reach the shape directly until a restore undoes them.
		/// </summary>
		public LibrarySolution.DrawRectangle DrawData = new LibrarySolution.DrawRectangle();

		/// <summary>
		/// Tracks which tab panel is currently visible; it is passed by ref to IsShowUserControl on
		/// every tab switch.
		/// </summary>
		private System.Windows.FrameworkElement ShowUserControl = null;

		private ImageCanvas IMGPreview = new ImageCanvas();

		/// <summary>
		/// Total inset around the preview drawing, split evenly per side: a 200 x 100 canvas draws
		/// into the rect (5, 5, 190, 90).
		/// </summary>
		private double PreviewMargin = (double)10.0f;

		/// <summary>
		/// Reference table queried by key to configure every tab control and group; it stays null
		/// when DrawLoad gets none.
		/// </summary>
		private SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs = null;

		/// <summary>
		/// Screen width in shape coordinates, swapped with height for vertical screens; it is the
		/// upper bound for X and width on confirm.
		/// </summary>
		private int displayW = 0;

		/// <summary>
		/// Screen height counterpart of displayW, the upper bound for Y and height.
		/// </summary>
		private int displayH = 0;
 
		public FrmRectangleSetting()
		{
			InitializeComponent();

			// The tree's default and expander captions come from app resources, with the Korean
			// text as fallback.
			TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
			TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장");

			//  공통 창폼인 경우  
			FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0043", "사각형"), new System.Windows.Size(800.0f, 740.0f), Main);
		}

		/// <summary>
		/// Must be called before the window is shown, because the Loaded handler depends on every
		/// field set here.
		/// </summary>
		public void DrawLoad(MainDraw m_DrawPannel, DrawRectangleEx m_DrawData = null, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs = null)
		{
			DrawDataEx = m_DrawData;
			DrawPannel = m_DrawPannel;
			Pdata = (LibrarySolution.ProjectData)DrawPannel.GetTag("project");
			DrawDataRefs = m_DrawDataRefs;

			if (m_DrawData != null)
			{
				// The shape's own settings object is used, not a copy, so tab edits change the
				// live shape.
				DrawData = m_DrawData.DrawData;
			}

			// The snapshot must be taken before any control binds to DrawData, so that cancel can
			// return to the state on entry.
			DrawData.SaveTempData();        // 임시 저장 및 객체 Clone 하기.

			// Tab building waits until the window is loaded, when the tree control and the fields
			// set above are ready.
			Loaded += FrmLineSetting_Loaded;
		}

		/// <summary>
		/// Builds the tabs, fills the position fields, sets up the buttons and attaches the
		/// preview; BASE is selected first.
		/// </summary>
		private void FrmLineSetting_Loaded(object sender, System.Windows.RoutedEventArgs ex)
		{ 
			List<LibrarySolution.TabTreeItem> treelist = new List<LibrarySolution.TabTreeItem>();
			treelist.Add(new LibrarySolution.TabTreeItem(LibrarySolution.PROJECTDEFINE.ShapeTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
			treelist.Add(new LibrarySolution.TabTreeItem(LibrarySolution.PROJECTDEFINE.ShapeTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
			treelist.Add(new LibrarySolution.TabTreeItem(LibrarySolution.PROJECTDEFINE.ShapeTab_COMMOM, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
			treelist.Add(new LibrarySolution.TabTreeItem(LibrarySolution.PROJECTDEFINE.ShapeTab_ANIMATION, sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션"), "SET_TAB_Animation.png", false));
			TabTreeItems.TabItemSelectEvent = TabTreeItems_SelectEvent;
			TabTreeItems.Load(treelist, LibrarySolution.PROJECTDEFINE.ShapeTab_BASE);

			// Each tab, the default group and the expander group get their reference entry from
			// DrawDataRefs by a fixed key.
			TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.RECT_TAB_BASE), LibrarySolution.PROJECTDEFINE.ShapeTab_BASE);
			TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.RECT_TAB_CHAR), LibrarySolution.PROJECTDEFINE.ShapeTab_CHAR);
			TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.RECT_TAB_COMMON), LibrarySolution.PROJECTDEFINE.ShapeTab_COMMOM);
			TabTreeItems.SETControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.RECT_TAB_ANIMATION), LibrarySolution.PROJECTDEFINE.ShapeTab_ANIMATION);
			TabTreeItems.SETDefaultControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.RECT_GROUP_BASE));
			TabTreeItems.SETExpanderControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.RECT_GROUP_EXPANDER));

			// Reset before the orientation check so that a repeated load recomputes from scratch.
			displayW = 0;
			displayH = 0;

			//  화면 방향에 맞게 해상도폭을 가져온다.  
			if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Vertical)
			{
				// Vertical screens swap the axes: a 1920 x 1080 target gives displayW 1080 and
				// displayH 1920.
				displayW = Pdata.TargetMachine.ResolutionsHeight;
				displayH = Pdata.TargetMachine.ResolutionsWidth;
			}
			else
			{
				displayW = Pdata.TargetMachine.ResolutionsWidth;
				displayH = Pdata.TargetMachine.ResolutionsHeight;
			}

			// Only the first two points are shown. Width and height come from their
			// integer-converted difference, so points (10, 20) and (110, 70) give X 10, Y 20,
			// width 100 and height 50.
			if (DrawDataEx.Points.Count >= 2)
			{
				System.Windows.Point p1 = DrawDataEx.Points[0];
				System.Windows.Point p2 = DrawDataEx.Points[1];

				TabTreeItems.SetPointX(p1.X.ToString(), displayW);
				TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
				TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger()).ToString());
				TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger()).ToString());
			}

			// The numeric values 0, 1 and 2 are the indexes that Buttons_ButtonClickEvent branches
			// on.
			List<NameValue> buttonlist = new List<NameValue>();
			buttonlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인"), 0));
			buttonlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소"), 1));
			buttonlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말"), 2));
			Buttons.Load(buttonlist);
			Buttons.ButtonClickEvent = Buttons_ButtonClickEvent;


			// A separate rectangle instance that only renders; LowPaint passes it DrawData, so the
			// preview shows the edited settings, not this instance's own.
			DrawDataExPreview = new DrawRectangleEx();
			IMGPreview.Margin = new System.Windows.Thickness(3);
			IMGPreview.LowPaint += IMGPreview_LowPaint;
			IMGPreview.ClipToBounds = true;
			IMGPreview.SnapsToDevicePixels = true;
			TabTreeItems.Preview(LibrarySolution.WindowsTabTreeview.PreviewMode.Template, IMGPreview);
		}

		private DrawRectangleEx DrawDataExPreview = null;
		/// <summary>
		/// Redraws the preview on each paint inside the canvas minus PreviewMargin, using the
		/// current DrawData and project.
		/// </summary>
		private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
		{
			//  그림 그리기.   
			this.DrawDataExPreview.OnRenderDrawingPreview(this.IMGPreview, this.DrawData, this.Pdata, e.gr, new System.Windows.Rect(this.PreviewMargin / 2.0f, this.PreviewMargin / 2.0f, this.IMGPreview.ActualWidth - this.PreviewMargin, this.IMGPreview.ActualHeight - this.PreviewMargin), true);
		}

		/// <summary>
		/// Shows the host for the chosen tab and fills it only while its Child is null, so each
		/// tab's controls are built once and keep their state across tab switches.
		/// </summary>
		private void TabTreeItems_SelectEvent(int pos)
		{
			if (pos == LibrarySolution.PROJECTDEFINE.ShapeTab_BASE)
			{
				LibrarySolution.UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
				if (Menu1.Child == null)
				{
					System.Windows.Controls.StackPanel sp = new System.Windows.Controls.StackPanel();
					LibrarySolution.UIControlFunc.UserControlSET(sp);
					sp.Orientation = System.Windows.Controls.Orientation.Vertical;

					UserLineSetting ucLine = new UserLineSetting();
					ucLine.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1934", "선 모양");
					ucLine.IsUseLineShow = false;  //사각형일때 "라인잇는모양" 수정
					RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, ucLine
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_GROUPBOX
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_USELINE
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_COLOR
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_THICKNESS
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_DASH
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_LINESTYLE
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_BLINK_GROUPBOX
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_BLINK_USEED
													, LibrarySolution.ReferenceFileFunc.RECT_BASE_FREAME_BLINK_SPEED

													);
					// The line control edits the FigureLine list of DrawData directly, and each
					// property change repaints the preview.
					ucLine.SETLineList(DrawData.GraphicLayer.FigureLine, Pdata);
					ucLine.EventPropertyChanged += (item) =>
					{
						IMGPreview.Refresh();
					};
					sp.Children.Add(ucLine);

					UserFillPatternSetting ucFillPattern = new UserFillPatternSetting();
					// The 24-unit top margin separates the fill group from the line group in the
					// vertical stack.
					ucFillPattern.Margin = new System.Windows.Thickness(0, 24, 0, 0);
					RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, ucFillPattern, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_GROUPBOX
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_TYPE
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_SOLIDFILL
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_GRADIENT
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_PATTERN
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_PATTERNFORECOLOR
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_PATTERNBACKCOLOR
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_DEFAULTLIBRARY
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_IMAGEIMAGESTRECH
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_VECTORIMAGESTRECH
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_DEFAULTLIBESTRECH
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_IMAGE_PROJECTFIND
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_IMAGE_FIND
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_VECTOR_PROJECTFIND
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_VECTOR_FIND
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_GIF_PROJECTFIND
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_GIF_FIND
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_GIF_EDIT
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_DEFALUTLIB
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_PART_PROJECTFIND
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_PART_FIND
															, null, null, null
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_MASK_GROUPBOX
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_MASK_TYPE
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_MASK_PATTERN
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_BLINK_GROUPBOX
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_BLINK_USEED
															, LibrarySolution.ReferenceFileFunc.RECT_BASE_FILL_BLINK_SPEED);
					// Fill edits go straight into FigureFill; confirm later checks the first entry
					// of this list.
					ucFillPattern.LoadArray(Pdata, DrawData.GraphicLayer.FigureFill);
					ucFillPattern.EventPropertyChanged += (item) =>
					{
						IMGPreview.Refresh();
					};
					sp.Children.Add(ucFillPattern);

					Menu1.Child = sp;
				}
			}
			else if (pos == LibrarySolution.PROJECTDEFINE.ShapeTab_CHAR)
			{
				LibrarySolution.UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
				if (Menu2.Child == null)
				{
					UserCharSetting ucChar = new UserCharSetting();
					LibrarySolution.UIControlFunc.UserControlSET(ucChar);

					RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, ucChar,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_USEED,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_FONTTYPE,
						// Vector 대응
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_DATATYPE,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTNAME,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTSIZE,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTHSTRECH,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTFORECOLOR,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTBACKCOLOR,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_HORI,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_VERTI,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_BOLD,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTITALIC,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_STRIKETHOUGHT,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_UNDERLINE,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_VETOR_MARGIN,

						// Bitmap 대응
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_DATATYPE,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTNAME,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTSIZEX,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTSIZEY,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTFORECOLOR,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_HORI,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_VERTI,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_MARGIN,

						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BLINK_GROUPBOX,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BLINK_USEED,
						LibrarySolution.ReferenceFileFunc.RECT_CHAR_BASE_BLINK_SPEED
						);

					// Vector and Bitmap are the text types offered for the rectangle's Char layer.
					ucChar.SETCharList(Pdata, DrawData.GraphicLayer.Char,
						new List<LibrarySolution.CharDataType>()
						{
							LibrarySolution.CharDataType.Vector,
							LibrarySolution.CharDataType.Bitmap
						}, "");

					// Text changes repaint the preview like the other tabs.
					ucChar.EventPropertyChanged += (exx) =>
					{
						IMGPreview.Refresh();
					};
					ucChar.Margin = new System.Windows.Thickness(10);
					Menu2.Child = ucChar;
				}
			}
			else if (pos == LibrarySolution.PROJECTDEFINE.ShapeTab_COMMOM)
			{
				LibrarySolution.UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
				if (Menu3.Child == null)
				{
					UserCommEffectSet ucCommEffect = new UserCommEffectSet();
					LibrarySolution.UIControlFunc.UserControlSET(ucCommEffect);

					RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, ucCommEffect, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_USED
															, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_GROUPBOX
															, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_COLOR
															, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_DISTANCE
															, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_DIRECT
															, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_BLINK_GROUPBOX
															, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_BLINK_USEED
															, LibrarySolution.ReferenceFileFunc.RECT_COMMEFFECT_BLINK_SPEED);
					ucCommEffect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
					ucCommEffect.EventPropertyChanged += (exx) =>
					{
						IMGPreview.Refresh();
					};
					Menu3.Child = ucCommEffect;
				}
			}
			else if (pos == LibrarySolution.PROJECTDEFINE.ShapeTab_ANIMATION)
			{
				LibrarySolution.UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
				if (Menu4.Child == null)
				{
					UserAnimationLayerSetting ucAnimation = new UserAnimationLayerSetting();
					LibrarySolution.UIControlFunc.UserControlSET(ucAnimation);

					RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, ucAnimation,
						// 1. 이동 부분
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_MOVE_GROUP,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_MOVE_USEED,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_MOVE_SPEED,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_MOVE_REPEAT,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_MOVE_DEVICETYPES,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_MOVE_DIRECTTYPE,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_MOVE_MAXCOUNT,

						//2. 회전 부분 
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_ROTATE_GROUP,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_ROTATE_USEED,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_ROTATE_SPEED,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_ROTATE_REPEAT,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_ROTATE_DEVICETYPES,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_ROTATE_DIRECTTYPE,
						LibrarySolution.ReferenceFileFunc.RECT_ANIMATION_ROTATE_MAXCOUNT);

					// The screen comes from the panel's "screen" tag via "as", so it is null when
					// that tag holds something else; this tab hooks no preview refresh.
					ucAnimation.Load(Pdata, DrawPannel.GetTag("screen") as LibrarySolution.ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
					Menu4.Child = ucAnimation;
				}
			}
		}

		/// <summary>
		/// Index 0 confirms, 1 cancels, 2 opens help; any other index does nothing.
		/// </summary>
		private void Buttons_ButtonClickEvent(int btnindex)
		{
			if (btnindex == 0)
			{
				// A rectangle with no fill and no frame would be invisible; this only warns and
				// then continues to apply the values.
				if (DrawData.GraphicLayer.FigureFill[0].FillMode == LibrarySolution.FillMode.None && DrawData.GraphicLayer.FigureLine[0].LineUse == false)
				{
					MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1940", "채우기 없음 및 프레임 없음을 동시에 설정하면 보이지 않습니다.!!"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
				}

				// 스크린 크기 안에 있게 수정(01.23.2016)
				double wide = TabTreeItems.GetPointX();
				double height = TabTreeItems.GetPointY();
				double w = TabTreeItems.GetWidth();
				double h = TabTreeItems.GetHeight();

				// First each value is capped at the screen size, so a width of 2500 on a 1920-wide
				// screen becomes 1920.
				if (w > displayW)
					w = displayW;
				if (h > displayH)
					h = displayH;
				if (wide > displayW)
					wide = displayW;
				if (height > displayH)
					height = displayH;


				// Then X is pulled left until the rectangle fits: with displayW 1920, w 500 and X
				// 1600, X becomes 1420 so the right edge lands on 1920.
				if (wide > (displayW - w))
				{
					if ((double)(displayW - w) < 0.0f)
						wide = 0;
					else
						wide = (double)(displayW - w);
				}

				// Y is moved the same way against displayH and h.
				if (height > (displayH - h))
				{
					if ((displayH - h) < 0.0f)
						height = 0;
					else
						height = (double)(displayH - h); ;
				}


				// "wide" and "height" hold the X and Y of the top-left corner, not sizes; the
				// second point is that corner plus the width and height.
				System.Windows.Point p1 = new System.Windows.Point(wide, height);
				System.Windows.Point p2 = new System.Windows.Point(w + wide, h + height);

				// Removing and inserting at each index keeps any further points in place. The
				// shape must already have at least two points, or RemoveAt fails.
				DrawDataEx.Points.RemoveAt(0);
				DrawDataEx.Points.Insert(0, p1);
				DrawDataEx.Points.RemoveAt(1);
				DrawDataEx.Points.Insert(1, p2);

				// The rewritten point list is handed back to the shape together with its
				// group-membership flag, so the panel shape takes the new position and size.
				DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.None, true);

				// Selection on the panel is cleared before the dialog closes with a true result.
				DrawPannel.SelectAllNone(true);
				DialogResult = true;
				this.Close();
			}
			else if (btnindex == 1)
			{
				// The snapshot from DrawLoad is put back before the form closes with a false
				// result.
				DrawData.SaveTempRestore();         // 객체 원복 및 삭제
				DialogResult = false;
				this.Close();
			}
			else if (btnindex == 2)
			{
				// Opens the rectangle topic of the shape help.
				Main.LoadDirectHelp("3.Rect", MainWindow.HelpTypes.Shape);
			}
		}
		/// <summary>
		/// Runs on every close. Only a false DialogResult triggers the restore, so edits made
		/// before a confirm, which set true, are kept.
		/// </summary>
		private void CustomWindows_Closed(object sender, System.EventArgs e)
		{
			//ESC, X버튼 , Alt + F4 등등 할 경우도 닫았으므로 원복을 해야함.
			if (DialogResult == false)
			{
				DrawData.SaveTempRestore();         // 객체 원복 및 삭제
			}
		}
	}
}
