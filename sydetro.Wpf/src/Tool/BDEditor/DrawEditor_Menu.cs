/*
 * Builds the editor's ribbon menu in one pass. InitMenu places TopRibbon into eh_RibbonMenu, sets
 * up the application menu, then creates eight tabs in a fixed order and keeps each one in a
 * MenuTab_ field: project, shapes, objects, graphs, edit, view, alignment and advanced. Inside a
 * tab, each group starts as a Menu_GroupInfo holding a key and a header. Controls are attached
 * through CreateMenuButton, CreateMenuToggleButton or CreateMenuComboBox, which take the tab and
 * the group together. The alignment groups instead take loose buttons from CreateMenuCustomButton,
 * lay them out in a UniformGrid and pass the grid to MenuGroupsAdd. MenuCreateEvent is raised only
 * after every tab has been built.
 */
using sydetro;
using System.Windows.Controls.Ribbon;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        #region "[Menu]"
        #region "메뉴 변화에 따른 메뉴 처리"
        /// <summary>
        /// Tabs are appended to TopRibbon.Items in the order they are created below, and a ribbon
        /// shows its tabs in Items order, so this sequence is the left-to-right order the user
        /// sees. Every visible string comes from iasm.Module.GetAppResource, with the Korean text
        /// as its second argument and the other four arguments empty.
        /// </summary>
        private void InitMenu()
        {
            // TopRibbon becomes the child of eh_RibbonMenu. Every tab below is added to this same
            // ribbon instance, so all of them show up inside that host.
            eh_RibbonMenu.Child = TopRibbon;
            // When a caller has assigned the TopApplicationMenuSetting delegate, it receives the
            // ribbon's current ApplicationMenu to configure. The else branch runs only when no
            // delegate is set.
            if (TopApplicationMenuSetting != null)
                TopApplicationMenuSetting(TopRibbon.ApplicationMenu);
            else
            {
                // With no delegate, a new empty application menu replaces whatever was there and
                // is collapsed. A collapsed element takes no layout space, so the ribbon offers no
                // application-menu button.
                TopRibbon.ApplicationMenu = new RibbonApplicationMenu();
                TopRibbon.ApplicationMenu.Visibility = System.Windows.Visibility.Collapsed;
            }

            // The project tab is added first, so it is the leftmost tab. It is kept in a field
            // rather than a local, so the tab object stays reachable after InitMenu returns.
            MenuTab_Project = new System.Windows.Controls.Ribbon.RibbonTab();
            MenuTab_Project.Header = iasm.Module.GetAppResource("", "프로젝트", "", "", "");
            TopRibbon.Items.Add(MenuTab_Project);
            {
                // This group uses the literal key "PG1", while every other group takes its key
                // from a named field such as Menu_Shape or Menu_EditUndoRedo.
                Menu_GroupInfo gp = new Menu_GroupInfo();
                gp.GroupKey = "PG1";
                gp.GroupHeader = iasm.Module.GetAppResource("", "프로젝트", "", "", "");
                // All CreateMenuButton calls here use the same argument order: tab, group info,
                // menu key, button label, IconLocation of the same key twice, a short title, and a
                // one-sentence description of the action. Because the key is also what
                // IconLocation receives, a button's identity and its icon always come from one
                // value.
                CreateMenuButton(MenuTab_Project, gp, Menu_Tree_ProjectNew, iasm.Module.GetAppResource("", "새프로젝트", "", "", ""), IconLocation(Menu_Tree_ProjectNew), IconLocation(Menu_Tree_ProjectNew), iasm.Module.GetAppResource("", "새 프로젝트 만들기", "", "", ""), iasm.Module.GetAppResource("", "새프로젝트를 생성 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Project, gp, Menu_Tree_ProjectSave, iasm.Module.GetAppResource("", "저장", "", "", ""), IconLocation(Menu_Tree_ProjectSave), IconLocation(Menu_Tree_ProjectSave), iasm.Module.GetAppResource("", "저장", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 저장 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Project, gp, Menu_Tree_ProjectNameSave, iasm.Module.GetAppResource("", "다른이름으로저장", "", "", ""), IconLocation(Menu_Tree_ProjectNameSave), IconLocation(Menu_Tree_ProjectNameSave), iasm.Module.GetAppResource("", "프로젝트 다른 이름으로 저장", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 다른 이름으로 저장 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Project, gp, Menu_Tree_ProjectLoad, iasm.Module.GetAppResource("", "불러오기", "", "", ""), IconLocation(Menu_Tree_ProjectLoad), IconLocation(Menu_Tree_ProjectLoad), iasm.Module.GetAppResource("", "프로젝트 불러오기", "", "", ""), iasm.Module.GetAppResource("", "프로젝트를 불러옵니다.", "", "", ""));
                // The description for upload says it sends the saved file to the server. The
                // button itself only carries the Menu_Tree_ProjectUpLoad key, like the other
                // project buttons.
                CreateMenuButton(MenuTab_Project, gp, Menu_Tree_ProjectUpLoad, iasm.Module.GetAppResource("", "업로드", "", "", ""), IconLocation(Menu_Tree_ProjectUpLoad), IconLocation(Menu_Tree_ProjectUpLoad), iasm.Module.GetAppResource("", "업로드", "", "", ""), iasm.Module.GetAppResource("", "저장된 파일을 서버로 업로드 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Project, gp, Menu_Tree_ProjectInfo, iasm.Module.GetAppResource("", "등록정보", "", "", ""), IconLocation(Menu_Tree_ProjectInfo), IconLocation(Menu_Tree_ProjectInfo), iasm.Module.GetAppResource("", "프로젝트 등록 정보", "", "", ""), iasm.Module.GetAppResource("", "프로젝트 등록 정보 조회 및 수정 합니다.", "", "", ""));
                // Close is the last of seven buttons that share the project group info gp.
                CreateMenuButton(MenuTab_Project, gp, Menu_Tree_ProjectClose, iasm.Module.GetAppResource("", "닫기", "", "", ""), IconLocation(Menu_Tree_ProjectClose), IconLocation(Menu_Tree_ProjectClose), iasm.Module.GetAppResource("", "프로젝트 닫기", "", "", ""), iasm.Module.GetAppResource("", "프로젝트 닫습니다.", "", "", ""));
            }

            // The shapes tab holds drawing primitives that differ only by key. Their labels come
            // from GetKeyText instead of hand-written resource texts.
            MenuTab_Shape = new System.Windows.Controls.Ribbon.RibbonTab();
            MenuTab_Shape.Header = iasm.Module.GetAppResource("", "도형", "", "", "");
            TopRibbon.Items.Add(MenuTab_Shape);
            {
                Menu_GroupInfo Shapeinfo = new Menu_GroupInfo();
                Shapeinfo.GroupKey = Menu_Shape;
                Shapeinfo.GroupHeader = iasm.Module.GetAppResource("", "도형", "", "", "");
                // The lambda captures MenuTab_Shape and Shapeinfo, so every call lands in the same
                // tab and group. The key alone drives the label, both icon arguments and the
                // title, and the description is empty. For example, addbutton(Menu_BD_DrawLine)
                // expands to CreateMenuButton(MenuTab_Shape, Shapeinfo, Menu_BD_DrawLine,
                // GetKeyText(Menu_BD_DrawLine), IconLocation(Menu_BD_DrawLine),
                // IconLocation(Menu_BD_DrawLine), GetKeyText(Menu_BD_DrawLine), "").
                Action<string> addbutton = (string ValueKey) =>
                {
                    CreateMenuButton(MenuTab_Shape, Shapeinfo, ValueKey, GetKeyText(ValueKey), IconLocation(ValueKey), IconLocation(ValueKey), GetKeyText(ValueKey), "");
                };
                // Eleven keys are passed, one per primitive. Adding a primitive needs only one
                // more call here, as long as GetKeyText and IconLocation know the new key.
                addbutton(Menu_BD_DrawLine);
                addbutton(Menu_BD_DrawMultiLine);
                addbutton(Menu_BD_DrawRect);
                addbutton(Menu_BD_DrawRoundRectangle);
                addbutton(Menu_BD_DrawPolygon);
                addbutton(Menu_BD_DrawCircle);
                addbutton(Menu_BD_DrawText);
                addbutton(Menu_BD_DrawChord);
                addbutton(Menu_BD_DrawArc);
                addbutton(Menu_BD_DrawFan);
                addbutton(Menu_BD_DrawImage);
            }

            // The objects tab follows the same keyed pattern as shapes. It needs its own lambda
            // because the captured tab and group info are different.
            MenuTab_Object = new System.Windows.Controls.Ribbon.RibbonTab();
            MenuTab_Object.Header = iasm.Module.GetAppResource("", "객체", "", "", "");
            TopRibbon.Items.Add(MenuTab_Object);
            {
                Menu_GroupInfo Objectinfo = new Menu_GroupInfo();
                Objectinfo.GroupKey = Menu_Object;
                Objectinfo.GroupHeader = iasm.Module.GetAppResource("", "객체", "", "", "");
                // This lambda is identical to the shapes one except that it captures
                // MenuTab_Object and Objectinfo. Each brace block has its own scope, so the name
                // addbutton can be reused.
                Action<string> addbutton = (string ValueKey) =>
                {
                    CreateMenuButton(MenuTab_Object, Objectinfo, ValueKey, GetKeyText(ValueKey), IconLocation(ValueKey), IconLocation(ValueKey), GetKeyText(ValueKey), "");
                };
                // Eight object keys are added, from numeric display through the range bar.
                addbutton(Menu_BD_NumberDisplay);
                addbutton(Menu_BD_ScreenSwitch);
                addbutton(Menu_BD_Pannel);
                addbutton(Menu_BD_Animation);
                addbutton(Menu_BD_RotateAnimation);
                addbutton(Menu_BD_DateTime);
                addbutton(Menu_BD_PointBar);
                addbutton(Menu_BD_RangeBar);
            }



            // The graphs tab is a third use of the keyed lambda pattern, under the Menu_Graph
            // group key.
            MenuTab_Graph = new System.Windows.Controls.Ribbon.RibbonTab();
            MenuTab_Graph.Header = iasm.Module.GetAppResource("", "그래프", "", "", "");
            TopRibbon.Items.Add(MenuTab_Graph);
            {
                Menu_GroupInfo Graphinfo = new Menu_GroupInfo();
                Graphinfo.GroupKey = Menu_Graph;
                Graphinfo.GroupHeader = iasm.Module.GetAppResource("", "그래프", "", "", "");
                // This lambda captures MenuTab_Graph and Graphinfo. As before, label and title
                // both come from GetKeyText and the description is empty.
                Action<string> addbutton = (string ValueKey) =>
                {
                    CreateMenuButton(MenuTab_Graph, Graphinfo, ValueKey, GetKeyText(ValueKey), IconLocation(ValueKey), IconLocation(ValueKey), GetKeyText(ValueKey), "");
                };
                // Fourteen graph keys are added, all into the single Graphinfo group.
                addbutton(Menu_BD_RectBarGraph);
                addbutton(Menu_BD_LineGraph);
                addbutton(Menu_BD_TrendGraph);
                addbutton(Menu_BD_TimeBaseGraph);
                addbutton(Menu_BD_SpectrumGraph);
                addbutton(Menu_BD_OrbitGraph);
                addbutton(Menu_BD_TimebaseXYGraph);
                addbutton(Menu_BD_XYGraph);
                addbutton(Menu_BD_ShaftCenterLine);
                addbutton(Menu_BD_3DGraph);
                addbutton(Menu_BD_PolarGraph);
                addbutton(Menu_BD_RadarGraph);
                addbutton(Menu_BD_PannelGraph);
                addbutton(Menu_BD_PieGraph);
            }

            // The edit tab holds four groups, each built in its own brace block: undo/redo,
            // grouping, editing and rotation. Unlike the keyed tabs, every label, title and
            // description here is written out through GetAppResource.
            MenuTab_Edit = new System.Windows.Controls.Ribbon.RibbonTab();
            MenuTab_Edit.Header = iasm.Module.GetAppResource("", "편집", "", "", "");
            TopRibbon.Items.Add(MenuTab_Edit);
            {
                // The undo/redo group uses the Menu_EditUndoRedo key and holds exactly two
                // buttons.
                Menu_GroupInfo gunre = new Menu_GroupInfo();
                gunre.GroupKey = Menu_EditUndoRedo;
                gunre.GroupHeader = iasm.Module.GetAppResource("", "수정", "", "", "");
                CreateMenuButton(MenuTab_Edit, gunre, Menu_Edit_Undo, iasm.Module.GetAppResource("", "뒤로가기", "", "", ""), IconLocation(Menu_Edit_Undo), IconLocation(Menu_Edit_Undo), iasm.Module.GetAppResource("", "뒤로가기", "", "", ""), iasm.Module.GetAppResource("", "실행을 취소 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, gunre, Menu_Edit_Redo, iasm.Module.GetAppResource("", "앞으로가기", "", "", ""), IconLocation(Menu_Edit_Redo), IconLocation(Menu_Edit_Redo), iasm.Module.GetAppResource("", "앞으로가기", "", "", ""), iasm.Module.GetAppResource("", "취소를 재실행 합니다.", "", "", ""));
            }
            {
                // The grouping group offers group and ungroup, and both descriptions refer to the
                // currently selected objects.
                Menu_GroupInfo gungu = new Menu_GroupInfo();
                gungu.GroupKey = Menu_EditGroupUnGroup;
                gungu.GroupHeader = iasm.Module.GetAppResource("", "그룹화", "", "", "");
                CreateMenuButton(MenuTab_Edit, gungu, Menu_Edit_Group, iasm.Module.GetAppResource("", "그룹화", "", "", ""), IconLocation(Menu_Edit_Group), IconLocation(Menu_Edit_Group), iasm.Module.GetAppResource("", "그룹화하기", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체를 그룹화 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, gungu, Menu_Edit_UnGroup, iasm.Module.GetAppResource("", "그룹화해제", "", "", ""), IconLocation(Menu_Edit_UnGroup), IconLocation(Menu_Edit_UnGroup), iasm.Module.GetAppResource("", "그룹화해제 하기", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체를 그룹화를 해제 합니다.", "", "", ""));
            }
            {
                // The editing group holds six buttons: delete, copy, paste, cut, select all and
                // delete all. All six share the gedit group info.
                Menu_GroupInfo gedit = new Menu_GroupInfo();
                gedit.GroupKey = Menu_EditModify;
                gedit.GroupHeader = iasm.Module.GetAppResource("", "편집", "", "", "");
                CreateMenuButton(MenuTab_Edit, gedit, Menu_Edit_Delete, iasm.Module.GetAppResource("", "삭제", "", "", ""), IconLocation(Menu_Edit_Delete), IconLocation(Menu_Edit_Delete), iasm.Module.GetAppResource("", "삭제", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체를 삭제 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, gedit, Menu_Edit_Copy, iasm.Module.GetAppResource("", "복사", "", "", ""), IconLocation(Menu_Edit_Copy), IconLocation(Menu_Edit_Copy), iasm.Module.GetAppResource("", "복사", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체를 복사 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, gedit, Menu_Edit_Paste, iasm.Module.GetAppResource("", "붙여넣기", "", "", ""), IconLocation(Menu_Edit_Paste), IconLocation(Menu_Edit_Paste), iasm.Module.GetAppResource("", "붙여넣기", "", "", ""), iasm.Module.GetAppResource("", "복사된 객체를 붙여넣기 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, gedit, Menu_Edit_Cut, iasm.Module.GetAppResource("", "잘라내기", "", "", ""), IconLocation(Menu_Edit_Cut), IconLocation(Menu_Edit_Cut), iasm.Module.GetAppResource("", "잘라내기", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체를 잘라내기 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, gedit, Menu_Edit_ALLSelected, iasm.Module.GetAppResource("", "전체선택", "", "", ""), IconLocation(Menu_Edit_ALLSelected), IconLocation(Menu_Edit_ALLSelected), iasm.Module.GetAppResource("", "전체선택", "", "", ""), iasm.Module.GetAppResource("", "전체 객체를 선택 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, gedit, Menu_Edit_ALLDelete, iasm.Module.GetAppResource("", "전체삭제", "", "", ""), IconLocation(Menu_Edit_ALLDelete), IconLocation(Menu_Edit_ALLDelete), iasm.Module.GetAppResource("", "전체삭제", "", "", ""), iasm.Module.GetAppResource("", "전체 객체를 삭제 합니다.", "", "", ""));
            }
            {
                // The rotation group covers left and right rotation plus horizontal and vertical
                // mirroring, keyed RotateL, RotateR, RotateH and RotateV.
                Menu_GroupInfo grotate = new Menu_GroupInfo();
                grotate.GroupKey = Menu_EditRotate;
                grotate.GroupHeader = iasm.Module.GetAppResource("", "회전", "", "", "");
                CreateMenuButton(MenuTab_Edit, grotate, Menu_Edit_RotateL, iasm.Module.GetAppResource("", "왼쪽회전", "", "", ""), IconLocation(Menu_Edit_RotateL), IconLocation(Menu_Edit_RotateL), iasm.Module.GetAppResource("", "왼쪽회전", "", "", ""), iasm.Module.GetAppResource("", "객체를 왼쪽으로 회전 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, grotate, Menu_Edit_RotateR, iasm.Module.GetAppResource("", "오른쪽회전", "", "", ""), IconLocation(Menu_Edit_RotateR), IconLocation(Menu_Edit_RotateR), iasm.Module.GetAppResource("", "오른쪽회전", "", "", ""), iasm.Module.GetAppResource("", "객체를 오른쪽으로 회전 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, grotate, Menu_Edit_RotateH, iasm.Module.GetAppResource("", "좌우대칭", "", "", ""), IconLocation(Menu_Edit_RotateH), IconLocation(Menu_Edit_RotateH), iasm.Module.GetAppResource("", "좌우대칭", "", "", ""), iasm.Module.GetAppResource("", "객체를 좌우대칭 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Edit, grotate, Menu_Edit_RotateV, iasm.Module.GetAppResource("", "상하대칭", "", "", ""), IconLocation(Menu_Edit_RotateV), IconLocation(Menu_Edit_RotateV), iasm.Module.GetAppResource("", "상하대칭", "", "", ""), iasm.Module.GetAppResource("", "객체를 상하대칭 합니다.", "", "", ""));
            }

            // The view tab handles zoom and fit. From here on, buttons pass "" as the second icon
            // argument where the project and edit tabs passed IconLocation twice.
            MenuTab_Show = new System.Windows.Controls.Ribbon.RibbonTab();
            MenuTab_Show.Header = iasm.Module.GetAppResource("", "보기", "", "", "");
            TopRibbon.Items.Add(MenuTab_Show);
            {
                // The basic zoom group holds zoom in, zoom out and a reset to 100%.
                Menu_GroupInfo gzoom = new Menu_GroupInfo();
                gzoom.GroupKey = Menu_Show_Zooom;
                gzoom.GroupHeader = iasm.Module.GetAppResource("", "기본", "", "", "");
                CreateMenuButton(MenuTab_Show, gzoom, Menu_Show_zoom_in, iasm.Module.GetAppResource("", "확대", "", "", ""), IconLocation(Menu_Show_zoom_in), "", iasm.Module.GetAppResource("", "확대", "", "", ""), iasm.Module.GetAppResource("", "화면 영역을 확대 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Show, gzoom, Menu_Show_zoom_out, iasm.Module.GetAppResource("", "축소", "", "", ""), IconLocation(Menu_Show_zoom_out), "", iasm.Module.GetAppResource("", "축소", "", "", ""), iasm.Module.GetAppResource("", "화면 영역을 축소 합니다.", "", "", ""));
                // The 100% button's description says it returns a zoomed-in or zoomed-out view to
                // 100%.
                CreateMenuButton(MenuTab_Show, gzoom, Menu_Show_zoom_100, iasm.Module.GetAppResource("", "100%", "", "", ""), IconLocation(Menu_Show_zoom_100), "", iasm.Module.GetAppResource("", "배율 100%", "", "", ""), iasm.Module.GetAppResource("", "확대 또는 축소 상태인 화면 영역을 100% 상태로 변경 합니다.", "", "", ""));
            }
            {
                // The screen group fits the view to the whole work area, to its width, or to its
                // height.
                Menu_GroupInfo gscreen = new Menu_GroupInfo();
                gscreen.GroupKey = Menu_Show_Screen;
                gscreen.GroupHeader = iasm.Module.GetAppResource("", "화면", "", "", "");
                CreateMenuButton(MenuTab_Show, gscreen, Menu_Show_zoom_size, iasm.Module.GetAppResource("", "화면맞춤", "", "", ""), IconLocation(Menu_Show_zoom_size), "", iasm.Module.GetAppResource("", "작업영역에 맞게 확대", "", "", ""), iasm.Module.GetAppResource("", "작업영역에 맞게 확대 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Show, gscreen, Menu_Show_zoom_width, iasm.Module.GetAppResource("", "너비확대", "", "", ""), IconLocation(Menu_Show_zoom_width), "", iasm.Module.GetAppResource("", "작업영역 너비에 맞게 확대", "", "", ""), iasm.Module.GetAppResource("", "작업영역 너비에 맞게 확대 합니다.", "", "", ""));
                CreateMenuButton(MenuTab_Show, gscreen, Menu_Show_zoom_height, iasm.Module.GetAppResource("", "높이확대", "", "", ""), IconLocation(Menu_Show_zoom_height), "", iasm.Module.GetAppResource("", "작업영역 높이에 맞게 확대", "", "", ""), iasm.Module.GetAppResource("", "작업영역 높이에 맞게 확대 합니다.", "", "", ""));
            }
            {
                // The advanced zoom group reuses the local name gzoom, which is allowed because
                // the earlier gzoom lives in a closed brace block. Its key, Menu_Show_Advanced, is
                // different.
                Menu_GroupInfo gzoom = new Menu_GroupInfo();
                gzoom.GroupKey = Menu_Show_Advanced;
                gzoom.GroupHeader = iasm.Module.GetAppResource("", "고급", "", "", "");
                CreateMenuButton(MenuTab_Show, gzoom, Menu_Show_zoom_object, iasm.Module.GetAppResource("", "객체확대", "", "", ""), IconLocation(Menu_Show_zoom_object), "", iasm.Module.GetAppResource("", "선택된 객체의 영역에 맞게 확대", "", "", ""), iasm.Module.GetAppResource("", "선택한 객체의 작업 영역에 맞게 확대 합니다.", "", "", ""));
                // Pan and area zoom are built with CreateMenuToggleButton rather than
                // CreateMenuButton. They are the only two toggle buttons on this ribbon.
                CreateMenuToggleButton(MenuTab_Show, gzoom, Menu_Show_zoom_pan, iasm.Module.GetAppResource("", "화면팬", "", "", ""), IconLocation(Menu_Show_zoom_pan), "", iasm.Module.GetAppResource("", "화면팬", "", "", ""), iasm.Module.GetAppResource("", "화면팬 기능을 사용합니다.", "", "", ""));
                // Per its description, area zoom lets the user drag in the view so that the
                // dragged rectangle is enlarged to the work-area size.
                CreateMenuToggleButton(MenuTab_Show, gzoom, Menu_Show_zoom_rect, iasm.Module.GetAppResource("", "부분확대", "", "", ""), IconLocation(Menu_Show_zoom_rect), "", iasm.Module.GetAppResource("", "선택영역을 작업영역 크기로 확대", "", "", ""), iasm.Module.GetAppResource("", "화면영역에서 드래그 하면 선택한 영역이 작업 영역 크기로 확대", "", "", ""));
                // The zoom percentages are stored as strings in ascending order, ten entries from
                // 10 to 1000.
                List<string> ScaleValue = new List<string>();
                ScaleValue.Add("10");
                ScaleValue.Add("30");
                ScaleValue.Add("50");
                ScaleValue.Add("80");
                ScaleValue.Add("100");
                ScaleValue.Add("200");
                ScaleValue.Add("250");
                ScaleValue.Add("300");
                ScaleValue.Add("500");
                ScaleValue.Add("1000");
                // Counting from zero, entry 4 of ScaleValue is "100", which is the value the 100%
                // button uses. CreateMenuComboBox receives that 4 together with the list, so
                // inserting entries before "100" shifts which string sits at that position. Label,
                // title and description are all empty, and only the icon is supplied.
                CreateMenuComboBox(ScaleValue, 4, MenuTab_Show, gzoom, Menu_Show_zoom_value, "", IconLocation(Menu_Show_zoom_value), "", "", "");
            }

            // The alignment tab is built differently from the others. Its buttons come loose from
            // CreateMenuCustomButton and are placed into grids by hand.
            MenuTab_ViewAlign = new System.Windows.Controls.Ribbon.RibbonTab();
            MenuTab_ViewAlign.Header = iasm.Module.GetAppResource("", "정렬", "", "", "");
            TopRibbon.Items.Add(MenuTab_ViewAlign);
            {
                // This group holds the six edge and center alignments, under the Menu_View_align
                // key.
                Menu_GroupInfo gzoom = new Menu_GroupInfo();
                gzoom.GroupKey = Menu_View_align;
                gzoom.GroupHeader = iasm.Module.GetAppResource("", "기본", "", "", "");
                // CreateMenuCustomButton takes no tab or group and returns the RibbonButton, so
                // this code must place the button itself. Its argument order also differs from
                // CreateMenuButton: key, label, an empty string, then IconLocation, title and
                // description.
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_btnh0 = CreateMenuCustomButton(Menu_View_alignTop, iasm.Module.GetAppResource("", "상단", "", "", ""), "", IconLocation(Menu_View_alignTop), iasm.Module.GetAppResource("", "상단", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 위쪽에 위치한 객체 상단을 기준으로 이동 시킵니다.", "", "", ""));
                // Every alignment button gets 4 units of margin above and below and none at the
                // sides, which spaces the two grid rows apart.
                Menu_View_align_btnh0.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_btnh1 = CreateMenuCustomButton(Menu_View_alignLeft, iasm.Module.GetAppResource("", "왼쪽", "", "", ""), "", IconLocation(Menu_View_alignLeft), iasm.Module.GetAppResource("", "왼쪽", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 왼쪽에 위치한 객체의 좌측을 기준으로 이동시킵니다.", "", "", ""));
                Menu_View_align_btnh1.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_btnh2 = CreateMenuCustomButton(Menu_View_align_vertical_center, iasm.Module.GetAppResource("", "중앙", "", "", ""), "", IconLocation(Menu_View_align_vertical_center), iasm.Module.GetAppResource("", "중앙", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들의 Y축의 중앙 기준이 일치하도록 이동시킵니다.", "", "", ""));
                Menu_View_align_btnh2.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_btnh3 = CreateMenuCustomButton(Menu_View_align_horizontal_center, iasm.Module.GetAppResource("", "가운데", "", "", ""), "", IconLocation(Menu_View_align_horizontal_center), iasm.Module.GetAppResource("", "가운데", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들의 X축의 중앙 기준이 일치하도록 이동시킵니다.", "", "", ""));
                Menu_View_align_btnh3.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_btnh4 = CreateMenuCustomButton(Menu_View_align_bottom_edge, iasm.Module.GetAppResource("", "하단", "", "", ""), "", IconLocation(Menu_View_align_bottom_edge), iasm.Module.GetAppResource("", "하단", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 아래쪽에 위치한 객체의 하단을 기준으로 정렬합니다.", "", "", ""));
                Menu_View_align_btnh4.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_btnh5 = CreateMenuCustomButton(Menu_View_align_right_edge, iasm.Module.GetAppResource("", "오른쪽", "", "", ""), "", IconLocation(Menu_View_align_right_edge), iasm.Module.GetAppResource("", "오른쪽", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 오른쪽에 위치한 객체의 우측을 기준으로 이동시킵니다.", "", "", ""));
                Menu_View_align_btnh5.Margin = new Thickness(0, 4, 0, 4);

                // A UniformGrid fills row by row, so add order, not the variable suffix, decides
                // placement. With 2 rows and 3 columns, row one is top, Y-center and bottom, and
                // row two is left, X-center and right. Vertical-axis alignments therefore sit
                // above their horizontal counterparts.
                var grid = new System.Windows.Controls.Primitives.UniformGrid();
                grid.Rows = 2;
                grid.Columns = 3;
                grid.Children.Add(Menu_View_align_btnh0);
                grid.Children.Add(Menu_View_align_btnh2);
                grid.Children.Add(Menu_View_align_btnh4);
                grid.Children.Add(Menu_View_align_btnh1);
                grid.Children.Add(Menu_View_align_btnh3);
                grid.Children.Add(Menu_View_align_btnh5);
                // MenuGroupsAdd receives only the group info and the finished grid, with no tab
                // argument. The whole 2x3 block is handed over as one element.
                MenuGroupsAdd(gzoom, grid);
            }

            {
                // The screen group holds two buttons that align the selection to the center of the
                // screen, one horizontally and one vertically.
                Menu_GroupInfo gzoom = new Menu_GroupInfo();
                gzoom.GroupKey = Menu_View_screen;
                gzoom.GroupHeader = iasm.Module.GetAppResource("", "화면", "", "", "");
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_screen_btnh0 = CreateMenuCustomButton(Menu_View_align_screen_horizontal_center, iasm.Module.GetAppResource("", "화면 수평 가운데", "", "", ""), "", IconLocation(Menu_View_align_screen_horizontal_center), iasm.Module.GetAppResource("", "화면 수평 가운데", "", "", ""), iasm.Module.GetAppResource("", "화면 중앙 기준으로 수평 졍렬 합니다.", "", "", ""));
                Menu_View_align_screen_btnh0.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_screen_btnh1 = CreateMenuCustomButton(Menu_View_align_screen_vertical_center, iasm.Module.GetAppResource("", "화면 수직 가운데", "", "", ""), "", IconLocation(Menu_View_align_screen_vertical_center), iasm.Module.GetAppResource("", "화면 수직 가운데", "", "", ""), iasm.Module.GetAppResource("", "화면 중앙 기준으로 수직 정렬 합니다.", "", "", ""));
                Menu_View_align_screen_btnh1.Margin = new Thickness(0, 4, 0, 4);
                // With 2 rows and 1 column, the two buttons are stacked: horizontal centering on
                // top, vertical centering below.
                var grid = new System.Windows.Controls.Primitives.UniformGrid();
                grid.Rows = 2;
                grid.Columns = 1;
                grid.Children.Add(Menu_View_align_screen_btnh0);
                grid.Children.Add(Menu_View_align_screen_btnh1);
                MenuGroupsAdd(gzoom, grid);
            }

            {
                // The size group combines equal-spacing buttons with match-smallest and
                // match-largest sizing, in both directions.
                Menu_GroupInfo gzoom = new Menu_GroupInfo();
                gzoom.GroupKey = Menu_View_size;
                gzoom.GroupHeader = iasm.Module.GetAppResource("", "크기", "", "", "");
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_space_vertibtnh0 = CreateMenuCustomButton(Menu_View_Space_verti, iasm.Module.GetAppResource("", "객체 기준 수직 간격 맞춤", "", "", ""), "", IconLocation(Menu_View_Space_verti), iasm.Module.GetAppResource("", "객체 기준 수직 간격 맞춤", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들의 수직간격이 같도록 정렬합니다.", "", "", ""));
                Menu_View_align_space_vertibtnh0.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_space_horibtnh1 = CreateMenuCustomButton(Menu_View_Space_hori, iasm.Module.GetAppResource("", "객체 기준 수평 간격 맞춤", "", "", ""), "", IconLocation(Menu_View_Space_hori), iasm.Module.GetAppResource("", "객체 기준 수평 간격 맞춤", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들의 수평간격이 같도록 정렬합니다.", "", "", ""));
                Menu_View_align_space_horibtnh1.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_size_vertibtnh2 = CreateMenuCustomButton(Menu_View_align_Ssize_verti, iasm.Module.GetAppResource("", "작은 사이즈로 높이 맞춤", "", "", ""), "", IconLocation(Menu_View_align_Ssize_verti), iasm.Module.GetAppResource("", "작은 사이즈로 높이 맞춤", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 작은 사이즈의 높이로 맞춥니다.", "", "", ""));
                Menu_View_align_size_vertibtnh2.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_size_vertibtnh3 = CreateMenuCustomButton(Menu_View_align_Lsize_verti, iasm.Module.GetAppResource("", "큰 사이즈로 높이 맞춤", "", "", ""), "", IconLocation(Menu_View_align_Lsize_verti), iasm.Module.GetAppResource("", "큰 사이즈로 높이 맞춤", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 큰 사이즈의 높이로 맞춥니다.", "", "", ""));
                Menu_View_align_size_vertibtnh3.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_size_horibtnh4 = CreateMenuCustomButton(Menu_View_align_Ssize_hori, iasm.Module.GetAppResource("", "작은 사이즈로 너비 맞춤", "", "", ""), "", IconLocation(Menu_View_align_Ssize_hori), iasm.Module.GetAppResource("", "작은 사이즈로 너비 맞춤", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 작은 사이즈의 넓이로 맞춥니다.", "", "", ""));
                Menu_View_align_size_horibtnh4.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_size_horibtnh5 = CreateMenuCustomButton(Menu_View_align_Lsize_hori, iasm.Module.GetAppResource("", "큰 사이즈로 너비 맞춤", "", "", ""), "", IconLocation(Menu_View_align_Lsize_hori), iasm.Module.GetAppResource("", "큰 사이즈로 너비 맞춤", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체들 중 가장 큰 사이즈의 넓이로 맞춥니다.", "", "", ""));
                Menu_View_align_size_horibtnh5.Margin = new Thickness(0, 4, 0, 4);
                // Row one gets vertical spacing, smallest height and largest height, and row two
                // gets horizontal spacing, smallest width and largest width. The grid has exactly
                // six cells, so adding a button here also means changing Rows or Columns.
                var grid = new System.Windows.Controls.Primitives.UniformGrid();
                grid.Rows = 2;
                grid.Columns = 3;
                grid.Children.Add(Menu_View_align_space_vertibtnh0);
                grid.Children.Add(Menu_View_align_size_vertibtnh2);
                grid.Children.Add(Menu_View_align_size_vertibtnh3);
                grid.Children.Add(Menu_View_align_space_horibtnh1);
                grid.Children.Add(Menu_View_align_size_horibtnh4);
                grid.Children.Add(Menu_View_align_size_horibtnh5);
                MenuGroupsAdd(gzoom, grid);
            }
            {
                // The order group moves selected objects through the stacking order, to the very
                // front or back or one step at a time.
                Menu_GroupInfo gzoom = new Menu_GroupInfo();
                gzoom.GroupKey = Menu_View_order;
                gzoom.GroupHeader = iasm.Module.GetAppResource("", "순서", "", "", "");
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_ordervibtnh0 = CreateMenuCustomButton(Menu_View_frontTop, iasm.Module.GetAppResource("", "맨앞으로", "", "", ""), "", IconLocation(Menu_View_frontTop), iasm.Module.GetAppResource("", "맨앞으로", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체의 순서를 맨앞으로 이동합니다.", "", "", ""));
                Menu_View_align_ordervibtnh0.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_ordervibtnh1 = CreateMenuCustomButton(Menu_View_front, iasm.Module.GetAppResource("", "앞으로", "", "", ""), "", IconLocation(Menu_View_front), iasm.Module.GetAppResource("", "앞으로", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체의 순서를 앞으로 이동합니다.", "", "", ""));
                Menu_View_align_ordervibtnh1.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_ordervibtnh2 = CreateMenuCustomButton(Menu_View_backTop, iasm.Module.GetAppResource("", "맨뒤로", "", "", ""), "", IconLocation(Menu_View_backTop), iasm.Module.GetAppResource("", "맨뒤로", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체의 순서를 맨뒤로 이동합니다.", "", "", ""));
                Menu_View_align_ordervibtnh2.Margin = new Thickness(0, 4, 0, 4);
                System.Windows.Controls.Ribbon.RibbonButton Menu_View_align_ordervibtnh3 = CreateMenuCustomButton(Menu_View_back, iasm.Module.GetAppResource("", "뒤로", "", "", ""), "", IconLocation(Menu_View_back), iasm.Module.GetAppResource("", "뒤로", "", "", ""), iasm.Module.GetAppResource("", "선택된 객체의 순서를 뒤로 이동합니다.", "", "", ""));
                Menu_View_align_ordervibtnh3.Margin = new Thickness(0, 4, 0, 4);
                // In this 2x2 layout, row one is bring-to-front and bring-forward, and row two is
                // send-to-back and send-backward. Each front action sits directly above its
                // matching back action.
                var grid = new System.Windows.Controls.Primitives.UniformGrid();
                grid.Rows = 2;
                grid.Columns = 2;
                grid.Children.Add(Menu_View_align_ordervibtnh0);
                grid.Children.Add(Menu_View_align_ordervibtnh1);
                grid.Children.Add(Menu_View_align_ordervibtnh2);
                grid.Children.Add(Menu_View_align_ordervibtnh3);
                MenuGroupsAdd(gzoom, grid);
            }
            {
                // The advanced tab is created inside this block, after its first group info, and
                // is the last tab added to TopRibbon. It therefore appears rightmost.
                Menu_GroupInfo gset = new Menu_GroupInfo();
                gset.GroupKey = Menu_Set_Group;
                gset.GroupHeader = iasm.Module.GetAppResource("", "고급", "", "", "");
                MenuTab_Setting = new System.Windows.Controls.Ribbon.RibbonTab();
                MenuTab_Setting.Header = iasm.Module.GetAppResource("", "고급", "", "", "");
                TopRibbon.Items.Add(MenuTab_Setting);
                // The view-options button uses the Menu_Set_0 key and, like the view-tab buttons,
                // passes "" as its second icon argument.
                CreateMenuButton(MenuTab_Setting, gset, Menu_Set_0, iasm.Module.GetAppResource("", "보기옵션", "", "", ""), IconLocation(Menu_Set_0), "", iasm.Module.GetAppResource("", "보기옵션", "", "", ""), iasm.Module.GetAppResource("", "보기 옵션을 설정 합니다.", "", "", ""));
            }
            {
                // This group depends on MenuTab_Setting having been assigned in the previous
                // block. Moving this block earlier would pass whatever value the field held
                // before.
                Menu_GroupInfo gset = new Menu_GroupInfo();
                gset.GroupKey = Menu_Set_GroupSim;
                gset.GroupHeader = iasm.Module.GetAppResource("", "모니터링", "", "", "");
                // The simulation button is placed in a separate group headed for monitoring, keyed
                // Menu_Set_GroupSim.
                CreateMenuButton(MenuTab_Setting, gset, Menu_Set_2, iasm.Module.GetAppResource("", "시물레이션", "", "", ""), IconLocation(Menu_Set_2), "", iasm.Module.GetAppResource("", "시물레이션", "", "", ""), iasm.Module.GetAppResource("", "시물레이션을 실행 합니다.", "", "", ""));
            }
            // The event is raised after all eight tabs exist, carrying both the ribbon and this
            // control. Handlers therefore work on a fully built ribbon, and the null-conditional
            // call does nothing when there are no subscribers.
            MenuCreateEvent?.Invoke(this, new MenuCreateEventArgs() { MenuRibbon = TopRibbon, Main = this });
        }

        #endregion
        #endregion
    }
}
