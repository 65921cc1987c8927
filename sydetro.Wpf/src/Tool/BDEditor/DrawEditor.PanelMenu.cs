/*
 * Handles the editor's panel menus and shared editor types. A right mouse-up on the drawing panel
 * rebuilds a WinForms context menu from scratch, so each item's enabled state reflects the
 * selection, clipboard and item order at that moment. Clicks call into the panel (grouping,
 * ordering, printing) or into editor methods (cut, copy, paste, shape copy). Init_Menu refreshes
 * the ribbon commands from the same selection counts. The rest of the file declares event-argument
 * types, delegates and small helper types that other parts of the editor pass around.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Xml.XPath;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using Microsoft.Win32;
using System.Xml.Serialization;

using HelixToolkit.Wpf;
using sydetro.Wpf.Extension;
using sydetro.Type;

namespace sydetro.Wpf.Tool.BDEditor
{
	public partial class DrawEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Pairs a graphics layer with its editor record.
		/// </summary>
		public class ShapeCopyClass
		{
			public BD_GraphicsLayer ValueData;
			public EditorCommStruct ValueRealData;
		}

		#region "MouseEvent"
		void Init_PannelMouseEvent()
		{
			// Replaces any earlier handler. Only the right button builds the menu; other buttons
			// get the empty menu at the end of this handler.
			LastDrawPanel.EventOnPreviewMouseUp = new Action<MouseButtonEventArgs>((ex) =>
			{
				if (ex.ChangedButton == MouseButton.Right)
				{
					#region "Show Menu"
					// A new menu on every right-click means no item state is cached between
					// openings.
					this.ContextMenu = new System.Windows.Forms.ContextMenu();
					// Dropping the menu once it closes leaves no stale context menu on the
					// control.
					this.ContextMenu.Collapse += new EventHandler(delegate (object sender, EventArgs e)
					{ 
						this.ContextMenu = null;
					});

					System.Windows.Forms.MenuItem Menu_Simulation = new System.Windows.Forms.MenuItem();
					Menu_Simulation.Text = iasm.Module.GetAppResource("", "시물레이션", "", "", "");
					Menu_Simulation.Shortcut = Shortcut.F5;
					Menu_Simulation.Click += new EventHandler(delegate (object sender, EventArgs e)
					{
						SimForm(LastDrawPanel);
					});

					this.ContextMenu.MenuItems.Add(Menu_Simulation);
					this.ContextMenu.MenuItems.Add("-");

					//잘라내기 붙여넣기 복사 삭제 전체선택
					System.Windows.Forms.MenuItem miDelete = new System.Windows.Forms.MenuItem();
					System.Windows.Forms.MenuItem miCut = new System.Windows.Forms.MenuItem();
					System.Windows.Forms.MenuItem miCopy = new System.Windows.Forms.MenuItem();
					System.Windows.Forms.MenuItem miPaste = new System.Windows.Forms.MenuItem();
					System.Windows.Forms.MenuItem miSelectAll = new System.Windows.Forms.MenuItem();

					miDelete.Text = iasm.Module.GetAppResource("", "삭제", "", "", "");
					miDelete.ShowShortcut = true;
					miDelete.Shortcut = Shortcut.Del;
					miDelete.Click += new EventHandler(delegate (object sender, EventArgs e) { CoreDelete(); });
					// Delete, cut and copy need at least one selected item.
					if (LastDrawPanel.SelectedItem.Count == 0) miDelete.Enabled = false;
					else miDelete.Enabled = true;

					miCut.Text = iasm.Module.GetAppResource("", "잘라내기", "", "", "");
					miCut.ShowShortcut = true;
					miCut.Shortcut = Shortcut.CtrlX;
					miCut.Click += new EventHandler(delegate (object sender, EventArgs e)
					{
						Edit_Cut(LastDrawPanel, LastDrawPanel.ScData);
						// After a cut, the ribbon's paste command is enabled too, so both menus
						// offer paste.
						ChangeMenuEnable(Menu_Edit_Paste, true);
					});
					if (LastDrawPanel.SelectedItem.Count == 0) miCut.Enabled = false;
					else miCut.Enabled = true;

					// The item held in miCopy pastes: it runs Edit_Paste with the clipboard
					// content at the copy point, and is enabled only when ClipBoardisObjectData
					// reports object data.
					miCopy.Text = iasm.Module.GetAppResource("", "붙여넣기", "", "", "");
					miCopy.ShowShortcut = true;
					miCopy.Shortcut = Shortcut.CtrlV;
					miCopy.Click += new EventHandler(delegate (object sender, EventArgs e)
					{
						Edit_Paste(LastDrawPanel, LastDrawPanel.ScData, new Copyinfo(ClipBoardItemGet()), CopyPointType.CopyPoint);
					});
					if (ClipBoardisObjectData()) miCopy.Enabled = true;
					else miCopy.Enabled = false;

					// The item held in miPaste copies: it runs Edit_Copy on the current selection
					// and then enables the ribbon paste command.
					miPaste.Text = iasm.Module.GetAppResource("", "복사", "", "", "");
					miPaste.ShowShortcut = true;
					miPaste.Shortcut = Shortcut.CtrlC;
					miPaste.Click += new EventHandler(delegate (object sender, EventArgs e)
					{
						Edit_Copy(LastDrawPanel, LastDrawPanel.ScData, LastDrawPanel.SelectedItem);
						ChangeMenuEnable(Menu_Edit_Paste, true);
					});
					if (LastDrawPanel.SelectedItem.Count == 0) miPaste.Enabled = false;
					else miPaste.Enabled = true;

					miSelectAll.Text = iasm.Module.GetAppResource("", "전체선택", "", "", "");
					miSelectAll.ShowShortcut = true;
					miSelectAll.Shortcut = Shortcut.CtrlA;
					miSelectAll.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.SelectAll(); });
					// Select-all needs at least one item on the panel, whether or not anything is
					// selected.
					if (LastDrawPanel.ItemCount == 0) miSelectAll.Enabled = false;
					else miSelectAll.Enabled = true;


					// The order in which items are added here decides their order in the menu, not
					// the order in which they were built.
					this.ContextMenu.MenuItems.Add(miCut);
					this.ContextMenu.MenuItems.Add(miPaste);
					this.ContextMenu.MenuItems.Add(miCopy);
					this.ContextMenu.MenuItems.Add(miDelete);
					this.ContextMenu.MenuItems.Add(miSelectAll);
					this.ContextMenu.MenuItems.Add("-");


					//모양도장 복사 및 붙여넣기
					System.Windows.Forms.MenuItem miCopyShape = new System.Windows.Forms.MenuItem();
					miCopyShape.Text = iasm.Module.GetAppResource("", "모양 복사", "", "", "");
					// The click handler checks for exactly one selected item again, because the
					// selection can change while the menu is open.
					miCopyShape.Click += new EventHandler(delegate (object sender, EventArgs e) { if (LastDrawPanel.SelectedItem.Count == 1) CopyShape(LastDrawPanel); });

					// Copying a shape's style needs exactly one plain item; groups and multiple
					// selections disable it.
					if (LastDrawPanel.SelectedItem.Count == 1)
					{
						if (LastDrawPanel.SelectedItem[0].ItemType == GroupTypes.item) { miCopyShape.Enabled = true; }
						else { miCopyShape.Enabled = false; }
					}
					else { miCopyShape.Enabled = false; }

					System.Windows.Forms.MenuItem miPasteShape = new System.Windows.Forms.MenuItem();
					miPasteShape.Text = iasm.Module.GetAppResource("", "모양 붙여넣기", "", "", "");
					miPasteShape.Click += new EventHandler(delegate (object sender, EventArgs e)
					{
						if (LastDrawPanel.SelectedItem.Count == 1) PasteShape(LastDrawPanel.SelectedItem[0], LastDrawPanel);
					});

					if (LastDrawPanel.SelectedItem.Count == 1)
					{
						if (LastDrawPanel.SelectedItem[0].ItemType == GroupTypes.item)
						{
							// Pasting a shape's style also needs CheckPasteShape to accept the
							// selected record for the screen's project.
							if (CheckPasteShape(LastDrawPanel.ScData.TartgetProject, LastDrawPanel.SelectedItem[0].ObjectData)) miPasteShape.Enabled = true;
							else miPasteShape.Enabled = false;
						}
						else { miPasteShape.Enabled = false; }
					}
					else { miPasteShape.Enabled = false; }

					this.ContextMenu.MenuItems.Add(miCopyShape);
					this.ContextMenu.MenuItems.Add(miPasteShape);



					//그룹,레이어냐 UnGroup
					System.Windows.Forms.MenuItem miGroup = new System.Windows.Forms.MenuItem();
					miGroup.Text = iasm.Module.GetAppResource("", "그룹", "", "", "");


					System.Windows.Forms.MenuItem miCreateGroup = new System.Windows.Forms.MenuItem();
					miCreateGroup.Text = iasm.Module.GetAppResource("", "그룹화", "", "", "");
					miCreateGroup.ShowShortcut = true;
					miCreateGroup.Shortcut = Shortcut.CtrlG;
					// The new group's number comes from CreateScreenGroupNo for the current
					// screen.
					miCreateGroup.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.Gruop(CreateScreenGroupNo(LastDrawPanel.ScData)); });

					System.Windows.Forms.MenuItem miDeleteGroup = new System.Windows.Forms.MenuItem();
					miDeleteGroup.Text = iasm.Module.GetAppResource("", "그룹화 해제", "", "", "");
					miDeleteGroup.ShowShortcut = true;
					miDeleteGroup.Shortcut = Shortcut.CtrlU;
					miDeleteGroup.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.UnGroup(); });


					// With exactly one selection, a plain item disables both grouping commands and
					// a group allows only ungrouping. Other item types match neither case and
					// leave both items at the WinForms default, enabled.
					if (LastDrawPanel.SelectedItem.Count == 1)
					{
						ShapeEx temp = LastDrawPanel.SelectedItem[0];
						switch (temp.ItemType)
						{
							case GroupTypes.item: miCreateGroup.Enabled = false; miDeleteGroup.Enabled = false; break;
							case GroupTypes.Group: miCreateGroup.Enabled = false; miDeleteGroup.Enabled = true; break;
						}
					}
					else
					{
						if (LastDrawPanel.SelectedItem.Count == 0)
						{
							miCreateGroup.Enabled = false;
							miDeleteGroup.Enabled = false;
						}
						else
						{
							// Two or more selected items can always be grouped. Ungrouping is
							// offered only when at least one of them is already a group.
							miCreateGroup.Enabled = true;
							if (LastDrawPanel.SelectedItem.Exists(Check => Check.ItemType == GroupTypes.Group)) miDeleteGroup.Enabled = true;
							else miDeleteGroup.Enabled = false;
						}
					}


					this.ContextMenu.MenuItems.Add("-");
					miGroup.MenuItems.Add(miCreateGroup);
					miGroup.MenuItems.Add(miDeleteGroup);
					this.ContextMenu.MenuItems.Add(miGroup);


					//순서
					System.Windows.Forms.MenuItem miOrder = new System.Windows.Forms.MenuItem();
					miOrder.Text = iasm.Module.GetAppResource("", "순서", "", "", "");

					System.Windows.Forms.MenuItem miOrderForward = new System.Windows.Forms.MenuItem();
					miOrderForward.Text = iasm.Module.GetAppResource("", "맨 앞으로", "", "", "");
					miOrderForward.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.Forward(); ExcuteOrder(LastDrawPanel.SelectedItem); });

					System.Windows.Forms.MenuItem miOrderF3 = new System.Windows.Forms.MenuItem();
					miOrderF3.Text = iasm.Module.GetAppResource("", "앞으로", "", "", "");
					miOrderF3.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.FirstForward(); ExcuteOrder(LastDrawPanel.SelectedItem); });

					System.Windows.Forms.MenuItem miOrderB3 = new System.Windows.Forms.MenuItem();
					miOrderB3.Text = iasm.Module.GetAppResource("", "뒤로", "", "", "");
					miOrderB3.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.FirstBackward(); ExcuteOrder(LastDrawPanel.SelectedItem); });

					System.Windows.Forms.MenuItem miOrderBackward = new System.Windows.Forms.MenuItem();
					miOrderBackward.Text = iasm.Module.GetAppResource("", "맨 뒤로", "", "", "");
					miOrderBackward.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.Backward(); ExcuteOrder(LastDrawPanel.SelectedItem); });


					// Index 0 is the back of the drawing order and ItemCount - 1 is the front. An
					// item already at one end cannot move further that way, so those two commands
					// are disabled.
					if (LastDrawPanel.SelectedItem.Count == 1)
					{
						int currentindex = LastDrawPanel.FinditemIndex(LastDrawPanel.SelectedItem[0]);
						if (currentindex == 0)
						{
							miOrderBackward.Enabled = false;
							miOrderB3.Enabled = false;
						}

						if (currentindex == LastDrawPanel.ItemCount - 1)
						{
							miOrderForward.Enabled = false;
							miOrderF3.Enabled = false;
						}
					}
					else if (LastDrawPanel.SelectedItem.Count == 0)
					{
						// With nothing selected the whole order submenu is disabled as well as its
						// four items.
						miOrder.Enabled = false;
						miOrderForward.Enabled = false;
						miOrderF3.Enabled = false;
						miOrderB3.Enabled = false;
						miOrderBackward.Enabled = false;
					}
					else
					{
						// The sentinels ensure the first selected index sets both bounds.
						int minindex = int.MaxValue;
						int maxindex = int.MinValue;

						foreach (var item in LastDrawPanel.SelectedItem)
						{
							int tempindex = LastDrawPanel.FinditemIndex(item);
							if (tempindex > maxindex) maxindex = tempindex;
							if (tempindex < minindex) minindex = tempindex;
						}

						// For example, with 5 items and indices 1 and 4 selected, the minimum is
						// 1, so moving backward stays enabled, while the maximum 4 equals
						// ItemCount - 1, so moving forward is disabled.
						if (minindex == 0)
						{
							miOrderBackward.Enabled = false;
							miOrderB3.Enabled = false;
						}

						if (maxindex == LastDrawPanel.ItemCount - 1)
						{
							miOrderForward.Enabled = false;
							miOrderF3.Enabled = false;
						}
					}

					miOrder.MenuItems.Add(miOrderForward);
					miOrder.MenuItems.Add(miOrderF3);
					miOrder.MenuItems.Add(miOrderB3);
					miOrder.MenuItems.Add(miOrderBackward);
					this.ContextMenu.MenuItems.Add(miOrder);



					//고정위치Pin Menu
					System.Windows.Forms.MenuItem Menu_Fixed = new System.Windows.Forms.MenuItem();
					// The initial Checked value is overwritten below by the panel's pin setting.
					Menu_Fixed.Checked = true;
					Menu_Fixed.Text = iasm.Module.GetAppResource("", "고정핀", "", "", "");
					Menu_Fixed.Click += new EventHandler(delegate (object sender, EventArgs e)
					{
						// Clicking sets the panel flag to the opposite of the shown check. Checked
						// itself is not updated here, but the menu is rebuilt on the next
						// right-click and then reads the new flag.
						LastDrawPanel.isFixPinShow = !Menu_Fixed.Checked;
					});
					Menu_Fixed.Checked = LastDrawPanel.isFixPinShow;
					this.ContextMenu.MenuItems.Add("-");
					this.ContextMenu.MenuItems.Add(Menu_Fixed);




					//View Menu
					System.Windows.Forms.MenuItem miView = new System.Windows.Forms.MenuItem();
					miView.Text = iasm.Module.GetAppResource("", "보기", "", "", "");

					System.Windows.Forms.MenuItem Menu_PreviewWindows = new System.Windows.Forms.MenuItem();
					Menu_PreviewWindows.Checked = true;
					Menu_PreviewWindows.Text = iasm.Module.GetAppResource("", "미리보기", "", "", "");
					// Preview visibility toggles in the same way as the fixed pin item above.
					Menu_PreviewWindows.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.isPreviewWindows = !Menu_PreviewWindows.Checked; });
					Menu_PreviewWindows.Checked = LastDrawPanel.isPreviewWindows;
					miView.MenuItems.Add(Menu_PreviewWindows);


					this.ContextMenu.MenuItems.Add("-");
					this.ContextMenu.MenuItems.Add(miView);




					//Print Menu
					System.Windows.Forms.MenuItem miPrintRoot = new System.Windows.Forms.MenuItem();
					miPrintRoot.Text = iasm.Module.GetAppResource("", "인쇄", "", "", "");

					System.Windows.Forms.MenuItem miPrintSetting = new System.Windows.Forms.MenuItem();
					miPrintSetting.Text = iasm.Module.GetAppResource("", "인쇄 설정", "", "", "");
					miPrintSetting.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.PrintSetting(); });


					System.Windows.Forms.MenuItem miPrintDeviceSetting = new System.Windows.Forms.MenuItem();
					miPrintDeviceSetting.Text = iasm.Module.GetAppResource("", "프린트 설정", "", "", "");
					miPrintDeviceSetting.Click += new EventHandler(delegate (object sender, EventArgs e) {  LastDrawPanel.PrintDeviceSetting(); });


					System.Windows.Forms.MenuItem miPrintReport = new System.Windows.Forms.MenuItem();
					miPrintReport.Text = iasm.Module.GetAppResource("", "인쇄", "", "", "");
					miPrintReport.Click += new EventHandler(delegate (object sender, EventArgs e) { LastDrawPanel.Print(); });

					// The report item is added first, so it sits above the two setting items in
					// the submenu.
					this.ContextMenu.MenuItems.Add("-");
					miPrintRoot.MenuItems.Add(miPrintReport);
					miPrintRoot.MenuItems.Add(miPrintSetting);
					miPrintRoot.MenuItems.Add(miPrintDeviceSetting);
					this.ContextMenu.MenuItems.Add(miPrintRoot);





					//화면 Property
					if (LastDrawPanel.SelectedItem != null && LastDrawPanel.SelectedItem.Count == 0)
					{
						// Screen properties are offered only when nothing is selected, that is, on
						// a right-click over the empty screen.
						this.ContextMenu.MenuItems.Add("-");
						System.Windows.Forms.MenuItem tp = new System.Windows.Forms.MenuItem();
						tp.Text = iasm.Module.GetAppResource("", "화면 속성", "", "", "");
						tp.Click += new EventHandler(delegate (object sender, EventArgs e)
						{
							// The handler gives up if the panel is gone by the time of the click.
							if (LastDrawPanel == null) return;
							SettingScreen(LastDrawPanel.ScData.TartgetProject, LastDrawPanel.ScData);
						});

						this.ContextMenu.MenuItems.Add(tp);
					}
					#endregion
				}
				else
				{
					// Any non-right button replaces the menu with an empty one, which clears the
					// items built by a previous right-click.
					this.ContextMenu = new System.Windows.Forms.ContextMenu();
				}
			});
		}

		/// <summary>
		/// Refreshes the enabled state of each ribbon command from the panel's current selection
		/// and item count.
		/// </summary>
		void Init_Menu(MainDraw Pannel)
		{
			// With no panel, the ribbon commands keep their current state.
			if (Pannel == null) return;

			ExcuteEditAlign(Pannel.SelectedItem.Count);
			ExcuteSizeChange(Pannel.SelectedItem.Count);
			ExcuteRotation(Pannel.SelectedItem);
			ExcuteGroup(Pannel.SelectedItem);
			ExcuteOrder(Pannel.SelectedItem);
			ExcuteDelete(Pannel.SelectedItem.Count);
			ExcuteCut(Pannel.SelectedItem.Count);
			ExcuteALLDelete(Pannel.ItemCount);
			ExcuteCopy(Pannel.SelectedItem.Count);
			Excute_Paste();
			Excute_SelectAll(Pannel.ItemCount);
		}


		/// <summary>
		/// Selects the entry in TrShapes whose Tag text equals Menu_Selected and deselects
		/// everything else in all three trees. If no tag matches, nothing stays selected.
		/// </summary>
		void initFigureSelected()
		{
			foreach (TreeViewWithIcons item in TrShapes.Items)
			{
				if (item.Tag.ToString() == Menu_Selected) item.IsSelected = true;
				else item.IsSelected = false;
			}

			// The object and graph trees are only cleared.
			foreach (TreeViewWithIcons item in TrObject.Items) item.IsSelected = false;
			foreach (TreeViewWithIcons item in TrGraph.Items) item.IsSelected = false;
		}
		#endregion



		#region "Panel View Option"
		/// <summary>
		/// Copies editor options onto a panel. Snap settings are copied only when isRefresh is
		/// true; smart guide, image preview and colours are copied on every call.
		/// </summary>
		void PannelViewOption(MainDraw DrawPannel,bool isRefresh)
		{
			if (isRefresh)
			{
				DrawPannel.isSnapAlign = Option.isGridLineAlign;
				DrawPannel.SnapLineColor = Option.GridLineColor;
				
				// The numeric option maps 0 to Bottom and 1 to None; any other value, such as 2 or
				// -1, gives Top.
				if (Option.SnapPosType == 0) DrawPannel.SnapPosType = SnapPosTypes.Bottom;
				else if (Option.SnapPosType == 1) DrawPannel.SnapPosType = SnapPosTypes.None;
				else DrawPannel.SnapPosType = SnapPosTypes.Top;

				DrawPannel.SnapSizeWidth = Option.SnapSizeWidth;


				DrawPannel.SnapSizeHeight = Option.SnapSizeHeight;

			}


			DrawPannel.isSmartGuide = Option.isSmartGuide;

			DrawPannel.ImagePreview = Option.ImagePreview;



			// The colour options are converted to solid brushes for the panel.
			DrawPannel.PannelBack = Option.PannelBackColor.ToSolidColorBrush();
			DrawPannel.PreviewitemColor = Option.PannelitemAddColor.ToSolidColorBrush();
		}
		#endregion


		public event ScreenViewEventArgsHandler ScreenViewEvent;


		/// <summary>
		/// Asks subscribers of ScreenViewEvent to show a simulation. Nothing happens without a
		/// panel or without subscribers.
		/// </summary>
		void SimForm(MainDraw LastDrawPanel, bool isALLDataLoading = false)
		{
			if (LastDrawPanel == null) return;

			BD_ScreenData ScreenData = null;
			// A normal run passes the panel's screen. A full run passes a null screen with
			// isFullSimulation set, but the project still comes from the panel's screen.
			if (isALLDataLoading == false) ScreenData = LastDrawPanel.ScData;

			if (ScreenViewEvent != null)
			{
				// isSimulationShow is true only while the subscribers run, because event
				// invocation is synchronous.
				isSimulationShow = true;
				ScreenViewEvent(this, new ScreenViewArgs(LastDrawPanel.ScData.TartgetProject, ScreenData) { isFullSimulation = isALLDataLoading });
				isSimulationShow = false;
			}
		}

		/// <summary>
		/// The filter string uses the file-dialog form of a description, a pipe, then the wildcard
		/// pattern built from the extension.
		/// </summary>
		public static string ProjectFileExt = ".DEVS";
		public static string ProjectFileFilter = "Sample Fenbemex Screen File|*" + ProjectFileExt;


		#region "EventArtg"
		public delegate void TreeViewInfoEventArgsHandler(object sender, TreeViewInfoEventArgs e);
		public class TreeViewInfoEventArgs : EventArgs
		{
			public BD_Project Project;
			public string TypeName = "";
			public TreeViewWithIcons Treeitem;
			public BD_ScreenData Screen;
			public MouseButtonEventArgs MouseButtonInfo;
			public object TAG;
		}

		public delegate void MenuCreateEventArgsHandler(object sender, MenuCreateEventArgs e);
		public class MenuCreateEventArgs : EventArgs
		{
			public System.Windows.Controls.Ribbon.Ribbon MenuRibbon;
			public DrawEditor Main;
			/// <summary>
			/// Returns an empty string when no editor is attached; otherwise it delegates to the
			/// editor's method with the same name.
			/// </summary>
			public string IconExternalLocation(string Key)
			{
				string tmp = "";
				if (Main != null) tmp = Main.IconExternalLocation(Key);
				return tmp;
			}

			public string IconLocation(string Key)
			{
				string tmp = "";
				if (Main != null) tmp = Main.IconLocation(Key);
				return tmp;
			}
		}

		public delegate void MenuCanExecEventArgsHandler(object sender, MenuCanExecEventArgs e);
		public class MenuCanExecEventArgs : EventArgs
		{
			public sydetro.Type.BD_Project Project;
			public TreeViewWithIcons Projectree;
			public DrawEditor Main;
		}


		public delegate void ContextMenuCreateEventArgsHandler(object sender, ContextMenuCreateEventArgs e);
		public class ContextMenuCreateEventArgs : EventArgs
		{
			public SortedList<string, sydetro.Wpf.Extension.ContextMenuEx> ContextMenus;
			public DrawEditor Main;
		}

		public class Menu_GroupInfo
		{
			public string GroupKey = "";
			public string GroupHeader = "";

			public Menu_GroupInfo() { }
			public Menu_GroupInfo(string m_GroupKey,string m_GroupHeader)
			{
				GroupKey = m_GroupKey;
				GroupHeader = m_GroupHeader;
			}
		}


		public delegate void TreeViewitemCreateEventArgsHandler(object sender, TreeViewitemCreateEventArgs e);
		public class TreeViewitemCreateEventArgs : EventArgs
		{
			public sydetro.Type.BD_Project Project;
			public TreeViewWithIcons Projectree;
			public DrawEditor Main;
		}


		public delegate void BD_ScreensArgsHandler(object sender, BD_ScreensArgs e);
		public class BD_ScreensArgs : EventArgs
		{
			public List<BD_ScreenInfoEventArgs> Datas;
		}


		public delegate void CloseProjectEventArgsHandler(object sender, CloseProjectEventArgs e);
		public class CloseProjectEventArgs : EventArgs
		{
			public BD_Project Project;
		}


		public delegate void SelectedItemChangedEventArgsHandler(object sender, SelectedItemChangedEventArgs e);
		public class SelectedItemChangedEventArgs : EventArgs
		{
			public TreeViewWithIcons treeitem;
			public string typename = "";
		}

		public delegate void ScreenStateEventArgsHandler(object sender, BD_ScreenInfoEventArgs e);
		public class BD_ScreenInfoEventArgs : EventArgs
		{
			public sydetro.Type.BD_Project Project;
			public sydetro.Type.BD_ScreenData Screen;
			public MainDraw DrawEditor;
			public object OtherData;
			public bool isCutomWindows = false;
		}

		public delegate void RuleScriptControlEventArgsHandler(object sender, RuleScriptControlArgs e);
		public delegate void ScreenSettingEventArgsHandler(object sender, ScreenEventArgs e);
		public delegate void ScreenViewEventArgsHandler(object sender, ScreenViewArgs e);
		public delegate void ImageLibraryEventArgsHandler(object sender, ImageLibraryEventArgs e);
		public delegate void MenuClickCheckEventArgsHandler(object sender, MenuClickCheckEventArgs e);
		#endregion

		public enum BDStyles { Base, Office2019Black, Office2019Colorful, Office2019White }


		/// <summary>
		/// Shows a titled tree view: a one-line title bar stacked above a TreeView in a two-row
		/// grid.
		/// </summary>
		public class BDEditorTreeview : System.Windows.Controls.UserControl
		{
			public System.Windows.Controls.TreeView ProjectTree = new System.Windows.Controls.TreeView();

			public BDEditorTreeview(string TitleName, System.Drawing.Color BorderColor, System.Drawing.Color TitleBack)
			{
				this.Margin = new Thickness(2);
				ProjectTree.BorderThickness = new Thickness(1);
				// The System.Drawing colours are converted channel by channel, alpha included,
				// into WPF brushes.
				ProjectTree.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(BorderColor.A, BorderColor.R, BorderColor.G, BorderColor.B));
				ProjectTree.UseLayoutRounding = true;

				Grid BaseFrame = new System.Windows.Controls.Grid();

				Border TreeTitle = new Border();
				// The title shares the tree's border brush and has no bottom edge, so the tree's
				// top border closes the frame without a doubled line.
				TreeTitle.BorderBrush = ProjectTree.BorderBrush;
				TreeTitle.BorderThickness = new Thickness(1, 1, 1, 0);
				TreeTitle.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(TitleBack.A, TitleBack.R, TitleBack.G, TitleBack.B));
				TreeTitle.Child = new System.Windows.Controls.Label() { Content = TitleName, FontSize = 11, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, Margin = new Thickness(2, 0, 0, 0) };

				BaseFrame.Children.Add(TreeTitle);
				BaseFrame.Children.Add(ProjectTree);

				// The title row sizes to its label and the tree takes all remaining height.
				BaseFrame.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
				BaseFrame.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

				Grid.SetRow(TreeTitle, 0);
				Grid.SetRow(ProjectTree, 1);

				this.Content = BaseFrame;
			}
			/// <summary>
			/// Selects and focuses the item, then brings the tree control, not the item itself,
			/// into view.
			/// </summary>
			public void SelectedScrollMove(TreeViewWithIcons item)
			{
				item.IsSelected = true;
				item.Focus();
				ProjectTree.BringIntoView();
			}
		}

		public class SaveDatainfos
		{
			/// <summary>
			/// Saves default to Normal unless AutoSave is set.
			/// </summary>
			public ProjectSaveType SaveType = ProjectSaveType.Normal;
			public BD_Project project;
			public string filename;
			public bool ShowMessage;
			public bool isSaveAs;
			public bool Checkvalidate;
		}

		public enum ProjectSaveType
		{
			Normal, AutoSave
		}
	}
}
