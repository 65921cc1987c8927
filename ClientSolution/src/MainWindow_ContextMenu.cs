/*
 * Builds one right-click context menu for a drawing panel and installs a mouse-down handler on
 * that panel that refreshes and shows the menu. ContextMenuInit creates every item up front. Most
 * items come from MakeScreenMenuItemEx with the shared MenuLinkFunction handler; the rest get
 * their own click lambdas or handlers, which receive their context through Tag. Whether the
 * rotate, guide-line and overlap submenus are added at all is decided once, from project reference
 * entries and the screen type. After that, the EventMouseDown lambda captures the item locals, and
 * on each right click it re-evaluates enabled state, check marks and visibility from the current
 * selection before opening the menu; a left click closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Reflection;
using LibrarySolution;
using System.Drawing;
using System.Windows.Threading;
using Csv;
using SharpLua;
using Xceed.Wpf.Toolkit;
using GraphicDrawingPannelLibrary;

using System.Text.RegularExpressions;
using sydetro;
using sydetro.Wpf.Extension;

using MahApps.Metro.Controls;

using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.NavBar;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.CodeCompletion;
using System.Xml.Schema;


namespace ClientSolution
{
	public partial class MainWindow
	{
		/// <summary>
		/// Each call creates a fresh ContextMenu and assigns the panel's EventMouseDown delegate,
		/// so calling it twice on one panel leaves only the last menu wired. Pdata and screen are
		/// captured by the click lambdas and the mouse handler, so they stay bound to the values
		/// given here for the lifetime of this menu.
		/// </summary>
		void ContextMenuInit(GraphicDrawingPannelLibrary.MainDraw DrawPannel, ProjectData Pdata, ScreenData screen,int DrawKey)
		{
			System.Windows.Controls.ContextMenu MainMenu = new System.Windows.Controls.ContextMenu();
			// The menu opens at the mouse pointer, shifted 10 units right and 10 down from it.
			MainMenu.Placement = PlacementMode.MousePoint;
			MainMenu.HorizontalOffset = 10;
			MainMenu.VerticalOffset = 10;

			
			// InputGestureText only shows the shortcut text beside the item in WPF; it does not
			// bind the key, so the shortcut itself must be handled elsewhere.
			MenuItemEx EditMenu_Delete = MakeScreenMenuItemEx(DrawPannel, RB7_3, MenuLinkFunction);
			EditMenu_Delete.InputGestureText = "Del";
			

			MenuItemEx EditMenu_Cut = MakeScreenMenuItemEx(DrawPannel, RB7_5, MenuLinkFunction);
			EditMenu_Cut.InputGestureText = "Ctrl+X";
			

			MenuItemEx EditMenu_Copy = MakeScreenMenuItemEx(DrawPannel, RB8_1, MenuLinkFunction);
			EditMenu_Copy.InputGestureText = "Ctrl+C"; ;

			MenuItemEx EditorCopyMulti = MakeScreenMenuItemEx(DrawPannel, RB8_2, MenuLinkFunction);
			MenuItemEx EditorCopyBooleanDatas = MakeScreenMenuItemEx(DrawPannel, RB8_6, MenuLinkFunction);


			MenuItemEx EditMenu_Paste = MakeScreenMenuItemEx(DrawPannel, RB8_5, MenuLinkFunction);
			EditMenu_Paste.InputGestureText = "Ctrl+V";

			

			MenuItemEx EditMenu_AllSelect = MakeScreenMenuItemEx(DrawPannel, RB5_2, MenuLinkFunction);
			EditMenu_AllSelect.InputGestureText = "Ctrl+A";



			// The order of these Add calls is the on-screen order, so Delete, though built first,
			// appears after Paste.
			MainMenu.Items.Add(EditMenu_Cut);
			MainMenu.Items.Add(EditMenu_Copy);
			MainMenu.Items.Add(EditorCopyMulti);
			MainMenu.Items.Add(EditorCopyBooleanDatas);
			MainMenu.Items.Add(EditMenu_Paste);
			MainMenu.Items.Add(EditMenu_Delete);
			MainMenu.Items.Add(EditMenu_AllSelect);
			MainMenu.Items.Add(new System.Windows.Controls.Separator());


			// The Order submenu is a plain MenuItem; the mouse handler disables it whenever
			// nothing is selected.
			MenuItem EditMenu_Order = new MenuItem();
			EditMenu_Order.Header = sydetro.iasm.Module.GetAppResource("__SYS_0574", "순서", "", "", "");
			EditMenu_Order.Items.Add(MakeScreenMenuItemEx(DrawPannel, RB12_1, MenuLinkFunction));
			EditMenu_Order.Items.Add(MakeScreenMenuItemEx(DrawPannel, RB12_2, MenuLinkFunction));
			EditMenu_Order.Items.Add(MakeScreenMenuItemEx(DrawPannel, RB12_3, MenuLinkFunction));
			EditMenu_Order.Items.Add(MakeScreenMenuItemEx(DrawPannel, RB12_4, MenuLinkFunction));
			MainMenu.Items.Add(EditMenu_Order);


			MenuItem EditMenu_Rotate = new MenuItem();
			EditMenu_Rotate.Header = sydetro.iasm.Module.GetAppResource("__SYS_0797", "회전/반전", "", "", "");

			MenuItemEx RotateMenu_MovementLeft = MakeScreenMenuItemEx(DrawPannel, RB10_1, MenuLinkFunction);
			MenuItemEx RotateMenu_MovementRight = MakeScreenMenuItemEx(DrawPannel, RB10_2, MenuLinkFunction);
			MenuItemEx RotateMenu_MovementX = MakeScreenMenuItemEx(DrawPannel, RB10_3, MenuLinkFunction);
			MenuItemEx RotateMenu_MovementY = MakeScreenMenuItemEx(DrawPannel, RB10_4, MenuLinkFunction);

			EditMenu_Rotate.Items.Add(RotateMenu_MovementLeft);
			EditMenu_Rotate.Items.Add(RotateMenu_MovementRight);
			EditMenu_Rotate.Items.Add(RotateMenu_MovementX);
			EditMenu_Rotate.Items.Add(RotateMenu_MovementY);

			// The rotate submenu is dropped only when all four reference lookups return an entry
			// and all four are invisible. A single null lookup keeps it: for example, three
			// invisible entries and one missing entry still add the submenu.
			bool usedFalg = true;
			ReferenceStruct refStruct_1 = ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTLEFT);
			ReferenceStruct refStruct_2 = ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTRIGHT);
			ReferenceStruct refStruct_3 = ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTX);
			ReferenceStruct refStruct_4 = ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSYMMETRYMOVEMENTY);


			if (refStruct_1 != null && refStruct_2 != null && refStruct_3 != null && refStruct_4 != null)
			{
				if (!refStruct_1.IsVisble && !refStruct_2.IsVisble && !refStruct_3.IsVisble && !refStruct_4.IsVisble)
				{
					usedFalg = false;
				}
			}
			

			// This is decided once, when the menu is built; reference settings that change
			// afterwards take effect only when ContextMenuInit runs again.
			if (usedFalg)
			MainMenu.Items.Add(EditMenu_Rotate);


			// The shape-copy submenu is added unconditionally, but the handler enables it only for
			// one selected, ungrouped item whose object passes the isCheckedPasteShape test.
			MenuItem EditMenu_ShapeCopy = new MenuItem();
			EditMenu_ShapeCopy.Header = sydetro.iasm.Module.GetAppResource("__SYS_0798", "모양", "", "", "");
			EditMenu_ShapeCopy.Items.Add(MakeScreenMenuItemEx(DrawPannel, RB8_3, MenuLinkFunction));
			EditMenu_ShapeCopy.Items.Add(MakeScreenMenuItemEx(DrawPannel, RB8_4, MenuLinkFunction));
			MainMenu.Items.Add(EditMenu_ShapeCopy);


			//Default설정, 비고정설정
			MenuItemEx EditMenu_DefaultKey = MakeScreenMenuItemEx(DrawPannel, RB13_2, MenuLinkFunction);
			MenuItemEx EditMenu_DefaultUnKey = MakeScreenMenuItemEx(DrawPannel, RB13_3, MenuLinkFunction);

			MainMenu.Items.Add(EditMenu_DefaultKey);
			MainMenu.Items.Add(EditMenu_DefaultUnKey);

			MainMenu.Items.Add(new System.Windows.Controls.Separator());

			MenuItem EditObjectSelect= new MenuItem();
			EditObjectSelect.Header = sydetro.iasm.Module.GetAppResource("__SYS_0799", "개체선택", "", "", "");
			// MakeScreenCheckMenuItemEx builds the two checkable selection-mode items. Their
			// IsChecked values are seeded here from the panel flags and copied again from the
			// panel on every right click.
			MenuItemEx EditMenu_Selected_Shape = MakeScreenCheckMenuItemEx(DrawPannel, RB6_1, MenuLinkFunction);
			EditMenu_Selected_Shape.IsCheckable = true;
			EditMenu_Selected_Shape.IsChecked = DrawPannel.isSelectedShape;

			MenuItemEx EditMenu_Selected_Object = MakeScreenCheckMenuItemEx(DrawPannel, RB6_2, MenuLinkFunction);
			EditMenu_Selected_Object.IsCheckable = true;
			EditMenu_Selected_Object.IsChecked = DrawPannel.isSelectedObejct;

			EditObjectSelect.Items.Add(EditMenu_Selected_Shape);
			EditObjectSelect.Items.Add(EditMenu_Selected_Object);
			MainMenu.Items.Add(EditObjectSelect);

			MainMenu.Items.Add(new System.Windows.Controls.Separator());

			
			MenuItemEx EditMenu_Group_Group = MakeScreenMenuItemEx(DrawPannel, RB9_1, MenuLinkFunction);
			
			MenuItemEx EditMenu_Group_UnGroup = MakeScreenMenuItemEx(DrawPannel, RB9_2, MenuLinkFunction);

			MainMenu.Items.Add(EditMenu_Group_Group);
			MainMenu.Items.Add(EditMenu_Group_UnGroup);

			MainMenu.Items.Add(new System.Windows.Controls.Separator());

			// The separators above and below the ruler item are kept as locals so the handler can
			// collapse them together with the item.
			System.Windows.Controls.Separator EditMenu_RullerNumberAutoCreateTopSp = new System.Windows.Controls.Separator();
			MainMenu.Items.Add(EditMenu_RullerNumberAutoCreateTopSp);
			MenuItem EditMenu_RullerNumberAutoCreate = new MenuItem();
			EditMenu_RullerNumberAutoCreate.Header = sydetro.iasm.Module.GetAppResource("__SYS_0800", "그래프 눈금 수치 자동 생성", "", "", "");
			// SelectedItem[0] is read without a count check. The handler shows this item only when
			// exactly one non-group item of a listed graphic type is selected.
			EditMenu_RullerNumberAutoCreate.Click += (ss, ee) =>
			{
				FrmRullerNumberAutoCreate f = new FrmRullerNumberAutoCreate();
				f.Load(Pdata);
				bool? ret = f.ShowDialog();
				// Work continues only when the dialog returns true; cancelling (false or null)
				// does nothing.
				if (ret == true)
				{
					int key = DrawPannel.SelectedItem[0].Key;
					// The shape is looked up again by key, and a null result skips generation
					// entirely.
					ShapeEx shape = DrawPannel.FindItem(key);
					if (shape != null)
					{
						ObjectList objectListEnum = ObjectFunc.GetObjectObjectList(shape.ObjectData);
						// The calculator gets the dialog, the project, the panel, the shape and
						// its object type, and returns the new shapes to insert.
						List<ShapeEx> items = RullerNumberAutoCreateFunc.CalculNumberAutoCreate(f, Pdata, DrawPannel, shape, objectListEnum);
						// An empty result pastes nothing. Otherwise each generated shape's
						// ObjectData goes into its own non-group clip item, and the whole set is
						// pasted with Edit_Paste using the source key and CopyPointType.Shape.
						if (items.Count != 0)
						{
							ClipShapeExItems clipItems = new ClipShapeExItems();
							foreach (ShapeEx data in items)
							{
								ClipShapeExItem clipItem = new ClipShapeExItem();
								clipItem.isGroup = false;
								clipItem.items.Add(data.ObjectData);
								clipItems.items.Add(clipItem);
							}
							Edit_Paste(Pdata, DrawPannel, screen, key, clipItems, true, CopyPointType.Shape);
						}
					}
				}
			};
			MainMenu.Items.Add(EditMenu_RullerNumberAutoCreate);
			System.Windows.Controls.Separator EditMenu_RullerNumberAutoCreateBottomSp = new System.Windows.Controls.Separator();
			MainMenu.Items.Add(EditMenu_RullerNumberAutoCreateBottomSp);

			MenuItem menu_EditPoint = new MenuItem();
			// The Tag carries the panel so the shared click handler can tell which panel to act
			// on. The handler shows this item only for one selected polygon, curve or closed
			// curve.
			menu_EditPoint.Click += menu_EditPoint_Click;
			menu_EditPoint.Header = sydetro.iasm.Module.GetAppResource("__SYS_0801", "점편집", "", "", "");
			menu_EditPoint.Tag = DrawPannel;
			menu_EditPoint.IsEnabled = true;
			MainMenu.Items.Add(menu_EditPoint);


			// The guide-line submenu holds a register submenu for vertical or horizontal lines,
			// plus fix-cancel, fix and delete items. Fix and fix-cancel start collapsed and are
			// revealed by the handler only when the mouse is over a support line.
			MenuItem menuGuideLine = new MenuItem();
			menuGuideLine.Header = sydetro.iasm.Module.GetAppResource("__SYS_0802", "보조선", "", "", "");


			MenuItem SupportLine = new MenuItem();
			SupportLine.Header = sydetro.iasm.Module.GetAppResource("__SYS_0803", "보조선 등록", "", "", "");
			menuGuideLine.Items.Add(SupportLine);

			MenuItem SupportLineAddVertical = new MenuItem();
			SupportLineAddVertical.Header = sydetro.iasm.Module.GetAppResource("__SYS_0804", "세로 보조선 추가", "", "", "");
			SupportLineAddVertical.Click += SupportLineAddVertical_Click;
			SupportLine.Items.Add(SupportLineAddVertical);

			MenuItem SupportLineAddHorizontal = new MenuItem();
			SupportLineAddHorizontal.Header = sydetro.iasm.Module.GetAppResource("__SYS_0805", "가로 보조선 추가", "", "", "");
			SupportLineAddHorizontal.Click += SupportLineAddHorizontal_Click;
			SupportLine.Items.Add(SupportLineAddHorizontal);

			MenuItem SupportLineFixCancel = new MenuItem();
			SupportLineFixCancel.Header = sydetro.iasm.Module.GetAppResource("__SYS_0806", "보조선 고정 취소", "", "", "");
			SupportLineFixCancel.Click += SupportLineFixCancel_Click;
			SupportLineFixCancel.Visibility = Visibility.Collapsed;
			menuGuideLine.Items.Add(SupportLineFixCancel);

			MenuItem SupportLineFix = new MenuItem();
			SupportLineFix.Header = sydetro.iasm.Module.GetAppResource("__SYS_0807", "보조선 고정", "", "", "");
			SupportLineFix.Click += SupportLineFix_Click;
			SupportLineFix.Visibility = Visibility.Collapsed;
			menuGuideLine.Items.Add(SupportLineFix);


			MenuItem SupportLineDelete = new MenuItem();
			SupportLineDelete.Header = sydetro.iasm.Module.GetAppResource("__SYS_0808", "보조선 삭제", "", "", "");
			SupportLineDelete.Click += SupportLineDelete_Click;
			SupportLineDelete.Visibility = Visibility.Visible;
			menuGuideLine.Items.Add(SupportLineDelete);


			// This lookup runs once. A null entry counts as visible and adds the menu; only an
			// existing, invisible entry leaves it out. Even when added, the handler collapses it
			// when support lines are hidden or the click falls outside the panel.
			ReferenceStruct Mgl = ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.MENUSETTING_PROJECT_VIEW_VIEWGUIDELINEON);
			if (Mgl != null)
			{
				if (Mgl.IsVisble)
					MainMenu.Items.Add(menuGuideLine);
			}
			else
			{
				MainMenu.Items.Add(menuGuideLine);
			}

			#region 찾기/바꾸기
			MenuItem menuFindReplace = new MenuItem();
			menuFindReplace.Header = sydetro.iasm.Module.GetAppResource("__SYS_0809", "찾기/바꾸기", "", "", "");
			// The find/replace dialog is shown modally for this project and screen, and its result
			// is ignored.
			menuFindReplace.Click += (ss, ee) =>
			{
				FrmFindReplace f = new FrmFindReplace();
				f.Load(Pdata, screen);
				f.ShowDialog();
			};
			MainMenu.Items.Add(menuFindReplace);
			#endregion

			#region 라이브러리에 등록
			MenuItemEx EditMenu_Library = new MenuItemEx();
			EditMenu_Library.Header = sydetro.iasm.Module.GetAppResource("__SYS_0810", "라이브러리에 등록", "", "", "");
			MenuItemEx EditMenu_Objectlib = new MenuItemEx();
			EditMenu_Objectlib.Header = sydetro.iasm.Module.GetAppResource("__SYS_0811", "오브젝트 라이브러리", "", "", "");
			// This item guards against an empty selection and adds only the first selected item as
			// a Shape library entry. When the add succeeds, it refreshes the object library panel
			// with the returned refKey.
			EditMenu_Objectlib.Click += (ss, ee) =>
			{
				if (DrawPannel.SelectedItem != null && DrawPannel.SelectedItem.Count > 0)
				{
					string refKey = "";
					if (ObjectLibraryAdd(Pdata, DrawPannel.SelectedItem[0], ref refKey, LibraryTypes.Shape))
					{
						UserLibrary ul = PanelObjectLibrary.Content as UserLibrary;
						ul.UserLibRefresh(refKey);
					}
				}
			};

			MenuItemEx EditMenu_Keylib = new MenuItemEx();
			EditMenu_Keylib.Header = sydetro.iasm.Module.GetAppResource("__SYS_0812", "키 라이브러리", "", "", "");
			// Unlike the object library item, this reads SelectedItem[0] without a count check.
			// Any exception in the block, including one from an empty selection, ends in a silent
			// return.
			EditMenu_Keylib.Click += (ss, ee) =>
			{
				try
				{
					ShapeEx shape = DrawPannel.SelectedItem[0];
					if (shape != null)
					{
						// The item is added as a KeyGroup entry only after CheckKeyLibraryAdd
						// accepts the shape. The key library panel is then refreshed with the
						// returned refKey.
						if (CheckKeyLibraryAdd(shape, true))
						{
							string refKey = "";
							if (ObjectLibraryAdd(Pdata, DrawPannel.SelectedItem[0], ref refKey, LibraryTypes.KeyGroup))
							{
								UserLibrary ul = PanelKeyLibrary.Content as UserLibrary;
								ul.UserLibRefresh(refKey);
							}
						}
					}
				}
				catch (Exception)
				{ return; }
			};

			EditMenu_Library.Items.Add(EditMenu_Objectlib);
			EditMenu_Library.Items.Add(EditMenu_Keylib);
			MainMenu.Items.Add(EditMenu_Library);
			#endregion

			#region 오버랩설정

			MenuItem menu_Overlab = new MenuItem();
			menu_Overlab.Header = sydetro.iasm.Module.GetAppResource("__SYS_0813", "오버랩 설정", "", "", "");

			// All three overlap items are created for every screen, but only the ones matching the
			// screen type get headers, handlers and Tags and are placed in the submenu.
			MenuItem menuScreen_BaseOverlab = new MenuItem();
			MenuItem menuScreen_OverlabMasterEnable = new MenuItem();
			MenuItem menuScreen_OverlabMasterDisEnable = new MenuItem();

			if (screen.Type == ScreenType.Base)
			{
				menuScreen_BaseOverlab.Header = sydetro.iasm.Module.GetAppResource("__SYS_0814", "오버랩 관리", "", "", ""); //기준오버랩 설정
				menuScreen_BaseOverlab.Visibility = Visibility.Visible;
				menuScreen_BaseOverlab.Click += menuScreen_BaseOverlab_Click;
				// The Tag holds an object array of the project and the screen, which the shared
				// click handler reads back.
				menuScreen_BaseOverlab.Tag = new object[] { Pdata, screen };
				menu_Overlab.Items.Add(menuScreen_BaseOverlab);
			}
			else if (screen.Type == ScreenType.Overlab)
			{
				// Overlab screens get an enable and disable pair. The handler enables exactly one
				// of the pair, based on screen.isMasterOverlabScreen.
				menuScreen_OverlabMasterEnable.Header = sydetro.iasm.Module.GetAppResource("__SYS_0815", "마스터오버랩 설정", "", "", "");
				menuScreen_OverlabMasterEnable.Visibility = Visibility.Visible;
				menuScreen_OverlabMasterEnable.Click += menuScreen_OverlabMasterEnable_Click;
				menuScreen_OverlabMasterEnable.Tag = new object[] { Pdata, screen };

				menuScreen_OverlabMasterDisEnable.Header = sydetro.iasm.Module.GetAppResource("__SYS_0816", "마스터오버랩 해제", "", "", "");
				menuScreen_OverlabMasterDisEnable.Visibility = Visibility.Visible;
				menuScreen_OverlabMasterDisEnable.Click += menuScreen_OverlabMasterDisEnable_Click;
				menuScreen_OverlabMasterDisEnable.Tag = new object[] { Pdata, screen };

				menu_Overlab.Items.Add(menuScreen_OverlabMasterEnable);
				menu_Overlab.Items.Add(menuScreen_OverlabMasterDisEnable);
			}

			// Screens that are neither Base nor Overlab get no overlap submenu at all.
			if (screen.Type == ScreenType.Base || screen.Type == ScreenType.Overlab)
				MainMenu.Items.Add(menu_Overlab);

			#endregion

			MenuItem menu_ScreenSetting = new MenuItem();
			menu_ScreenSetting.Click += menu_ScreenSetting_Click;
			menu_ScreenSetting.Header = sydetro.iasm.Module.GetAppResource("__SYS_0357", "화면설정", "", "", "");
			// The screen-settings item carries the same project and screen pair in its Tag as the
			// overlap items.
			menu_ScreenSetting.Tag = new object[] { Pdata, screen };
			MainMenu.Items.Add(menu_ScreenSetting);

			MenuItemEx menu_editsetting = MakeScreenMenuItemEx(DrawPannel, RB13_4, MenuLinkFunction);
			MainMenu.Items.Add(menu_editsetting);


			// Assigning the delegate replaces any previous one on this panel. The whole body sits
			// in a try/catch that discards every exception.
			DrawPannel.EventMouseDown = (e_arg) =>
			{
				try
				{
					if (e_arg.ChangedButton == System.Windows.Input.MouseButton.Right)
					{
						// Drag mode is read and written on LastDrawPanel, not on the captured
						// DrawPannel. While LastDrawPanel is null, a right click does nothing.
						if (LastDrawPanel == null) return;
						// 화면이동 모드일때는 우클릭이다. 화면이동 끝나면 원래대로
						if ((Keyboard.IsKeyDown(Key.RightCtrl)) | (Keyboard.IsKeyDown(Key.LeftCtrl)))
						{
							// Holding either Ctrl key during a right click switches to Moving
							// mode, and the check below then keeps the menu closed.
							LastDrawPanel.MouseDragMode = MainDraw.MouseDragModes.Moving;
						}
						else
						{
							// Without Ctrl, the drag mode is reset to None unless the checked
							// state for RB15_10 is true. In that case a Moving mode left on from
							// earlier keeps the menu closed below.
							bool ressave = GetMenuChecked(RB15_10).Value;
							if (!ressave)
								LastDrawPanel.MouseDragMode = MainDraw.MouseDragModes.None;
						}

						// In Moving mode the handler returns before any item is refreshed.
						if (LastDrawPanel.MouseDragMode == MainDraw.MouseDragModes.Moving)
						{
							MainMenu.IsOpen = false;
							return;
						}

						// The menu is opened first, and the enable, check and visibility updates
						// after this line then run on the open menu.
						MainMenu.IsOpen = true;
						ExcuteGroupEnableCheck(DrawPannel, DrawPannel.SelectedItem);
						EditMenu_Selected_Object.IsChecked = DrawPannel.isSelectedObejct;
						EditMenu_Selected_Shape.IsChecked = DrawPannel.isSelectedShape;

						//수정, 붙여넣기 메뉴 활성화 체크
						ExcuteEdit(Pdata, screen,DrawPannel);

						// Order is enabled only when at least one item is selected.
						if (DrawPannel.SelectedItem.Count == 0)
							EditMenu_Order.IsEnabled = false;
						else
							EditMenu_Order.IsEnabled = true;

						// Select-all follows whether the panel has any items. It is set in three
						// places: this menu item, the RB5_2 entry through SetMenuEnable, and the
						// panel through ContextEnable.
						if (DrawPannel.ItemCount() == 0)
						{
							EditMenu_AllSelect.IsEnabled = false;
							SetMenuEnable(RB5_2, false , MenuEnableExtension);
							DrawPannel.ContextEnable(RB5_2, false);
						}
						else
						{
							EditMenu_AllSelect.IsEnabled = true;
							SetMenuEnable(RB5_2, true, MenuEnableExtension);
							DrawPannel.ContextEnable(RB5_2, true);
						}

						// Multi-copy needs at least one selected item.
						if (DrawPannel.SelectedItem.Count == 0)
							EditorCopyMulti.IsEnabled = false;
						else
							EditorCopyMulti.IsEnabled = true;
               
						//회전/반전
						if (DrawPannel.SelectedItem.Count == 0)
						{
							EditMenu_Rotate.IsEnabled = false;
						}
						else if (DrawPannel.SelectedItem.Count == 1)
						{
							// With one selected item, rotate is enabled only if the item is not of
							// the Shape large type, its IsRoate flag is set, and IsGroupObject is
							// false for the selection.
							if (DrawPannel.SelectedItem[0].DrawLargeType != InsertLargeTypes.Shape &&
								DrawPannel.SelectedItem[0].IsRoate && !IsGroupObject(DrawPannel,DrawPannel.SelectedItem))
								EditMenu_Rotate.IsEnabled = true;
							else
								EditMenu_Rotate.IsEnabled = false;

						}
						else
						{
							// With several selected items, rotate is enabled if at least one of
							// them is a Device. For example, three selected items with one Device
							// enable it; three with none disable it.
							if (DrawPannel.SelectedItem.Count(data => data.DrawLargeType == InsertLargeTypes.Device) != 0)
								EditMenu_Rotate.IsEnabled = true;
							else
								EditMenu_Rotate.IsEnabled = false;
						}

						//점 편집 Enable/Disable
						if (DrawPannel.SelectedItem.Count == 1)
						{
							ShapeEx data = DrawPannel.SelectedItem[0];

							// Point editing is offered only for a single polygon, curve or closed
							// curve; any other selection collapses the item.
							if (data.DrawType == InsertTypes.Polygon ||
								data.DrawType == InsertTypes.Curve ||
								data.DrawType == InsertTypes.CurveClose)
							{
								menu_EditPoint.Visibility = Visibility.Visible;

							}
							else
							{
								menu_EditPoint.Visibility = Visibility.Collapsed;
							}
						}
						else
						{
							menu_EditPoint.Visibility = Visibility.Collapsed;
						}

						#region 보조선

						if (DrawPannel.isShowSupportLine)
						{

							// The click point is taken relative to ReferenceDrawPannel but checked
							// against DrawPannel's Width and Height. A negative coordinate or one
							// beyond either size collapses the guide-line menu; for example, (-3,
							// 50) collapses it.
							System.Windows.Point pt = e_arg.GetPosition(DrawPannel.ReferenceDrawPannel);
							bool MouseOutCheck = true;
							if ((pt.X < 0) || (pt.Y < 0))
							{
								MouseOutCheck = false;
							}

							if ((pt.X > DrawPannel.Width) || (pt.Y > DrawPannel.Height))
							{
								MouseOutCheck = false;
							}

							if (MouseOutCheck)
							{
								menuGuideLine.Visibility = Visibility.Visible;
								// Both add items receive the panel and the click point in their
								// Tags, so a new guide line can be placed where the right click
								// happened.
								SupportLineAddVertical.Tag = new object[] { DrawPannel, pt };
								SupportLineAddHorizontal.Tag = new object[] { DrawPannel, pt };
								// When the mouse is over a support line, exactly one of fix and
								// fix-cancel is shown, according to SelectedSupportLine.isFix,
								// along with delete. Otherwise all three are collapsed and only
								// the register submenu remains.
								if (DrawPannel.isSupportLinesMouseover)
								{
									if (DrawPannel.SelectedSupportLine.isFix)
									{
										SupportLineFixCancel.Tag = new object[] { DrawPannel, pt };
										SupportLineFixCancel.Visibility = Visibility.Visible;
										SupportLineFix.Visibility = Visibility.Collapsed;
									}
									else
									{
										SupportLineFix.Tag = new object[] { DrawPannel, pt };
										SupportLineFix.Visibility = Visibility.Visible;
										SupportLineFixCancel.Visibility = Visibility.Collapsed;
									}

									SupportLineDelete.Visibility = Visibility.Visible;
									SupportLineDelete.Tag = new object[] { DrawPannel, pt };
								}
								else
								{

									SupportLineDelete.Visibility = Visibility.Collapsed;
									SupportLineFix.Visibility = Visibility.Collapsed;
									SupportLineFixCancel.Visibility = Visibility.Collapsed;
								}


							}
							else
							{
								menuGuideLine.Visibility = Visibility.Collapsed;
							}
						}
						else
						{
							menuGuideLine.Visibility = Visibility.Collapsed;
						}

						#endregion

						if (DrawPannel.SelectedItem.Count == 1)
						{
							// If ObjectData is null, shape copy keeps whatever enabled state it
							// had from the previous right click, unless the GroupKey check below
							// turns it off.
							if (DrawPannel.SelectedItem[0].ObjectData != null)
							{
								ObjectList obj = ObjectFunc.GetObjectObjectList(DrawPannel.SelectedItem[0].ObjectData);
								if (isCheckedPasteShape(obj))
									EditMenu_ShapeCopy.IsEnabled = false;
								else
									EditMenu_ShapeCopy.IsEnabled = true;


								// CheckShapeEnableDisable runs only for a single selected item
								// that has ObjectData.
								CheckShapeEnableDisable(DrawPannel, DrawPannel.SelectedItem, obj, Pdata);

							}

							// A nonzero GroupKey disables shape copy even when the object test
							// above allowed it.
							if (DrawPannel.SelectedItem[0].GroupKey != 0)
								EditMenu_ShapeCopy.IsEnabled = false;
						}
						else
						{
							EditMenu_ShapeCopy.IsEnabled = false;
						}


						// The helpers called here and below refresh the property and
						// default-setting items from the current selection.
						ExcuteProperty(DrawPannel,DrawPannel.SelectedItem);
						// Only Overlab screens have the master pair in the menu, so the pair is
						// updated only for them, with exactly one of the two enabled.
						if (screen.Type == ScreenType.Overlab)
						{
							if (screen.isMasterOverlabScreen)
							{
								menuScreen_OverlabMasterEnable.IsEnabled = false;
								menuScreen_OverlabMasterDisEnable.IsEnabled = true;
							}
							else
							{
								menuScreen_OverlabMasterEnable.IsEnabled = true;
								menuScreen_OverlabMasterDisEnable.IsEnabled = false;
							}
						}

						ExcuteDeafult(DrawPannel,DrawPannel.SelectedItem);

						// Both library items are enabled only when exactly one item is selected.
						if (DrawPannel.SelectedItem.Count == 1)
						{
							EditMenu_Objectlib.IsEnabled = true;
							EditMenu_Keylib.IsEnabled = true;
						}
						else
						{
							EditMenu_Objectlib.IsEnabled = false;
							EditMenu_Keylib.IsEnabled = false;
						}

						// The ruler item and its two separators are shown only for one non-group
						// item whose object type is one of the five listed graphic types; in every
						// other case all three are collapsed together.
						if (DrawPannel.SelectedItem.Count == 1)
						{
							if (DrawPannel.SelectedItem[0].ItemType != GroupTypes.Group)
							{
								ShapeEx shape = DrawPannel.SelectedItem[0];
								ObjectList tmpItemEnum = ObjectFunc.GetObjectObjectList(DrawPannel.SelectedItem[0].ObjectData);
								switch (tmpItemEnum)
								{
									case ObjectList.GraphicPanelRect:
									case ObjectList.GraphicPie:
									case ObjectList.GraphicPanelCircle:
									case ObjectList.GraphicRealTrend:
									case ObjectList.GraphicLoggingTrend:
										EditMenu_RullerNumberAutoCreate.Visibility = Visibility.Visible;
										EditMenu_RullerNumberAutoCreateTopSp.Visibility = Visibility.Visible;
										EditMenu_RullerNumberAutoCreateBottomSp.Visibility = Visibility.Visible;
										break;
									default:
										EditMenu_RullerNumberAutoCreate.Visibility = Visibility.Collapsed;
										EditMenu_RullerNumberAutoCreateTopSp.Visibility = Visibility.Collapsed;
										EditMenu_RullerNumberAutoCreateBottomSp.Visibility = Visibility.Collapsed;
										break;
								}
							}
							else
							{
								EditMenu_RullerNumberAutoCreate.Visibility = Visibility.Collapsed;
								EditMenu_RullerNumberAutoCreateTopSp.Visibility = Visibility.Collapsed;
								EditMenu_RullerNumberAutoCreateBottomSp.Visibility = Visibility.Collapsed;
							}
						}
						else
						{
							EditMenu_RullerNumberAutoCreate.Visibility = Visibility.Collapsed;
							EditMenu_RullerNumberAutoCreateTopSp.Visibility = Visibility.Collapsed;
							EditMenu_RullerNumberAutoCreateBottomSp.Visibility = Visibility.Collapsed;
						}

						// 화면의 Layer 설정에서 사용할 수 없는 조작에 대해서 메뉴를 비활성화한다.
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSELECTONLYSHAPE), EditMenu_Selected_Shape);
						// These run after every selection-based update above, and each pairs one
						// project reference entry with one item. Unlike the rotate and guide-line
						// lookups, these entries are fetched again on every right click.
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSELECTONLYOBJECT), EditMenu_Selected_Object);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORSELECTADLL), EditMenu_AllSelect);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORERASE), EditMenu_Delete);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORCUT), EditMenu_Cut);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORCOPY), EditMenu_Copy);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORCOPYMULTI), EditorCopyMulti);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORPASTE), EditMenu_Paste);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORGROUP), EditMenu_Group_Group);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_UNEDITORGROUP), EditMenu_Group_UnGroup);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORDEFAULTKEY), EditMenu_DefaultKey);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORDEFAULTUNKEY), EditMenu_DefaultUnKey);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_EDIT_EDITORPROPERTY), menu_editsetting);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYOBJECT), EditMenu_Objectlib);
						SetScreenContextMenu(ReferenceFileFunc.Get_RefInfo(Pdata  , ReferenceFileFunc.MENUSETTING_PROJECT_LIBRARY_LIBRARYKEYWINDOW), EditMenu_Keylib);


					}
					else if (e_arg.ChangedButton == System.Windows.Input.MouseButton.Left)
					{
						// A left click closes the menu if it is open.
						MainMenu.IsOpen = false;
					}
				}
				catch (Exception)
				{
				}
			};
		}
	}
}
