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
        /// Sets up one drawing panel for a screen: loads its overlap and master panels and objects,
        /// copies the global view options into the panel and the ribbon, and, unless isOverLab is
        /// true, wires the panel's editing events back to this window. The overlap and master
        /// panels built below go through this method again with isOverLab left false, so they get
        /// the same handlers.
        /// </summary>
        public void ScreenInit(MainDraw DrawPannel, ScreenData Screen, bool isOverLab = false)
        {
            int DrawKey = 1;
            DrawPannel.SetTag("DrawKey", DrawKey);

            ProjectData PData = (ProjectData)DrawPannel.GetTag("project");
            
            // Overlap and master panels are built before this panel's own objects are loaded. The
            // method only acts when the screen is an ACTIVE screen.
            GraphicDrawingPannelLibraryInitOverLab(DrawPannel, Screen);

            ScreenDataLoad(DrawPannel, Screen, Screen.AllObjects);
            
            ProjectPathData ppd = ProjectDataFuncEx.GetProjectPath(PData);
            // Panel settings come from both the screen and the project path, so the path is
            // resolved first.
            DrawPannel.ScreenDataPannelSetting(Screen, PData, ppd);

            DrawPannel.ShowGridLine = PROJECTDEFINE.ShowGridLine;
            DrawPannel.isMarginLine = PROJECTDEFINE.ObjectCONFIG.VIewOption.isMarginView;
            DrawPannel.isShowSupportLine = PROJECTDEFINE.isShowSupportLine;
            DrawPannel.isSelectedObejct = PROJECTDEFINE.isSelectedObejct;
            DrawPannel.isSelectedShape = PROJECTDEFINE.isSelectedShape;

            // Each ribbon check mirrors the panel flag set just above from the same PROJECTDEFINE
            // value, so the menu and the panel start in step.
            SetMenuChecked(RB17_4, PROJECTDEFINE.ShowGridLine);
            SetMenuChecked(RB17_2, PROJECTDEFINE.ObjectCONFIG.VIewOption.isMarginView);
            SetMenuChecked(RB17_3, PROJECTDEFINE.isShowSupportLine);
            SetMenuChecked(RB6_2, PROJECTDEFINE.isSelectedObejct);
            SetMenuChecked(RB6_1, PROJECTDEFINE.isSelectedShape);

            DrawPannel.SETViewOption(PROJECTDEFINE.ObjectCONFIG.VIewOption);

            if (DrawPannel != null)
            {
                // Undo and redo buttons follow the panel's own undo manager, which is per panel.
                SetMenuEnable(RB7_1, DrawPannel.DefaultUndoManager.CanUndo, MenuEnableExtension);
                SetMenuEnable(RB7_2, DrawPannel.DefaultUndoManager.CanRedo, MenuEnableExtension);
            }

            if(DrawPannel != null)
            {
                AllDeleteEnableDisable(Screen);
            }

            // Every handler below queues its UI work through the dispatcher at ContextIdle. The
            // work therefore runs after the panel finishes its own input and layout pass, not
            // inside the panel's event.
            if (isOverLab == false)
            {
                DrawPannel.EventDrawItemNewAdd = new Action<ShapeEx>((sex) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        ViewTopMostListBoxUpdate(ListBoxTopMostView, ScreenConfigData);
                        ViewBackMostListBoxUpdate(ListBoxBackMostView, ScreenConfigData);
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventDrawItemAdd = new Action<List<ShapeEx>>((list) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        // Runs after an add so the delete-all menu state reflects the new object
                        // count.
                        AllDeleteEnableDisable(Screen);

                        ViewTopMostListBoxUpdate(ListBoxTopMostView, ScreenConfigData);
                        ViewBackMostListBoxUpdate(ListBoxBackMostView, ScreenConfigData);

                        AlignEnableDisable();
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                // Undo-list add entry. Only entries with Type 1 touch screen data. When isredo is
                // false the shapes are added to AllObjects, AllObjectsAdds and the key's hash
                // entry; when true the same shapes are removed. The delete handler further down
                // does the opposite for each flag.
                DrawPannel.UndoListAddEvent = new Action<MainDraw.UndoListModifyInfos, bool>((info, isredo) =>
                {
                    if (info.Type == 1)
                    {
                        sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                        {
                            List<ShapeObject> sobjs = new List<ShapeObject>();
                            foreach (ShapeEx sex in info.Datas)
                            {
                                // VirtualCode shapes never enter AllObjects or AllObjectsAdds,
                                // even when they are RealBase.
                                if (sex is RealBase && sex is VirtualCode == false)
                                {
                                    if (isredo == false)
                                    {
                                        Screen.AllObjects.Add(((RealBase)sex).BaseData);
                                        Screen.AllObjectsAdds.Add(((RealBase)sex).BaseData);
                                        sobjs.Add(((RealBase)sex).BaseData);
                                    }
                                    else
                                    {
                                        Screen.AllObjects.Remove(((RealBase)sex).BaseData);
                                        Screen.AllObjectsAdds.Remove(((RealBase)sex).BaseData);
                                    }
                                }
                            }

                            if (isredo == false)
                            {
                                // If the key is already in HashAllObject the objects are merged
                                // through AddHashAllObject; otherwise a new entry is added to
                                // HashAllObjects.
                                if (Screen.HashAllObject.ContainsKey(info.Key) == true)
                                    Screen.AddHashAllObject(info.Key, sobjs.ToArray());
                                else
                                    Screen.HashAllObjects.Add(info.Key, sobjs.ToArray());
                            }
                            else
                            {
                                // The removal is paired the same way: DeleteObjcetHashAllObject
                                // for a known key, otherwise a direct Remove on HashAllObjects.
                                if (Screen.HashAllObject.ContainsKey(info.Key) == true)
                                    Screen.DeleteObjcetHashAllObject(info.Key);
                                else
                                    Screen.HashAllObjects.Remove(info.Key);
                            }
                        }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                    }
                });

                DrawPannel.EventitemaddComplateOrCancel = new Action<int>((type) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        AlignEnableDisable();
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventItemDoubleClick = new Action<ShapeEx>((sex) =>
                {
                    // Type names are stored as the enum's integer in text form. A DynamicCombExp
                    // value of 3 would be compared as "3", so both fields must match that form
                    // exactly.
                    if(((RealBase)sex).BaseData != null &&
                    ((RealBase)sex).BaseData.TypeName1 == ((int)LibrarySolution.ObjectType1.DynamicCombExp).ToString() && ((RealBase)sex).BaseData.TypeName2 == ((int)LibrarySolution.ObjectType2.PlusMinusTextBox).ToString())
                    {
                        // The dialog is modal and receives the panel by reference.
                        ExtraOperationExpressionRegistor window = new ExtraOperationExpressionRegistor(ref DrawPannel, sex);
                        bool result = (bool)window.ShowDialog();
                    }
                    else if(((RealBase)sex).BaseData != null &&
                    ((RealBase)sex).BaseData.TypeName1 == ((int)LibrarySolution.ObjectType1.InputField).ToString() && ((RealBase)sex).BaseData.TypeName2 == ((int)LibrarySolution.ObjectType2.NumericInputField).ToString())
                    {
                        NumericUpDownPointExpressionRegistor window = new NumericUpDownPointExpressionRegistor(ref DrawPannel, sex);
                        bool result = (bool)window.ShowDialog();
                    }
                });

                DrawPannel.UndoListModifyEvent = new Action<GraphicsCommStruct>((struc) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventTextChanged = new Action<List<ShapeEx>, CharSetting>((change, setting) =>
                {
                    // An empty change list queues nothing. Only the first changed shape is loaded
                    // into the text panel.
                    if(change.Count > 0)
                    {
                        sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                        {
                            if (ScreenTextControlPanelViewer.Visibility == Visibility.Visible)
                            {
                                ScreenTextControlPanelLoad(change[0]);
                            }
                        }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                    }
                });

                // Text-change undo entry. Unlike add and delete, it does not exclude VirtualCode
                // shapes and does not change AllObjects. When isredo is true, sobjs stays empty
                // and only the hash entry for the key is removed.
                DrawPannel.UndoListTextChangeEvent = new Action<MainDraw.UndoListModifyInfos, bool>((info, isredo) =>
                {
                    if (info.Type == 1)
                    {
                        sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                        {
                            List<ShapeObject> sobjs = new List<ShapeObject>();
                            foreach (ShapeEx sex in info.Datas)
                            {
                                if (sex is RealBase)
                                {
                                    if (isredo == false)
                                    {
                                        sobjs.Add(((RealBase)sex).BaseData);
                                    }
                                }
                            }

                            if (isredo == false)
                            {
                                if (Screen.HashAllObject.ContainsKey(info.Key) == true)
                                    Screen.AddHashAllObject(info.Key, sobjs.ToArray());
                                else
                                    Screen.HashAllObjects.Add(info.Key, sobjs.ToArray());
                            }
                            else
                            {
                                if (Screen.HashAllObject.ContainsKey(info.Key) == true)
                                    Screen.DeleteObjcetHashAllObject(info.Key);
                                else
                                    Screen.HashAllObjects.Remove(info.Key);
                            }
                        }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                    }
                });

                // The text panel is cleared right away, before the queued list and menu refresh
                // runs.
                DrawPannel.EventItemRemove = new Action<List<ShapeEx>, bool>((list, isAction) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        AllDeleteEnableDisable(Screen);

                        ViewTopMostListBoxUpdate(ListBoxTopMostView, ScreenConfigData);
                        ViewBackMostListBoxUpdate(ListBoxBackMostView, ScreenConfigData);
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);

                    if(ScreenTextControlPanelViewer.Visibility == Visibility.Visible)
                    {
                        ScreenTextControlPanelClear();
                    }
                });

                // Undo-list delete entry. When isredo is false the shapes are removed from both
                // lists and the key is dropped from the hash. When true they are added back and
                // the hash entry is rebuilt from them.
                DrawPannel.UndoListDeleteEvent = new Action<MainDraw.UndoListModifyInfos, bool>((info, isredo) =>
                {
                    if (info.Type == 1)
                    {
                        sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                        {
                            List<ShapeObject> sobjs = new List<ShapeObject>();
                            foreach (ShapeEx sex in info.Datas)
                            {
                                if (sex is RealBase && sex is VirtualCode == false)
                                {
                                    if (isredo == false)
                                    {
                                        Screen.AllObjects.Remove(((RealBase)sex).BaseData);
                                        Screen.AllObjectsAdds.Remove(((RealBase)sex).BaseData);
                                    }
                                    else
                                    {
                                        Screen.AllObjects.Add(((RealBase)sex).BaseData);
                                        Screen.AllObjectsAdds.Add(((RealBase)sex).BaseData);
                                        sobjs.Add(((RealBase)sex).BaseData);
                                    }
                                }
                            }

                            if (isredo == false)
                            {
                                if (Screen.HashAllObject.ContainsKey(info.Key) == true)
                                    Screen.DeleteObjcetHashAllObject(info.Key);
                                else
                                    Screen.HashAllObjects.Remove(info.Key);
                            }
                            else
                            {
                                if (Screen.HashAllObject.ContainsKey(info.Key) == true)
                                    Screen.AddHashAllObject(info.Key, sobjs.ToArray());
                                else
                                    Screen.HashAllObjects.Add(info.Key, sobjs.ToArray());
                            }
                        }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                    }
                });

                DrawPannel.EventMoveChange = new Action<List<ShapeEx>>((children) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        ScreenAllItemPositionViewUpdate();
                        ScreenSelectedItemPositionViewUpdate();
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventRealTimeSizeChange = new Action<List<ShapeEx>>((children) =>
                {
                });

                DrawPannel.EventSizeChange = new Action<List<ShapeEx>>((children) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        ScreenAllItemPositionViewUpdate();
                        ScreenSelectedItemPositionViewUpdate();
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventAngleChange = new Action<ShapeEx>((sex) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        // The angle is truncated to an int, so 45.9 shows as 45.
                        ScreenConfigData.Angle = (int)sex.Angle;
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventItemAlignment = new Action<MainDraw.AlignmentInfo, bool>((align, isredo) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        ScreenAllItemPositionViewUpdate();
                        ScreenSelectedItemPositionViewUpdate();

                        ViewTopMostListBoxUpdate(ListBoxTopMostView, ScreenConfigData);
                        ViewBackMostListBoxUpdate(ListBoxBackMostView, ScreenConfigData);
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventGroupChange = new Action<MainDraw>((drawpannel) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        if(DrawPannel != null)
                        {
                            // Passing null instead of the panel when object selection mode is on
                            // makes the group list update without a panel.
                            ListBoxGroupUpdate(!DrawPannel.isSelectedObejct ? DrawPannel : null);
                        }
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventEventItemSelected = new Action<bool, List<ShapeEx>>((isMultiSelected, selecteditems) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        ClearScreenNotify();

                        // The three single-item menus and the angle, width and height fields are
                        // enabled only when exactly one item is selected; zero items counts as not
                        // single.
                        if (selecteditems.Count == 1)
                        {
                            SetMenuEnable(RB6_4, true, new Action<object, bool>(MenuEnableExtension));
                            SetMenuEnable(RB6_5, true, new Action<object, bool>(MenuEnableExtension));
                            SetMenuEnable(RB6_6, true, new Action<object, bool>(MenuEnableExtension));

                            ObjectConfigTabAngleWidthHeightEnableDisable(true);
                        }
                        else
                        {
                            SetMenuEnable(RB6_4, false, new Action<object, bool>(MenuEnableExtension));
                            SetMenuEnable(RB6_5, false, new Action<object, bool>(MenuEnableExtension));
                            SetMenuEnable(RB6_6, false, new Action<object, bool>(MenuEnableExtension));

                            ObjectConfigTabAngleWidthHeightEnableDisable(false);
                        }

                        ListBoxGroupUpdate(!DrawPannel.isSelectedObejct ? DrawPannel : null);

                        ViewTopMostListBoxUpdate(ListBoxTopMostView, ScreenConfigData);
                        ViewBackMostListBoxUpdate(ListBoxBackMostView, ScreenConfigData);

                        {
                            if (isMultiSelected == true)
                            {
                                ScreenSelectedItemPositionViewUpdate();
                            }
                            else
                            {
                                ScreenSelectedItemPositionViewUpdate();
                                // The colour preview is filled only for a single item with
                                // LineWidth 0 whose stroke is a COLLIGHTSTD. The RGB labels then
                                // show the channels of the looked-up colour number, each from 0 to
                                // 255.
                                if (selecteditems.Count == 1 && selecteditems[0] != null && selecteditems[0].LineWidth == 0)
                                {
                                    COLLIGHTSTD clt = selecteditems[0].Stroke as COLLIGHTSTD;
                                    if (clt != null)
                                    {
                                        SolidColorBrush scb = ColorSetLib.GetCOLOR(clt.ColorNo);
                                        RectangleText.Fill = scb;
                                        labelRed.Content = scb.Color.R;
                                        labelGreen.Content = scb.Color.G;
                                        labelBlue.Content = scb.Color.B;
                                    }
                                }
                            }
                        }
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);

                    // This check runs at once rather than in the queued block. For a single item
                    // or no selection, the text panel load is queued at Background. Background
                    // ranks above ContextIdle in WPF, so on the same dispatcher it can run before
                    // the menu refresh queued above. With no selection, sex is null.
                    if (ScreenTextControlPanelViewer.Visibility == Visibility.Visible)
                    {
                        ShapeEx sex = selecteditems.Count > 0 ? selecteditems[0] : null;

                        if (isMultiSelected && selecteditems.Count > 1)
                        {
                            ScreenTextControlPanelClear();
                        }
                        else
                        {
                            DispatcherEx.GetDispatcher(DrawPannel).BeginInvoke(new Action(() =>
                            {
                                ScreenTextControlPanelLoad(sex);
                            }), System.Windows.Threading.DispatcherPriority.Background);
                        }
                    }
                });

                DrawPannel.EventUnDoRedo = new Action<int>((type) =>
                {
                    DispatcherEx.GetDispatcher(this).BeginInvoke(new Action(() =>
                    {
                        // Queued at Background, so undo and redo refresh ahead of pending
                        // ContextIdle work.
                        AllDeleteEnableDisable(Screen);

                            if (ScreenTextControlPanelViewer.Visibility == Visibility.Visible)
                        {
                            ScreenTextControlPanelClear();
                        }
                    }), System.Windows.Threading.DispatcherPriority.Background);
                });

                DrawPannel.EventObjectDragDrop = new Action<MainDraw, Point, ObjectLibrary>((drawPanel, xy, selectedObject) =>
                {
                    // The dropped object is registered under the panel's key before the shape is
                    // built. A null library object is passed through as null data.
                    Screen.AddHashAllObject(drawPanel.key, selectedObject != null ? selectedObject.BaseData : null);
                    MakeShapeAndAdd(drawPanel, xy, selectedObject, drawPanel.key, true, true, true);
                });

                DrawPannel.EventControlKeyCopObjectDragDrop = new Action<MainDraw, List<ShapeEx>, Point>((drawPanel, rbs, position) =>
                {
                    // Only RealBase shapes are copied, and they are copied onto this method's
                    // panel rather than the event's drawPanel argument.
                    RealBaseCopy(DrawPannel, rbs.OfType<RealBase>().ToList(), position);
                });

                DrawPannel.EventImageLibraryDragDrop = new Action<MainDraw, Point, string>((drawPanel, xy, selectedImageLibrary) =>
                {
                    ScreenAddObjectWithImageLibrary(drawPanel, xy, selectedImageLibrary, true);
                });

                // repeatCount flips on every key-down. Text settings are applied only on the 1st,
                // 3rd, 5th and so on, and every second key-down only resets the counter. It is
                // captured by the handler, so each panel keeps its own count.
                int repeatCount = 0;
                DrawPannel.EventKeyDown = new Action<System.Windows.Input.KeyEventArgs>((key) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                        if (repeatCount == 0)
                        {
                            repeatCount = 1;
                            if (ScreenConfigTabControl.SelectedItem == configTabItemText)
                            {
                                string[] fontNames = ScreenTextControlPanelFontTypeComboBox.Items.SourceCollection as string[];
                                if (fontNames != null && fontNames.Length > 0)
                                {
                                    string fontName = fontNames[((int)ScreenTextControlPanelFontTypeComboBox.SelectedIndex)];
                                    ScreenTextControlPanelViewet_TextTypeCompleted(DrawPannel, false, new CharSetting(fontName, Convert.ToDouble(ScreenTextControlPanelFontSizeTextEdit.Text), (FontStyle)ScreenTextControlPanelFontStyleComboBox.SelectedItem, (FontWeight)ScreenTextControlPanelFontWeightComboBox.SelectedItem, (TextDecorationCollection)ScreenTextControlPanelFontDecorationComboBox.SelectedItem));
                                }
                            }
                        }
                        else
                        {
                            repeatCount = 0;
                        }
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                DrawPannel.EventKeyUp = new Action<System.Windows.Input.KeyEventArgs>((key) =>
                {
                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

                ContextMenuInit(DrawPannel, PData, Screen, DrawKey);

                // The labels are looked up once here, and the resource ids fall back to the given
                // Korean text.
                string allPannelString = sydetro.iasm.Module.GetAppResource("__SYS_0795", "전체패널", "", "", "");
                string workPannelString = sydetro.iasm.Module.GetAppResource("__SYS_0796", "작업패널", "", "", "");

                DrawPannel.MousePointEvent = new Action<System.Windows.Point, System.Windows.Point>((panelPoint, screenPoint) =>
                {
                    // Coordinates are rounded with Convert.ToInt32, which rounds halves to even.
                    // For example, 10.5 shows as 10 and 11.5 as 12.
                    labelAllPannelPosition.Content = Convert.ToInt32(screenPoint.X).ToString() + "," + Convert.ToInt32(screenPoint.Y).ToString();
                });

                DrawPannel.ZoomChangeEvent = new Action<double>((scale) =>
                {
                    // The shown zoom comes from the panel's LayoutTransform, not from the scale
                    // argument. A ScaleX of 1.25 gives "125%". This expects a ScaleTransform to be
                    // set as the layout transform.
                    labelWorkPannelPosition.Content = Convert.ToInt32((DrawPannel.LayoutTransform as ScaleTransform).ScaleX * 100).ToString() + "%";

                    sydetro.ExtensionControl.BeginInvokeEx(this, new Action(() =>
                    {
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
                });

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
            ProjectData pdata = (ProjectData)DrawPannel.GetTag("project");
            if (screen.Type == ScreenType.ACTIVE)//현재 화면이 active 화면일대는 오마스터 오버랩리스트를 체크한다.
            {
                List<MainDraw> QQMpanels = new List<MainDraw>();
                if (screen.isMasterOverlabScreen == true)//현재 active화면이 Omaster 화면이면
                {
                    ScreenData sd = ScreenFunc.FindScreenData(pdata, screen.MasterOverlabScreenNo, ScreenType.OVERLAB);
                    if (sd != null)
                    {
                        MainDraw QQMPanel = new MainDraw();
                        // An overlap panel follows the host's mode. A host in IN or OFFLINE mode
                        // gives NONEIN, and any other mode gives NONEANDROID.
                        if (DrawPannel.SimulationMode == SimulationModes.IN || DrawPannel.SimulationMode == SimulationModes.OFFLINE)
                        {
                            QQMPanel.SimulationMode = SimulationModes.NONEIN;
                        }
                        else
                        {
                            QQMPanel.SimulationMode = SimulationModes.NONEANDROID;
                        }

                        QQMPanel.SetTag("project", pdata);
                        // The "screen" tag holds the host screen, while the panel is loaded from a
                        // copy of the overlap screen's data.
                        QQMPanel.SetTag("screen", screen);

                        ScreenData screenForOL = new ScreenData();
                        screenForOL = sydetro.iasm.Convert.CopyHwCommStruct(sd);
                        // The size is set from the overlap screen before ScreenInit loads its
                        // objects.
                        QQMPanel.ScreenSizeChange(new Size(screenForOL.ScreenWidth, screenForOL.ScreenHeight));

                        main.ScreenInit(QQMPanel, screenForOL);
                        QQMpanels.Add(QQMPanel);

                    }
                }

                // This is called even when no master screen is found, so an empty list is passed.
                DrawPannel.MasterOverLabAdd(QQMpanels);


                //오버랩 패널생성
                List<MainDraw> overLabs = new List<MainDraw>();


                if (screen.OverLabScreenNo.Count != 0)
                {
                    // The loop runs from last to first, so the panel list is in reverse of
                    // OverLabScreenNo. Numbers with no matching screen are skipped.
                    for (var j = screen.OverLabScreenNo.Count - 1; j >= 0; j--)
                    {
                        int overlabNo = screen.OverLabScreenNo[j];
                        ScreenData sd = ScreenFunc.FindScreenData(pdata, overlabNo, ScreenType.OVERLAB);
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


                DrawPannel.OverLapAdd(overLabs);
            }
        }


        /// <summary>
        /// The display refresh is queued at ContextIdle, but FindRefresh runs immediately, so the
        /// address search refreshes before the screen does.
        /// </summary>
        public void RefreshScreentemp(ScreenData ScData)
        {
            ExtensionControl.BeginInvokeEx(this, new Action(() =>
            {
                ScreenDisplayRefresh(ScData);
            }), System.Windows.Threading.DispatcherPriority.ContextIdle);

            adressSearchView.FindRefresh();
        }

        /// <summary>
        /// Builds a context menu item from menu data. It returns null and adds nothing when the id
        /// has no menu data. The item name is "context_" followed by the id. With a null clickLink
        /// the item is built and added without a click handler.
        /// </summary>
        public sydetro.Wpf.Extension.MenuItemEx MakeScreenMenuItemEx(MainDraw DrawPannel, string m_MenuID, Action<object> clickLink)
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
                menuItemEx.Click += MakeMenuItemEx_Click;
            }
            // Items are collected on the panel, in creation order.
            DrawPannel.ContextTempitems.Add(menuItemEx);

            return menuItemEx;
        }

        /// <summary>
        /// Same as MakeScreenMenuItemEx, but the stored link is driven by the Checked and Unchecked
        /// events instead of Click.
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
                menuItemEx.Checked += MakeMenuItemEx_Checked;
                menuItemEx.Unchecked += MakeMenuItemEx_Unchecked;
            }
            DrawPannel.ContextTempitems.Add(menuItemEx);

            return menuItemEx;
        }
    }
}
