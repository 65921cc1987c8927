/*
 * Applies ribbon check-item toggles to the application. MenuLinkCheck takes an item's name and new
 * check state and matches the name against the RB constants in one if/else chain. Display toggles
 * store the state in a PROJECTDEFINE flag, then copy it onto every MainDraw canvas found by
 * walking each project's screens through DockMain_GetScreenData. Object-view toggles swap the
 * item's 16 and 32 pixel glyphs and pass the state to per-project helpers, while drag-mode toggles
 * switch MouseDragMode and uncheck the opposite item. Layout-panel toggles only pick a panel,
 * which a shared tail opens or closes through the dock controller before MenuCanExec runs.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;
using System.Windows;
using static System.Net.Mime.MediaTypeNames;
using Image = System.Windows.Controls.Image;
using sydetro.Wpf.MarkupExtensions;

namespace ClientSolution
{
    public partial class MainWindow
    {
        #region 메뉴 리본 Function

        #region 함수
        //BSP Ver2.0 메뉴 체크상태 반영 함순
        public void MenuLinkCheck(object sender, string Name, bool? isChecked)
        {
            //이름이 없는 것은 스킵
            if (Name == "") return;

            // Stays null in every branch except the RB25 panel items. Only a non-null value
            // reaches the dock open/close step after the chain, so the display and drag-mode
            // branches skip that step.
            LayoutPanel BTN = null;
            #region 메뉴 항목별 제어
            // Names are compared with string equality in a single else-if chain, so at most one
            // branch runs per call. A name that matches no constant, or a null name that got past
            // the empty check, runs no branch and goes straight to the final MenuCanExec call.
            if (Name == RB13_1)
            {

                // The global flag is written first, so the new state is kept in PROJECTDEFINE even
                // when a screen has no open canvas. The loop below then copies the flag to each
                // open MainDraw.
                PROJECTDEFINE.isFixPinShow = ExtensionObject.ToBool(isChecked);

                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        // DockMain_GetScreenData gives the docked container for a screen, or null
                        // for a screen without one, and null screens are skipped.
                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        // The exact type test passes only an object whose runtime type is
                        // DocumentPanel itself, so a subclass is skipped here. The same holds for
                        // the MainDraw test on the panel content, and every canvas loop in this
                        // method repeats both tests.
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
                                if (_MainPNL != null) _MainPNL.isFixPinShow = PROJECTDEFINE.isFixPinShow;
                            }
                        }
                    }
                }

            }
           
            //BSP Ver2.0 RB16_1 객체 표시 버튼 제어
            else if (Name == RB16_1)
            {
                //BSP Ver2.0 메뉴에 체크 여부에 따른 변화
                BarCheckItem item = (BarCheckItem)sender;
                // The sender must be a BarCheckItem in the three RB16 branches, or the cast above
                // throws InvalidCastException. Comparing the nullable bool with true treats both
                // false and null as unchecked, so a null state selects the off glyph and is still
                // passed unchanged to ObjectONOFF.
                if (isChecked == true)
                {
                    // Each state sets two glyphs from the same image key, size 16 for Glyph and 32
                    // for LargeGlyph, so the small and large ribbon icons always match.
                    item.Glyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_on", 16);
                    item.LargeGlyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_on", 32);
                }
                else
                {
                    item.Glyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_Off", 16);
                    item.LargeGlyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_Off", 32);
                }

                //BSP Ver2.0 화면 업데이트
                foreach (ProjectData p in ALLPROJECT) ObjectONOFF(p, isChecked);
            }
            else if (Name == RB16_2)
            {
                //BSP Ver2.0 메뉴에 체크 여부에 따른 변화
                BarCheckItem item = (BarCheckItem)sender;
                // Same glyph swap as the RB16_1 branch with the id image keys. The raw nullable
                // state then goes to ObjectIDOn for every project.
                if (isChecked == true)
                {
                    item.Glyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_id_on", 16);
                    item.LargeGlyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_id_on", 32);
                }
                else
                {
                    item.Glyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_id_off", 16);
                    item.LargeGlyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_id_off", 32);
                }

                //BSP Ver2.0 화면 업데이트
                foreach (ProjectData p in ALLPROJECT) ObjectIDOn(p, isChecked);
            }
            else if (Name == RB16_3)
            {
                //BSP Ver2.0 메뉴에 체크 여부에 따른 변화
                BarCheckItem item = (BarCheckItem)sender;
                // Same glyph swap with the address image keys, followed by ObjectAddressOn for
                // every project.
                if (isChecked == true)
                {
                    item.Glyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_address_on", 16);
                    item.LargeGlyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_address_on", 32);
                }
                else
                {
                    item.Glyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_address_off", 16);
                    item.LargeGlyph = (System.Windows.Media.ImageSource)IMGME.GetTransformedBitmap("Menu_View_object_address_off", 32);
                }

                //BSP Ver2.0 화면 업데이트
                foreach (ProjectData p in ALLPROJECT) ObjectAddressOn(p, isChecked);
            }
          
            else if (Name == RB17_4)
            {
                // Unlike RB13_1, the canvas copy below branches on the stored flag rather than on
                // isChecked, so each canvas receives exactly the value kept in PROJECTDEFINE.
                PROJECTDEFINE.ShowGridLine = ExtensionObject.ToBool(isChecked);

                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
                                if (PROJECTDEFINE.ShowGridLine) _MainPNL.ShowGridLine = true; else _MainPNL.ShowGridLine = false;
                            }
                        }
                    }
                }

            }
            else if (Name == RB17_2)
            {
                // The margin state lives in the nested ObjectCONFIG.VIewOption. Canvases get it
                // through SETMarginLine(true or false) rather than a property assignment.
                PROJECTDEFINE.ObjectCONFIG.VIewOption.isMarginView = ExtensionObject.ToBool(isChecked);

                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
                                if (PROJECTDEFINE.ObjectCONFIG.VIewOption.isMarginView) _MainPNL.SETMarginLine(true); else _MainPNL.SETMarginLine(false);
                            }
                        }
                    }
                }

            }

            else if (Name == RB17_3)
            {
                // Same pattern as the grid-line branch: the global support-line flag is stored
                // first, then mirrored onto each open canvas.
                PROJECTDEFINE.isShowSupportLine = ExtensionObject.ToBool(isChecked);

                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
                                if (PROJECTDEFINE.isShowSupportLine) _MainPNL.isShowSupportLine = true; else _MainPNL.isShowSupportLine = false;
                            }
                        }
                    }
                }

            }

            else if (Name == RB6_1)
            {

                // This branch also sets the menu item's own check state through SetMenuChecked,
                // using the same converted value, before the canvases are updated. RB6_2 below
                // does the same for the object selection flag.
                PROJECTDEFINE.isSelectedShape = ExtensionObject.ToBool(isChecked);
                SetMenuChecked(RB6_1, ExtensionObject.ToBool(isChecked));
                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
               
                                if (PROJECTDEFINE.isSelectedShape) _MainPNL.isSelectedShape = true; else _MainPNL.isSelectedShape = false;
                            }
                        }
                    }
                }

            }
            else if (Name == RB6_2)
            {

                PROJECTDEFINE.isSelectedObejct = ExtensionObject.ToBool(isChecked);
                SetMenuChecked(RB6_2, ExtensionObject.ToBool(isChecked));
                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
                                if (PROJECTDEFINE.isSelectedObejct) _MainPNL.isSelectedObejct = true; else _MainPNL.isSelectedObejct = false;
                            }
                        }
                    }
                }

            }
            else if (Name == RB15_9)
            {
                // Any selection on the last used canvas is cleared before the drag mode changes.
                // This step is skipped when LastDrawPanel is null, for example when no canvas has
                // been used yet.
                if (LastDrawPanel != null) LastDrawPanel.SelectAllNone(true);
                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
                                // Checking RB15_9 puts each canvas into ObjMove and unchecks
                                // RB15_10, so the two drag-mode items are not both shown as
                                // checked. Unchecking returns canvases to SelectRect.
                                // SetMenuChecked runs once per canvas found, so with no open
                                // canvas the other item keeps its state. Example: RB15_10 is
                                // checked and two screens are open; checking RB15_9 moves both
                                // canvases to ObjMove and unchecks RB15_10.
                                if (isChecked == true)
                                {
                                    _MainPNL.MouseDragMode = MainDraw.MouseDragModes.ObjMove;
                                    SetMenuChecked(RB15_10, false);
                                }
                                else _MainPNL.MouseDragMode = MainDraw.MouseDragModes.SelectRect;

                            }
                        }
                    }
                }
            }
            else if (Name == RB15_10)
            {
                if (LastDrawPanel != null) LastDrawPanel.SelectAllNone(true);
                foreach (var prj in ALLPROJECT)
                {
                    foreach (var scr in prj.AllScreens)
                    {

                        object obj = DockMain_GetScreenData(prj, scr);
                        if (obj == null) continue;
                        if (obj.GetType() == typeof(DocumentPanel))
                        {
                            DocumentPanel dock = obj as DocumentPanel;
                            if (dock == null) continue;
                            object target = dock.Content;
                            if (target == null) continue;
                            if (target.GetType() == typeof(MainDraw))
                            {
                                MainDraw _MainPNL = (MainDraw)target;
                                // Mirror of the RB15_9 branch: a check sets ObjEdit and unchecks
                                // RB15_9, and an uncheck sets SelectRect.
                                if (isChecked == true)
                                {
                                    _MainPNL.MouseDragMode = MainDraw.MouseDragModes.ObjEdit;
                                    SetMenuChecked(RB15_9, false);
                                } else _MainPNL.MouseDragMode = MainDraw.MouseDragModes.SelectRect;

                            }
                        }
                    }
                }
            }
         
            else if (Name == RB25_2)
            {
                // The RB25 items only choose which layout panel to open or close; that work
                // happens in the step after the chain.
                BTN = TreeLayOutPanel;
            }
            
            else if (Name == RB25_3)
            {
                BTN = ToolBarLayoutPanel;
            }
            else if (Name == RB25_4)
            {
                BTN = BottomOutputLayoutPanel;
            }
            else if (Name == RB25_5)
            {
                BTN = BottomSearch1LayoutPanel;
            }
            else if (Name == RB25_6)
            {
                BTN = BottomSearch2LayoutPanel;
            }
            else if (Name == RB25_10)
            {
                BTN = BottomErrorLayoutPanel;
            }
            else if (Name == RB25_9)
            {
                BTN = BottomSearchLayoutPanel;
            }
            
            #endregion 

            //BSP Ver2.0 Pannel에 대한 메뉴 챕처
            if (BTN != null)
            {
                // Restore and Activate run only when the panel is closed, and Close runs only when
                // it is open, so repeating the current state does nothing. Example: checking
                // RB25_4 while BottomOutputLayoutPanel is closed restores it and brings it to the
                // front, and checking it again changes nothing. A null state closes the panel, the
                // same as false.
                if (isChecked == true)
                {
                    if (BTN.IsClosed)
                    {
                        DockMain.DockController.Restore(BTN);
                        DockMain.DockController.Activate(BTN);
                    }
                }
                else
                {
                    if (BTN.IsClosed == false)
                    {
                        DockMain.DockController.Close(BTN);
                    }
                }

            }

            // Runs after every branch, including names that match nothing; only the empty-name
            // return at the top skips it. This parameterless MenuCanExec overload is separate from
            // the two-argument method below.
            MenuCanExec();
        }
        #endregion

        //BSP Ver2 메뉴 활성화 비활성화 함수
        public bool MenuCanExec(object sender, string Name)
        {
            // Starts enabled, and no case changes it, so every name, the empty one included,
            // returns true. The sender is never read.
            bool result = true;

            #region 메뉴 항목별 제어

            // The switch holds only the empty-name case, which breaks without touching result.
            switch (Name)
            {
                case "":
                    break;
            }

            #endregion
            return result;
        }

        #endregion
    }
}
