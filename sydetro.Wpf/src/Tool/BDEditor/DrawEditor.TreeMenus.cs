/*
 * Builds the right-click menus for the project tree and fills the item palette tree. Every menu
 * click or palette press becomes an ID string that is passed to MenuLink. InitContextTree creates
 * one shared ContextMenuEx per node kind, but only once. The right-click handler picks a menu by
 * the node's "type" tag, and falls back to the ContextMenus dictionary that handlers of
 * ContextMenuitemCreateEvent can fill. MakeMenuItemEx and Createitem index what they build by ID
 * in Menuitems and Menuitems_item, keeping the first entry per ID. ItemShapeOrObjectClick turns a
 * palette ID into a new drawing object inserted into LastDrawPanel.
 */
using System;
using System.IO.Compression;
using System.Windows.Interop;
using System.Windows.Shapes;
using System.Reflection;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using WinForms = System.Windows.Forms;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Media.Effects;
using sydetro.Wpf.Extension;
using sydetro.Type;
using System.Windows.Xps.Packaging;
using System.Windows.Threading;
using System.Windows.Input;

using System.Xml.Schema;

using System.Printing;
using System.Windows.Xps.Serialization;
using sydetro.Wpf.Tool;
using TreeView = System.Windows.Controls.TreeView;
using MessageBox = System.Windows.MessageBox;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using System.Windows.Forms;
using sydetro.Wpf.Tool.BDEditor;
using System.Security.Policy;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        #region -- 메뉴 Init                
        /// <summary>
        /// Builds each tree context menu only while its field is still null, so calling this again
        /// keeps the existing instances and adds no duplicate entries. Each menu is one shared
        /// instance that the right-click handler later attaches to whichever node of the matching
        /// type was clicked. Labels and tooltips go through iasm.Module.GetAppResource, and the
        /// order of the Add calls is the order the entries appear in.
        /// </summary>
        private void InitContextTree()
        {
            // One variable serves every separator, but each Add receives a freshly created
            // Separator, because a WPF element can belong to only one items collection at a time.
            System.Windows.Controls.Separator ser = null;

            // Menu for nodes tagged "root": create a new project or add an existing one, split by
            // a separator.
            if (ContextProjectALL == null)
            {
                ContextProjectALL = new ContextMenuEx();
                ContextProjectALL.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectNew, iasm.Module.GetAppResource("", "새 프로젝트", "", "", ""), iasm.Module.GetAppResource("", "새롭게 프로젝트를 생성 합니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextProjectALL.Items.Add(ser);
                ContextProjectALL.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectLoad, iasm.Module.GetAppResource("", "프로젝트 추가", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 추가 합니다.", "", "", ""), ""));
            }

            // Menu for nodes tagged "project": start-project setting, save group, properties and
            // close, with separators between the groups.
            if (ContextProject == null)
            {
                ContextProject = new ContextMenuEx();
                ContextProject.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectEnable, iasm.Module.GetAppResource("", "시작 프로젝트", "", "", ""), iasm.Module.GetAppResource("", "시작 프로젝트로 설정 합니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextProject.Items.Add(ser);
                // The "Ctrl+S" text is only shown next to the entry; the menu item itself does not
                // register that key.
                ContextProject.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectSave, iasm.Module.GetAppResource("", "저장", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 저장 합니다.", "", "", ""), "Ctrl+S"));
                ContextProject.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectNameSave, iasm.Module.GetAppResource("", "다른 이름으로 저장", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 다른 이름으로 저장 합니다.", "", "", ""), ""));
                ContextProject.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectUpLoad, iasm.Module.GetAppResource("", "업로드", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 업로드 합니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextProject.Items.Add(ser);
                ContextProject.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectInfo, iasm.Module.GetAppResource("", "등록 정보", "", "", ""), iasm.Module.GetAppResource("", "프로젝트 등록 정보를 설정 합니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextProject.Items.Add(ser);
                ContextProject.Items.Add(MakeMenuItemEx(Menu_Tree_ProjectClose, iasm.Module.GetAppResource("", "닫기", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 닫습니다.", "", "", ""), ""));
            }

            // Menu for the container node tagged "screen1"; it offers only new-screen and paste,
            // as the container itself cannot be copied or renamed.
            if (ContextScreenBase == null)
            {
                ContextScreenBase = new ContextMenuEx();
                ContextScreenBase.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindows_New, iasm.Module.GetAppResource("", "새화면", "", "", ""), iasm.Module.GetAppResource("", "새화면을 생성 합니다.", "", "", ""), ""));
                ContextScreenBase.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindows_Paste, iasm.Module.GetAppResource("", "붙여넣기", "", "", ""), iasm.Module.GetAppResource("", "화면을 붙여넣습니다.", "", "", ""), "Ctrl+V"));
            }


            // Menu for a single screen under "screen1" (tag "screenitem1"): start-screen setting,
            // open/close, clipboard, printing, then rename and settings.
            if (ContextScreenBaseSub == null)
            {
                ContextScreenBaseSub = new ContextMenuEx();
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_StartScreen, iasm.Module.GetAppResource("", "시작 화면 설정", "", "", ""), iasm.Module.GetAppResource("", "시작 화면으로 설정 합니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextScreenBaseSub.Items.Add(ser);
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_Open, iasm.Module.GetAppResource("", "열기", "", "", ""), iasm.Module.GetAppResource("", "화면을 엽니다.", "", "", ""), ""));
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_Close, iasm.Module.GetAppResource("", "닫기", "", "", ""), iasm.Module.GetAppResource("", "화면을 닫습니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextScreenBaseSub.Items.Add(ser);
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_Copy, iasm.Module.GetAppResource("", "복사", "", "", ""), iasm.Module.GetAppResource("", "화면을 복사 합니다.", "", "", ""), "Ctrl+C"));
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_Delete, iasm.Module.GetAppResource("", "삭제", "", "", ""), iasm.Module.GetAppResource("", "화면을 삭제 합니다.", "", "", ""), "Delete"));
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_Cut, iasm.Module.GetAppResource("", "잘라내기", "", "", ""), iasm.Module.GetAppResource("", "화면을 잘라내기 합니다.", "", "", ""), "Ctrl+X"));
                ser = new System.Windows.Controls.Separator();
                ContextScreenBaseSub.Items.Add(ser);
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_Print, iasm.Module.GetAppResource("", "인쇄", "", "", ""), iasm.Module.GetAppResource("", "화면을 인쇄 합니다.", "", "", ""), ""));
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_PrintPage, iasm.Module.GetAppResource("", "페이지 설정", "", "", ""), iasm.Module.GetAppResource("", "화면 페이지를 설정 합니다.", "", "", ""), ""));
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_PrintSet, iasm.Module.GetAppResource("", "프린터 설정", "", "", ""), iasm.Module.GetAppResource("", "화면 프린터 설정 합니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextScreenBaseSub.Items.Add(ser);
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_NameChange, iasm.Module.GetAppResource("", "이름 바꾸기", "", "", ""), iasm.Module.GetAppResource("", "화면 이름을 변경 합니다.", "", "", ""), "F2"));
                ContextScreenBaseSub.Items.Add(MakeMenuItemEx(Menu_Tree_BaseWindowsSub_Setting, iasm.Module.GetAppResource("", "설정", "", "", ""), iasm.Module.GetAppResource("", "화면 설정을 변경 합니다.", "", "", ""), ""));
            }

            // Menu for the container node tagged "screen2", with the same two entries as the
            // "screen1" container but different menu IDs, so MenuLink can tell the two groups
            // apart.
            if (ContextScreenWindow == null)
            {
                ContextScreenWindow = new ContextMenuEx();
                ContextScreenWindow.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindows_New, iasm.Module.GetAppResource("", "새화면", "", "", ""), iasm.Module.GetAppResource("", "새화면을 생성 합니다.", "", "", ""), ""));
                ContextScreenWindow.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindows_Paste, iasm.Module.GetAppResource("", "붙여넣기", "", "", ""), iasm.Module.GetAppResource("", "화면을 붙여넣습니다.", "", "", ""), "Ctrl+V"));
            }

            // Menu for a single screen under "screen2" (tag "screenitem2"); it matches the
            // "screenitem1" menu except that it has no start-screen entry and uses its own IDs.
            if (ContextScreenWindowSub == null)
            {
                ContextScreenWindowSub = new ContextMenuEx();
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_Open, iasm.Module.GetAppResource("", "열기", "", "", ""), iasm.Module.GetAppResource("", "화면을 엽니다.", "", "", ""), ""));
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_Close, iasm.Module.GetAppResource("", "닫기", "", "", ""), iasm.Module.GetAppResource("", "화면을 닫습니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextScreenWindowSub.Items.Add(ser);
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_Copy, iasm.Module.GetAppResource("", "복사", "", "", ""), iasm.Module.GetAppResource("", "화면을 복사 합니다.", "", "", ""), "Ctrl+C"));
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_Delete, iasm.Module.GetAppResource("", "삭제", "", "", ""), iasm.Module.GetAppResource("", "화면을 삭제 합니다.", "", "", ""), "Delete"));
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_Cut, iasm.Module.GetAppResource("", "잘라내기", "", "", ""), iasm.Module.GetAppResource("", "화면을 잘라내기 합니다.", "", "", ""), "Ctrl+X"));
                ser = new System.Windows.Controls.Separator();
                ContextScreenWindowSub.Items.Add(ser);
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_Print, iasm.Module.GetAppResource("", "인쇄", "", "", ""), iasm.Module.GetAppResource("", "화면을 인쇄 합니다.", "", "", ""), ""));
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_PrintPage, iasm.Module.GetAppResource("", "페이지 설정", "", "", ""), iasm.Module.GetAppResource("", "화면 페이지를 설정 합니다.", "", "", ""), ""));
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_PrintSet, iasm.Module.GetAppResource("", "프린터 설정", "", "", ""), iasm.Module.GetAppResource("", "화면 프린터 설정 합니다.", "", "", ""), ""));
                ser = new System.Windows.Controls.Separator();
                ContextScreenWindowSub.Items.Add(ser);
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_NameChange, iasm.Module.GetAppResource("", "이름 바꾸기", "", "", ""), iasm.Module.GetAppResource("", "화면 이름을 변경 합니다.", "", "", ""), "F2"));
                ContextScreenWindowSub.Items.Add(MakeMenuItemEx(Menu_Tree_WindowWindowsSub_Setting, iasm.Module.GetAppResource("", "설정", "", "", ""), iasm.Module.GetAppResource("", "화면 설정을 변경 합니다.", "", "", ""), ""));
            }

            // Menu for the resource container (tag "projectresource"): insert a table or paste
            // one.
            if (ContextRessourceTable == null)
            {
                ContextRessourceTable = new ContextMenuEx();
                ContextRessourceTable.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_New, iasm.Module.GetAppResource("", "삽입", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 삽입 합니다.", "", "", ""), ""));
                ContextRessourceTable.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_Paste, iasm.Module.GetAppResource("", "붙여넣기", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 붙여넣기 합니다.", "", "", ""), "Ctrl+V"));
            }

            // Menu for a single resource table item: open/close, copy/delete/cut and rename,
            // grouped by separators.
            if (ContextRessourceTableItem == null)
            {
                ContextRessourceTableItem = new ContextMenuEx();
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_Open, iasm.Module.GetAppResource("", "열기", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 엽니다.", "", "", ""), ""));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_Close, iasm.Module.GetAppResource("", "닫기", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 닫습니다.", "", "", ""), ""));
                ContextRessourceTableItem.Items.Add(new System.Windows.Controls.Separator());
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_Copy, iasm.Module.GetAppResource("", "복사", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 복사 합니다.", "", "", ""), "Ctrl+C"));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_Delete, iasm.Module.GetAppResource("", "삭제", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 삭제 합니다.", "", "", ""), "Delete"));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_Cut, iasm.Module.GetAppResource("", "잘라내기", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 잘라내기 합니다.", "", "", ""), "Ctrl+X"));
                ContextRessourceTableItem.Items.Add(MakeMenuItemEx(Menu_Tree_Resource_NameChange, iasm.Module.GetAppResource("", "이름 변경", "", "", ""), iasm.Module.GetAppResource("", "다국어 테이블을 이름 변경 합니다.", "", "", ""), "F2"));
                // This menu ends with a separator after the rename entry.
                ContextRessourceTableItem.Items.Add(new System.Windows.Controls.Separator());
            }

            // Raised on every call, even when every menu already existed, so a handler can receive
            // the same ContextMenus dictionary more than once. Each key it adds there becomes a
            // node type that the right-click handler can resolve when none of the built-in type
            // tags match.
            if (ContextMenuitemCreateEvent != null) ContextMenuitemCreateEvent(this, new ContextMenuCreateEventArgs() { ContextMenus = ContextMenus, Main=this });
        }
        #endregion

        #region -- 트리 이벤트

        /// <summary>
        /// Right-click handler for the project tree. It finds the tree item under the mouse,
        /// selects and focuses it, and swaps the shared menu that fits the item's "type" tag onto
        /// that item.
        /// </summary>
        private void BdEditorTreeview1_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.DependencyObject DS = e.OriginalSource as System.Windows.DependencyObject;
            System.Windows.UIElement Element = e.OriginalSource as System.Windows.UIElement;
            TreeViewWithIcons TrMenu = null;
            System.Windows.UIElement parent = Element;
            // The walk starts at the parent of the hit element, so the hit element itself is never
            // tested. It climbs until it meets a TreeViewWithIcons, or until a parent that is null
            // or not a UIElement ends the loop.
            do
            {
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent) as System.Windows.UIElement;
                TrMenu = parent as TreeViewWithIcons;
            }
            while (TrMenu == null && parent != null);
            // A click outside any tree item changes neither the selection nor any menu.
            if (TrMenu == null) return;

            BD_Project prj = TrMenu.GetTag("project") as BD_Project;
            BD_ScreenData screendata = TrMenu.GetTag("screen") as BD_ScreenData;
            // The "type" tag is the only value that decides which menu is shown below.
            string otype = TrMenu.GetTagString("type");
            // Read before the clicked node is selected, so h holds the item that was selected
            // before this click. SelectedItem is cast directly, so every item in ProjectTree is
            // expected to be a TreeViewWithIcons.
            TreeViewWithIcons h = (TreeViewWithIcons)bdEditorTreeview1.ProjectTree.SelectedItem;
            // Selecting on right-click makes the clicked node ProjectTree's selected item before
            // its menu opens.
            TrMenu.IsSelected = true;
            TrMenu.Focus();

            //이전 항목 ContextMenu 제거
            if (h != null) h.ContextMenu = null;

            //현재 항목 ContextMenu 제거
            TrMenu.ContextMenu = null;

            // A node with no type gets an empty, hidden menu rather than none, so no entries
            // appear; MenuCanExec is not called on this path.
            if (ExtensionString.IsNullOrEmpty(otype))
            {
                TrMenu.ContextMenu = new System.Windows.Controls.ContextMenu();
                TrMenu.ContextMenu.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                // Exact, case-sensitive comparisons. Each literal must equal the "type" tag string
                // that was set on the node, as written, or the node falls through to the
                // dictionary lookup.
                if (otype == "root")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextProjectALL;
                }
                else if (otype == "project")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextProject;
                }
                else if (otype == "screen1")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenBase;
                }
                else if (otype == "screenitem1")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenBaseSub;
                }
                else if (otype == "screen2")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenWindow;
                }
                else if (otype == "screenitem2")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextScreenWindowSub;
                }
                else if (otype == "projectresource")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextRessourceTable;
                }
                else if (otype == "resoucetableitem")
                {
                    TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextRessourceTableItem;
                }
                else
                {
                    // Types not handled above are looked up in ContextMenus, which can only gain
                    // entries through handlers of ContextMenuitemCreateEvent.
                    if (ContextMenus.ContainsKey(otype))
                    {
                        TrMenu.ContextMenu = (System.Windows.Controls.ContextMenu)ContextMenus[otype];
                    }
                    else
                    {
                        // Unknown type with no registered menu: same empty hidden menu as for a
                        // missing type.
                        TrMenu.ContextMenu = new System.Windows.Controls.ContextMenu();
                        TrMenu.ContextMenu.Visibility = System.Windows.Visibility.Hidden;
                    }
                }

                // Runs for every non-empty type, including the hidden fallback, after the menu has
                // been assigned.
                MenuCanExec();
            }
        }

        /// <summary>
        /// Creates one menu entry whose Name is the menu ID. Its Click is routed through
        /// MakeMenuItemEx_Click, so the Name string is the only link between a clicked entry and
        /// its action in MenuLink.
        /// </summary>
        public MenuItemEx MakeMenuItemEx(string m_MenuID, string MenuName, string MenuDesc, string InputGestureText = "")
        {
            MenuItemEx item = null;

            item = new MenuItemEx();
            item.Name = m_MenuID;
            item.Header = MenuName;
            item.ToolTip = MenuDesc;
            item.Click += MakeMenuItemEx_Click;
            // InputGestureText only shows the shortcut text beside the header; any real key
            // handling has to live elsewhere. An empty or null value leaves the property unset.
            if (!InputGestureText.IsNullOrEmpty()) item.InputGestureText = InputGestureText;

            // Only the first item created for an ID is stored in Menuitems. A later item with the
            // same ID is still returned and still fires MenuLink, but the dictionary keeps
            // pointing at the first one.
            if (Menuitems.ContainsKey(item.Name))
            {
            }
            else
            {
                Menuitems.Add(item.Name, item);
            }
            return item;
        }
        /// <summary>
        /// Shared handler for every entry made by MakeMenuItemEx; it passes the clicked entry's
        /// Name to MenuLink.
        /// </summary>
        private void MakeMenuItemEx_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MenuItemEx menuitem = (MenuItemEx)sender;

            MenuLink(menuitem.Name);
        }

        #endregion

        #region -- 다른 이벤트 아이템 provider 사용 영역
        /// <summary>
        /// Creates the palette tree with a localized title and the style colours from
        /// DrawEditorStyle, places it as eh_item's child, then fills it. Defaultitem needs
        /// bdEditorTreeviewItems, so the tree must exist before that call.
        /// </summary>
        private void InitItems()
        {
            bdEditorTreeviewItems = new BDEditorTreeview(iasm.Module.GetAppResource("", "아이템", "", "", ""), DrawEditorStyle.TreeViewBorderColor, DrawEditorStyle.TreeViewTitlerColor);
            eh_item.Child = bdEditorTreeviewItems;
            Defaultitem();
        }

        /// <summary>
        /// Fills the three palette categories (shapes, objects, graphs) and adds them to the
        /// palette's ProjectTree. It only appends, so a second call would add every node again,
        /// while Menuitems_item would keep the first node for each key. The order of the Add calls
        /// is the display order. The category nodes themselves are not built through Createitem, so
        /// they carry no mouse handlers and no Tag.
        /// </summary>
        private void Defaultitem()
        {
            TrShapes.Header = iasm.Module.GetAppResource("", "도형", "", "", "");
            TrShapes.IsExpanded = true;
            // The first palette entry is the selection tool; pressing it maps to InsertCancel in
            // ItemShapeOrObjectClick.
            TrShapes.Items.Add(Createitem("", Menu_Selected));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawLine));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawMultiLine));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawRect));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawRoundRectangle));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawPolygon));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawCircle));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawText));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawChord));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawArc));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawFan));
            TrShapes.Items.Add(Createitem("", Menu_BD_DrawImage));

            bdEditorTreeviewItems.ProjectTree.Items.Add(TrShapes);

            TrObject.Header = "객체";
            TrObject.IsExpanded = true;
            TrObject.Items.Add(Createitem("", Menu_BD_NumberDisplay));
            TrObject.Items.Add(Createitem("", Menu_BD_DateTime));

            TrObject.Items.Add(Createitem("", Menu_BD_ScreenSwitch));
            TrObject.Items.Add(Createitem("", Menu_BD_PointBar));
            TrObject.Items.Add(Createitem("", Menu_BD_RangeBar));
            TrObject.Items.Add(Createitem("", Menu_BD_Pannel));
            TrObject.Items.Add(Createitem("", Menu_BD_Animation));
            TrObject.Items.Add(Createitem("", Menu_BD_RotateAnimation));

            bdEditorTreeviewItems.ProjectTree.Items.Add(TrObject);

            TrGraph.Header = "그래프";
            TrGraph.IsExpanded = true;
            TrGraph.Items.Add(Createitem("", Menu_BD_RectBarGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_LineGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_OrbitGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_TrendGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_XYGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_RadarGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_PieGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_PannelGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_PolarGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_TimebaseXYGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_TimeBaseGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_SpectrumGraph));
            TrGraph.Items.Add(Createitem("", Menu_BD_ShaftCenterLine));
            TrGraph.Items.Add(Createitem("", Menu_BD_3DGraph));
            bdEditorTreeviewItems.ProjectTree.Items.Add(TrGraph);
        }
        /// <summary>
        /// Makes one palette leaf whose Tag holds the menu ID, so a press on it can be routed by
        /// ID. Every leaf gets both preview mouse handlers.
        /// </summary>
        private TreeViewWithIcons Createitem(string Title,string Key)
        {
            TreeViewWithIcons newlittleItem = new TreeViewWithIcons();
            newlittleItem.PreviewMouseUp += Ret_PreviewMouseUp;
            newlittleItem.PreviewMouseDown += Ret_PreviewMouseDown;
            // An empty title is replaced by GetKeyText(Key), so the calls in Defaultitem pass ""
            // and let the key supply both the header and the icon tooltip.
            if (ExtensionString.IsNullOrEmpty(Title)) Title = GetKeyText(Key);
            newlittleItem.HeaderText2 = Title;
            newlittleItem.IconToolTip = Title;
            newlittleItem.Tag = Key;
            // The icon path comes from IconTreeLocation for the same key; RelativeOrAbsolute
            // accepts either form of path without throwing at construction.
            newlittleItem.Icon = new BitmapImage(new Uri(this.IconTreeLocation(Key), UriKind.RelativeOrAbsolute));

            // As in MakeMenuItemEx, the first node created for a key stays registered and later
            // duplicates are not indexed.
            if (Menuitems_item.ContainsKey(Key))
            {
            }
            else
            {
                Menuitems_item.Add(Key, newlittleItem);
            }

            return newlittleItem;
        }
        /// <summary>
        /// Clears the press flag once the left button is up. Because it tests the button state and
        /// not which button changed, releasing the right button while the left is still held leaves
        /// the flag set.
        /// </summary>
        private void Ret_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Released)
            {
                if (isTreeViewWithIconsMouseDown)
                {
                    isTreeViewWithIconsMouseDown = false;
                }
            }
        }
        /// <summary>
        /// The palette action fires on press, not on release. isTreeViewWithIconsMouseDown stays
        /// true until the matching preview mouse-up, and that window is the only time the flag is
        /// set.
        /// </summary>
        private void Ret_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                isTreeViewWithIconsMouseDown = true;
                TreeViewWithIcons list = (TreeViewWithIcons)sender;

                // Tag is the key string stored by Createitem; ToString simply returns it.
                MenuLink(list.Tag.ToString());
            }
        }

      

        /// <summary>
        /// Maps a palette key to the object placed on the last active drawing panel. The key is
        /// compared against each menu-ID property in turn and the first match wins; a key that
        /// matches nothing does nothing.
        /// </summary>
        private void ItemShapeOrObjectClick(string Key)
        {
            // Without a drawing panel, palette keys are ignored, including the cancel key.
            if (LastDrawPanel == null) return;

            if (Menu_Selected == Key)
            {
                // The selection-tool key cancels any pending insert instead of starting one.
                LastDrawPanel.InsertCancel();
            }
            else if (Menu_BD_DrawLine == Key)  //"기본 도형 - 선"
            {
                LastDrawPanel.Insert(InsertTypes.Line, new BD_DrawLineEx());
            }
            else if (Menu_BD_DrawMultiLine == Key)  //"기본 도형 - 다중선"
            {
                LastDrawPanel.Insert(InsertTypes.MultiLine, new BD_DrawMultiLineEx());
            }
            else if (Menu_BD_DrawRect == Key)   //"기본 도형 - 사각형"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_DrawRectEx());
            }
            else if (Menu_BD_DrawRoundRectangle == Key) //"기본 도형 - 둥근 사각형"
            {
                LastDrawPanel.Insert(InsertTypes.RoundRect, new BD_DrawRoundRectangleEx());
            }
            else if (Menu_BD_DrawPolygon == Key)    //"기본 도형 - 다각형"
            {
                // The polygon is the only case that asks for parameters first. The dialog's
                // results supply type, radius, angle and count to InsertPolygon.
                FrmPolygonSelected frm = new FrmPolygonSelected();
                frm.LoadData();
                bool? bl = frm.ShowDialog();
                // ShowDialog returns bool?, so only an explicit true inserts; false or null leaves
                // the panel unchanged.
                if (bl == true)
                {
                    LastDrawPanel.InsertPolygon(InsertTypes.Polygon, new BD_DrawPolygonEx(), frm.ResultPolyType, frm.ResultRadius,frm.ResultAngle, frm.ResultCount);
                }
            }
            else if (Menu_BD_DrawCircle == Key) //"기본 도형 - 원"
            {
                LastDrawPanel.Insert(InsertTypes.Circle, new BD_DrawCircleEx());
            }
            else if (Menu_BD_DrawText == Key)   //"기본 도형 - 텍스트 사각형"
            {
                // The text shape is placed with the Rectangle insert type. Most objects below do
                // the same; only line, multi-line, round rectangle, circle, chord, arc, fan and
                // polygon pass their own insert types.
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_DrawTextEx());
            }
            else if (Menu_BD_DrawChord == Key)  //"기본 도형 - 코드"
            {
                LastDrawPanel.Insert(InsertTypes.Chord, new BD_DrawChordEx());
            }
            else if (Menu_BD_DrawArc == Key)    //"기본 도형 - 아치형"
            {
                LastDrawPanel.Insert(InsertTypes.Arc, new BD_DrawArcEx());
            }
            else if (Menu_BD_DrawFan == Key)    //"기본 도형 - 부채꼴"
            {
                LastDrawPanel.Insert(InsertTypes.Fan, new BD_DrawFanEx());
            }
            else if (Menu_BD_DrawImage == Key)  //"기본 도형 - 이미지 사각형"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_DrawImageEx());
            }
            else if (Menu_BD_NumberDisplay == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_NumberDisplayEx());
            }
            else if (Menu_BD_TextDisplay == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_TextDisplayEx());
            }
            else if (Menu_BD_ImageDisplay == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_ImageDisplayEx());
            }
            else if (Menu_BD_ScreenSwitch == Key)   //"기본 객체 - 스크린 메뉴"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_ScreenSwitchEx());
            }
            else if (Menu_BD_Pannel == Key)         //"기본 객체 - 판넬 박스"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_PannelEx());
            }
            else if (Menu_BD_Datagrid == Key)         //"기본 객체 - 데이타그리드"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_DatagridEx());
            }
            else if (Menu_BD_DateTime == Key)    //"기본 객체 - 날짜와 시간"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_DateTimeEx());
            }
            else if (Menu_BD_Table == Key)     //"기본 객체 - 내표"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_TableEx());
            }
            else if (Menu_BD_Animation == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_AnimationEx());
            }
            else if (Menu_BD_RotateAnimation == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_RotateAnimationEx());
            }
            else if (Menu_BD_RectBarGraph == Key)   //"기본 그래프 - 사각바"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_RectBarGraphEx());
            }
            else if (Menu_BD_LineGraph == Key)         //"기본 그래프 - 선 그래프"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_LineGraphEx());
            }
            else if (Menu_BD_TrendGraph == Key)        //"기본 그래프 - 트랜드 선 그래프"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_TrendGraphEx());
            }
            else if (Menu_BD_OrbitGraph == Key)    //"기본 그래프 - 궤적 그래프"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_OrbitGraphEx());
            }
            else if (Menu_BD_TimebaseXYGraph == Key)       //"기본 그래프 - 시간별 XYGraph"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_TimebaseXYGraphEx());
            }
            else if (Menu_BD_XYGraph == Key)       //"기본 그래프 - XYGraph"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_XYGraphEx());
            }
            else if (Menu_BD_ShaftCenterLine == Key)       //"기본 그래프 - 축중심선 그래프"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_ShaftCenterLineEx());
            }
            else if (Menu_BD_PointBar == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_PointBarEx());
            }
            else if (Menu_BD_RangeBar == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_RangeBarEx());
            }
            else if (Menu_BD_3DGraph == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_3DGraphEx());
            }
            else if (Menu_BD_BodeGraph == Key)       //"기본 그래프 - BODE"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_BodeGraphEx());
            }
            else if (Menu_BD_PolarGraph == Key)       //"기본 그래프 - Polar"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_PolarGraphEx());
            }
            else if (Menu_BD_StatisticsGraph == Key)       //"기본 그래프 - 통계"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_StatisticsGraphEx());
            }
            else if (Menu_BD_PannelGraph == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_PannelGraphEx());
            }
            else if (Menu_BD_PieGraph == Key)       //"기본 그래프 - 원형의그래프"
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_PieGraphEx());
            }
            else if (Menu_BD_SingleWireDrawing == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_SingleWireDrawingEx());
            }
            else if (Menu_BD_TimeBaseGraph == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_TimeBaseGraphEx());
            }
            else if (Menu_BD_SpectrumGraph == Key)
            {
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_SpectrumGraphEx());
            }
            else if (Menu_BD_RadarGraph == Key)    //"기본 그래프 - Radar Graph"
            {
                // Last mapped key; anything unmatched falls out of the chain with no insert and no
                // cancel.
                LastDrawPanel.Insert(InsertTypes.Rectangle, new BD_RadarGraphEx());
            }

        }

        /// <summary>
        /// Fixed IDs for the basic shapes. The same string is used as the palette node Tag, as the
        /// dictionary key in Menuitems_item, and as the value compared in ItemShapeOrObjectClick,
        /// so each must differ from every other menu ID.
        /// </summary>
        public string Menu_BD_DrawLine { get { return "MIS1"; } }
        public string Menu_BD_DrawMultiLine { get { return "MIS2"; } }
        public string Menu_BD_DrawRect { get { return "MIS3"; } }
        public string Menu_BD_DrawRoundRectangle { get { return "MIS4"; } }
        public string Menu_BD_DrawPolygon { get { return "MIS5"; } }

        #endregion
    }
}
