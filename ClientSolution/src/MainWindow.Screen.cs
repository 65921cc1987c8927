/*
 * Sets up a drawing panel for a screen and builds the context-menu items it uses. ScreenInit tags
 * the panel with a draw key and reads its project tag. It builds panels for the screen's
 * master-overlap and overlap screens, then loads the screen's objects. It copies the global view
 * options from PROJECTDEFINE onto the panel and the matching ribbon checks, and, unless the panel
 * is itself an overlap, wires its editing, drag-drop, key, mouse and zoom events. The menu-item
 * builders turn a menu ID into an item stored on the panel, with the click or check action kept in
 * the item's tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using System.Reflection;
using System.ComponentModel;

using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro.Wpf;
using sydetro;
using DevExpress.Xpf.Grid;
using Microsoft.VisualBasic;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow , INotifyPropertyChanged
    {
        /// <summary>
        /// isOverLab defaults to false, so a caller that omits it gets the full event wiring below;
        /// passing true stops after the view options and menu states.
        /// </summary>
        public void ScreenInit(MainDraw DrawPannel, ScreenData Screen, bool isOverLab = false)
        {
            // The key is fixed at 1 for every panel; the same value is stored on the panel and
            // captured by the handlers and drag-drop lambdas below, so the two copies always
            // agree.
            int DrawKey = 1;
            DrawPannel.SetTag("DrawKey", DrawKey);

            // The project is read from the panel tag, so the caller must set "project" before
            // calling; GetProjectPath and the overlap setup both depend on it.
            ProjectData PData = (ProjectData)DrawPannel.GetTag("project");
            
            // The overlap panels are built before this screen's own objects are loaded.
            GraphicDrawingPannelLibraryInitOverLab(DrawPannel, Screen);

            ScreenDataLoad(DrawPannel, Screen, Screen.AllObjects);
            
            ProjectPathData ppd = ProjectDataFuncEx.GetProjectPath(PData);
            DrawPannel.ScreenDataPannelSetting(Screen, PData, ppd);

            // Each view flag is copied from the shared PROJECTDEFINE settings onto the panel and
            // then mirrored on its ribbon item, so every newly initialised panel starts with the
            // current global view state.
            DrawPannel.ShowGridLine = PROJECTDEFINE.ShowGridLine;
            DrawPannel.isMarginLine = PROJECTDEFINE.ObjectCONFIG.VIewOption.isMarginView;
            DrawPannel.isShowSupportLine = PROJECTDEFINE.isShowSupportLine;
            DrawPannel.isSelectedObejct = PROJECTDEFINE.isSelectedObejct;
            DrawPannel.isSelectedShape = PROJECTDEFINE.isSelectedShape;

            SetMenuChecked(RB17_4, PROJECTDEFINE.ShowGridLine);
            SetMenuChecked(RB17_2, PROJECTDEFINE.ObjectCONFIG.VIewOption.isMarginView);
            SetMenuChecked(RB17_3, PROJECTDEFINE.isShowSupportLine);
            SetMenuChecked(RB6_2, PROJECTDEFINE.isSelectedObejct);
            SetMenuChecked(RB6_1, PROJECTDEFINE.isSelectedShape);

            DrawPannel.SETViewOption(PROJECTDEFINE.ObjectCONFIG.VIewOption);

            if (DrawPannel != null)
            {
                // Undo and redo are enabled from the panel's own undo manager, so the ribbon
                // reflects whichever panel was initialised last.
                SetMenuEnable(RB7_1, DrawPannel.DefaultUndoManager.CanUndo, MenuEnableExtension);
                SetMenuEnable(RB7_2, DrawPannel.DefaultUndoManager.CanRedo, MenuEnableExtension);
            }

            if(DrawPannel != null)
            {
                AllDeleteEnableDisable(Screen);
            }

            // The panel's editing events go to DrawPanelHandlers (MainWindow.DrawPanelHandlers.cs),
            // which holds this panel, its screen, project and object key, and to the panel handlers
            // of MainWindow.PanelEvents.xaml.cs.
            if (isOverLab == false)
            {
                DrawPanelHandlers handlers = new DrawPanelHandlers() { DrawPannel = DrawPannel, Owner = this, PData = PData, Screen = Screen, DrawKey = DrawKey };
                DrawPannel.EventDrawItemNewAdd = handlers.OnDrawItemNewAdd;
                DrawPannel.EventDrawItemAdd = handlers.OnDrawItemAdd;
                DrawPannel.UndoListAddEvent = handlers.OnUndoListAdd;
                DrawPannel.EventitemaddComplateOrCancel = handlers.OnItemAddCompleteOrCancel;
                DrawPannel.EventItemDoubleClick = handlers.OnItemDoubleClick;
                DrawPannel.UndoListModifyEvent = handlers.OnUndoListModify;
                DrawPannel.EventTextChanged = handlers.OnTextChanged;
                DrawPannel.UndoListTextChangeEvent = handlers.OnUndoListTextChange;
                DrawPannel.EventItemRemove = handlers.OnItemRemove;
                DrawPannel.UndoListDeleteEvent = handlers.OnUndoListDelete;
                DrawPannel.EventMoveChange = handlers.OnMoveChange;

                DrawPannel.EventRealTimeSizeChange = new Action<List<ShapeEx>>((children) =>
                {
                });

                DrawPannel.EventSizeChange = handlers.OnSizeChange;
                DrawPannel.EventAngleChange = handlers.OnAngleChange;
                DrawPannel.EventItemAlignment = handlers.OnItemAlignment;
                DrawPannel.EventGroupChange = handlers.OnGroupChange;
                DrawPannel.EventEventItemSelected = handlers.OnItemSelected;
                DrawPannel.EventUnDoRedo = handlers.OnUndoRedo;

                // These lambdas capture this call's project, screen and key, so a drop later on
                // runs ObjectLibraryAdd or ImageItemAdd against the screen the panel was set up
                // for.
                DrawPannel.EventObjectDragDrop = new Action<MainDraw, Point, ObjectLibrary>((drawPanel, xy, selectedObject) => ObjectLibraryAdd(PData, Screen, DrawKey, drawPanel, xy, selectedObject));
                DrawPannel.EventControlKeyCopObjectDragDrop = DrawItemAdd;
                DrawPannel.EventImageLibraryDragDrop = new Action<MainDraw, Point, string>((drawPanel, xy, selectedImageLibrary) => ImageItemAdd(PData, drawPanel, Screen, DrawKey, xy, selectedImageLibrary));
                DrawPannel.EventKeyDown = EventKeyDown;
                DrawPannel.EventKeyUp = EventKeyUp;

                // The context menu is built with the same project, screen and key as the handlers.
                ContextMenuInit(DrawPannel, PData, Screen, DrawKey);

                DrawPannel.MousePointEvent = EventMouseMove;
                DrawPannel.ZoomChangeEvent = EventZoom;

                sydetro.ExtensionControl.BeginInvokeEx(DrawPannel, new Action(() =>
                {
                }), System.Windows.Threading.DispatcherPriority.ContextIdle);

            }
        }

        /// <summary>
        /// overlap or overLab 패널 init
        /// </summary>
        public void GraphicDrawingPannelLibraryInitOverLab(MainDraw DrawPannel, ScreenData screen)
        {
            // Overlap panels are built only for ACTIVE screens; for any other type, neither
            // MasterOverLabAdd nor OverLapAdd is called.
            ProjectData pdata = (ProjectData)DrawPannel.GetTag("project");
            if (screen.Type == ScreenType.ACTIVE)//현재 화면이 active 화면일대는 오마스터 오버랩리스트를 체크한다.
            {
                List<MainDraw> QQMpanels = new List<MainDraw>();
                if (screen.isMasterOverlabScreen == true)//현재 active화면이 Omaster 화면이면
                {
                    // When no overlap screen has that number, no panel is made and an empty list
                    // is still passed on.
                    ScreenData sd = ScreenFunc.FindScreenData(pdata, screen.MasterOverlabScreenNo, ScreenType.Overlab);
                    if (sd != null)
                    {
                        MainDraw QQMPanel = new MainDraw();
                        // The child panel's mode follows the host's. IN or OFFLINE becomes NONEIN,
                        // and every other mode, including NONEIN or NONEANDROID on the host,
                        // becomes NONEANDROID.
                        if (DrawPannel.SimulationMode == SimulationModes.IN || DrawPannel.SimulationMode == SimulationModes.OFFLINE)
                        {
                            QQMPanel.SimulationMode = SimulationModes.NONEIN;
                        }
                        else
                        {
                            QQMPanel.SimulationMode = SimulationModes.NONEANDROID;
                        }

                        QQMPanel.SetTag("project", pdata);
                        // The "screen" tag is the host screen, not the overlap screen the child
                        // actually draws.
                        QQMPanel.SetTag("screen", screen);

                        ScreenData screenForOL = new ScreenData();
                        // The child works on the result of CopyHwCommStruct, and that same object
                        // is what it loads and initialises.
                        screenForOL = sydetro.iasm.Convert.CopyHwCommStruct(sd);
                        QQMPanel.ScreenSizeChange(new Size(screenForOL.ScreenWidth, screenForOL.ScreenHeight));

                        // ScreenInit is called on the child without isOverLab, so it takes the
                        // default false and the child gets its own event handlers and context
                        // menu.
                        main.ScreenInit(QQMPanel, screenForOL);
                        QQMpanels.Add(QQMPanel);

                    }
                }

                DrawPannel.MasterOverLabAdd(QQMpanels);


                //오버랩 패널생성
                List<MainDraw> overLabs = new List<MainDraw>();


                if (screen.OverLabScreenNo.Count != 0)
                {
                    // The loop runs from the last number to the first, so the panel list is
                    // reversed. For OverLabScreenNo [3, 7, 9], panels are made for 9, then 7, then
                    // 3, and numbers with no overlap screen are skipped.
                    for (var j = screen.OverLabScreenNo.Count - 1; j >= 0; j--)
                    {
                        int overlabNo = screen.OverLabScreenNo[j];
                        ScreenData sd = ScreenFunc.FindScreenData(pdata, overlabNo, ScreenType.Overlab);
                        if (sd != null)
                        {
                            MainDraw QQMPanel = new MainDraw();
                            if (DrawPannel.SimulationMode == SimulationModes.IN || DrawPannel.SimulationMode == SimulationModes.OFFLINE)
                            {
                                QQMPanel.SimulationMode = SimulationModes.NONEIN;
                            }
                            else
                            {
                                QQMPanel.SimulationMode = SimulationModes.NONEANDROID;
                            }

                            QQMPanel.SetTag("project", pdata);
                            QQMPanel.SetTag("screen", screen);

                            ScreenData screenForOL = new ScreenData();
                            screenForOL = sydetro.iasm.Convert.CopyHwCommStruct(sd);

                            QQMPanel.ScreenSizeChange(new Size(screenForOL.ScreenWidth, screenForOL.ScreenHeight));

                            main.ScreenInit(QQMPanel, screenForOL);
                            overLabs.Add(QQMPanel);

                        }
                    }
                }


                // OverLapAdd is called even when the list is empty, for example when
                // OverLabScreenNo has no entries or none of them were found.
                DrawPannel.OverLapAdd(overLabs);
            }
        }


        public void RefreshScreentemp(ScreenData ScData)
        {
            // The display refresh goes through BeginInvokeEx at ContextIdle priority instead of
            // being called here, so this method does not wait for ScreenDisplayRefresh to finish.
            ExtensionControl.BeginInvokeEx(this, new Action(() =>
            {
                ScreenDisplayRefresh(ScData);
            }), System.Windows.Threading.DispatcherPriority.ContextIdle);

            // FindRefresh runs directly in this call and does not depend on the queued refresh
            // having completed.
            adressSearchView.FindRefresh();
        }

        /// <summary>
        /// Returns null when GetMenuData has no entry for the ID; then nothing is added to the
        /// panel, so callers must check the result before using it.
        /// </summary>
        public sydetro.Wpf.Extension.MenuItemEx MakeScreenMenuItemEx(MainDraw DrawPannel, string m_MenuID, Action<object> clickLink)
        {
            sydetro.Wpf.Extension.MenuItemEx menuItemEx = null;

            sydetro.Type.MENUDATA menudata = this.GetMenuData(m_MenuID);
            if (menudata == null) return menuItemEx;

            menuItemEx = new sydetro.Wpf.Extension.MenuItemEx();
            // The name is "context_" plus the menu ID, so two calls with the same ID give two
            // items with the same name.
            menuItemEx.Name = "context_" + m_MenuID;
            menuItemEx.Header = menudata.MenuName;
            menuItemEx.ToolTip = menudata.MenuDesc;

            if (clickLink != null)
            {
                // The action is stored in the item's "clickLink" tag for the shared
                // MakeMenuItemEx_Click handler; with a null action the item gets no click handler
                // at all.
                menuItemEx.SetTag("clickLink", clickLink);
                menuItemEx.Click += MakeMenuItemEx_Click;
            }
            // The item is added to the panel's ContextTempitems list, not to a menu directly.
            DrawPannel.ContextTempitems.Add(menuItemEx);

            return menuItemEx;
        }

        /// <summary>
        /// Builds the same item as MakeScreenMenuItemEx but for a checkable entry, with the same
        /// null return and the same ContextTempitems registration.
        /// </summary>
        public sydetro.Wpf.Extension.MenuItemEx MakeScreenCheckMenuItemEx(MainDraw DrawPannel, string m_MenuID, Action<object> clickLink)
        {
            sydetro.Wpf.Extension.MenuItemEx menuItemEx = null;

            sydetro.Type.MENUDATA menudata = this.GetMenuData(m_MenuID);
            if (menudata == null) return menuItemEx;

            menuItemEx = new sydetro.Wpf.Extension.MenuItemEx();
            menuItemEx.Name = "context_" + m_MenuID;
            menuItemEx.Header = menudata.MenuName;
            menuItemEx.ToolTip = menudata.MenuDesc;

            if (clickLink != null)
            {
                menuItemEx.SetTag("clickLink", clickLink);
                // The stored action is reached through the Checked and Unchecked handlers instead
                // of Click, so it is driven by check-state changes.
                menuItemEx.Checked += MakeMenuItemEx_Checked;
                menuItemEx.Unchecked += MakeMenuItemEx_Unchecked;
            }
            DrawPannel.ContextTempitems.Add(menuItemEx);

            return menuItemEx;
        }
    }
}
