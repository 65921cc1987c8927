/*
 * Keeps the ribbon and the drawing panel's context menu in step with the current selection, the
 * clipboard and the screen. It also routes screen and support-line menu clicks to the main window
 * and the panel. Click handlers read their arguments from the clicked MenuItem's Tag. That Tag is
 * an object[] holding either a ProjectData and a ScreenData, or a MainDraw and a Point. Most
 * enable checks set each command twice, once on the ribbon through SetMenuEnable and once through
 * the panel's ContextEnable, so both show the same state. DisableBaseMenu and
 * AllDeleteEnableDisable touch only the ribbon.
 */
#define MULTITHREAD
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Base;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Docking;
using System.Xml.Serialization;

using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Windows.Interop;
using System.Media;
using System.Windows.Threading;
using System.Net.Sockets;

using System.Windows.Markup;

namespace ClientSolution
{
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow
    {
        #region 화면에서 반복적으로 사용 할 Menu 생성자 함수
        /// <summary>
        /// The Tag must be an object[] with the ProjectData at index 0 and the ScreenData at index
        /// 1. The as-casts yield null for other types rather than throwing.
        /// </summary>
        private void menuScreen_OverlabMasterDisEnable_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            ProjectData Pdata = objFirst[0] as ProjectData;
            ScreenData Screen = objFirst[1] as ScreenData;

            SetMasterOverlabScreen(Pdata, Screen, false, true);
        }
        /// <summary>
        /// Uses the same Tag layout as the disable handler above and differs only in passing true
        /// as the third argument to SetMasterOverlabScreen.
        /// </summary>
        private void menuScreen_OverlabMasterEnable_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            ProjectData Pdata = objFirst[0] as ProjectData;
            ScreenData Screen = objFirst[1] as ScreenData;

            SetMasterOverlabScreen(Pdata, Screen, true, true);
        }
        /// <summary>
        /// Uses the same ProjectData/ScreenData Tag layout and hands the pair to SetOverelabScreen.
        /// </summary>
        private void menuScreen_BaseOverlab_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            ProjectData Pdata = objFirst[0] as ProjectData;
            ScreenData Screen = objFirst[1] as ScreenData;

            SetOverelabScreen(Pdata, Screen);
        }
        private void menu_EditPoint_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            MainDraw mDraw = curMenu.Tag as MainDraw;
        }
        /// <summary>
        /// The support-line handlers expect index 0 of the Tag to be the MainDraw, and the direct
        /// cast throws if it is something else. They act on the panel's currently selected support
        /// line.
        /// </summary>
        private void SupportLineDelete_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            MainDraw mDraw = (MainDraw)objFirst[0];

            mDraw.SupportLineDelete(mDraw.SelectedSupportLine);
        }
        private void SupportLineFixCancel_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            MainDraw mDraw = (MainDraw)objFirst[0];

            mDraw.SupportLineFixOrUnFix(mDraw.SelectedSupportLine, false);
        }
        /// <summary>
        /// Fix and cancel share SupportLineFixOrUnFix and differ only in the flag: true fixes the
        /// line, false releases it.
        /// </summary>
        private void SupportLineFix_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            MainDraw mDraw = (MainDraw)objFirst[0];

            mDraw.SupportLineFixOrUnFix(mDraw.SelectedSupportLine, true);
        }
        /// <summary>
        /// The add handlers also need index 1 to be the Point where the line goes. The unboxing
        /// cast throws if that element is missing or is not a Point. The flag is true for
        /// horizontal and false for vertical.
        /// </summary>
        private void SupportLineAddHorizontal_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            MainDraw mDraw = (MainDraw)objFirst[0];
            Point curPoint = (Point)objFirst[1];

            mDraw.SupportLineAdd(curPoint, true);
        }
        private void SupportLineAddVertical_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            MainDraw mDraw = (MainDraw)objFirst[0];
            Point curPoint = (Point)objFirst[1];

            mDraw.SupportLineAdd(curPoint, false);
        }
        /// <summary>
        /// Uses the same ProjectData/ScreenData Tag layout as the overlap handlers.
        /// </summary>
        private void menu_ScreenSetting_Click(object sender, RoutedEventArgs e)
        {
            MenuItem curMenu = sender as MenuItem;
            object[] objFirst = curMenu.Tag as object[];
            ProjectData Pdata = objFirst[0] as ProjectData;
            ScreenData Screen = objFirst[1] as ScreenData;

            ScreenSetting(Pdata, Screen);
        }

        #endregion



        #region 화면에서 반복적으로 사용 할 Menu 생성자 함수
        /// <summary>
        /// Refreshes the edit commands for the panel's selection. RB7_5, RB8_1 and RB7_3 follow
        /// whether anything is selected, and RB8_5 follows whether the clipboard holds object data.
        /// RB8_2 is enabled only for exactly one non-group item whose object data fails the
        /// CheckFullObjectData test and whose type is outside the list below.
        /// </summary>
        public void ExcuteEdit(ProjectData Pdata, ScreenData Screen, MainDraw DrawPannel)
        {
            if (DrawPannel.SelectedItem.Count == 0)
            {
                SetMenuEnable(RB7_5, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB7_5, false);

                SetMenuEnable(RB8_1, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB8_1, false);

                SetMenuEnable(RB7_3, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB7_3, false);
            }
            else
            {
                SetMenuEnable(RB7_5, true, MenuEnableExtension);
                DrawPannel.ContextEnable(RB7_5, true);

                SetMenuEnable(RB8_1, true, MenuEnableExtension);
                DrawPannel.ContextEnable(RB8_1, true);

                SetMenuEnable(RB7_3, true, MenuEnableExtension);
                DrawPannel.ContextEnable(RB7_3, true);
            }
            // The paste state depends on the clipboard alone, not on the selection.
            if (ClipBoardisObjectData())
            {
                SetMenuEnable(RB8_5, true, MenuEnableExtension);
                DrawPannel.ContextEnable(RB8_5, true);
            }
            else
            {
                SetMenuEnable(RB8_5, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB8_5, false);
            }

            if (DrawPannel.SelectedItem.Count == 1)
            {
                if (DrawPannel.SelectedItem[0].ItemType != GroupTypes.mgroup)
                {
                    // When the full-data check passes, RB8_2 is disabled whatever the object type.
                    if (!ObjectFunc.CheckFullObjectData(Pdata, Screen, DrawPannel.SelectedItem[0].ObjectData, false))
                    {
                        #region Menu Shape EnableDisable
                        ObjectList ObjType = ObjectFunc.GetObjectObjectList(DrawPannel.SelectedItem[0].ObjectData);
                        // These object types disable RB8_2, and any other type enables it.
                        if (ObjType == ObjectList.Ellipse ||
                            ObjType == ObjectList.DrawRectangle ||
                            ObjType == ObjectList.Polygon ||
                            ObjType == ObjectList.Polyline ||
                            ObjType == ObjectList.Arc ||
                            ObjType == ObjectList.PLC_Control ||
                            ObjType == ObjectList.InputkeysString ||
                            ObjType == ObjectList.InputkeysNumber ||
                            ObjType == ObjectList.Vector_Image ||
                            ObjType == ObjectList.Bit_Image ||
                            ObjType == ObjectList.Mode ||
                            ObjType == ObjectList.Lamp ||
                            ObjType == ObjectList.MeterGraph)
                        {
                            SetMenuEnable(RB8_2, false, MenuEnableExtension);
                            DrawPannel.ContextEnable(RB8_2, false);
                        }
                        else
                        {
                            SetMenuEnable(RB8_2, true, MenuEnableExtension);
                            DrawPannel.ContextEnable(RB8_2, true);
                        }
                        #endregion
                    }
                    else
                    {
                        SetMenuEnable(RB8_2, false, MenuEnableExtension);
                        DrawPannel.ContextEnable(RB8_2, false);
                    }
                }
                else
                {
                    SetMenuEnable(RB8_2, false, MenuEnableExtension);
                    DrawPannel.ContextEnable(RB8_2, false);
                }
            }
            else
            {
                SetMenuEnable(RB8_2, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB8_2, false);
            }
        }
        /// <summary>
        /// Sets RB8_4 by comparing the single item against the shape copy stored on the project
        /// under CopyShapeKeyName. Pdata is cast to HwCommStruct to read that tag, and the cast
        /// throws if the project is not one. Two paths leave RB8_4 unchanged rather than disabling
        /// it: one item with null ObjectData, and an Object copy whose object type differs from
        /// CurrentObjectType.
        /// </summary>
        private void CheckShapeEnableDisable(MainDraw DrawPannel, List<ShapeEx> Items, ObjectList CurrentObjectType, ProjectData Pdata)
        {
            if (Items.Count == 1)
            {
                if (Items[0].ObjectData != null)
                {
                    // A missing tag, or a value of another type, yields null and disables RB8_4
                    // below.
                    ShapeCopyClass CopyData = ((HwCommStruct)Pdata).GetTag(CopyShapeKeyName) as ShapeCopyClass;
                    if (CopyData != null)
                    {
                        // The draw large types must match before any object types are compared.
                        if (Items[0].DrawLargeType == CopyData.DrawType)
                        {
                            if (CopyData.DrawType == InsertLargeTypes.Object)
                            {
                                if (CopyData.ObjectType == CurrentObjectType)
                                {
                                    SetMenuEnable(RB8_4, true, MenuEnableExtension);
                                    DrawPannel.ContextEnable(RB8_4, true);
                                }
                            }
                            else
                            {
                                // For non-Object copies, types accepted by isCheckedPasteShape
                                // disable the command outright, before the type comparison is
                                // made.
                                if (isCheckedPasteShape(CurrentObjectType))
                                {
                                    SetMenuEnable(RB8_4, false, MenuEnableExtension);
                                    DrawPannel.ContextEnable(RB8_4, false);
                                }
                                else if (CurrentObjectType == CopyData.ObjectType)
                                {
                                    SetMenuEnable(RB8_4, true, MenuEnableExtension);
                                    DrawPannel.ContextEnable(RB8_4, true);
                                }
                                else
                                {
                                    SetMenuEnable(RB8_4, false, MenuEnableExtension);
                                    DrawPannel.ContextEnable(RB8_4, false);
                                }
                            }
                        }
                        else
                        {
                            SetMenuEnable(RB8_4, false, MenuEnableExtension);
                            DrawPannel.ContextEnable(RB8_4, false);
                        }
                    }
                    else
                    {
                        SetMenuEnable(RB8_4, false, MenuEnableExtension);
                        DrawPannel.ContextEnable(RB8_4, false);
                    }
                }
            }
            else
            {
                SetMenuEnable(RB8_4, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB8_4, false);
            }
        }
        /// <summary>
        /// Enables RB7_4 when the screen holds at least one object, updating only the ribbon.
        /// AllObjects is cast to List&lt;GraphicsCommStruct&gt;, and the cast throws if it is
        /// another collection type.
        /// </summary>
        private void AllDeleteEnableDisable(ScreenData Screen)
        {
            if (((List<GraphicsCommStruct>)Screen.AllObjects).Count >= 1)
            {
                SetMenuEnable(RB7_4, true, MenuEnableExtension);
            }
            else
            {
                SetMenuEnable(RB7_4, false, MenuEnableExtension);
            }
        }
        /// <summary>
        /// Groups the selection under a fresh number from CreateScreenGroupNo. A null panel, or
        /// fewer than two selected shapes, leaves everything unchanged. Afterwards grouping is
        /// disabled and ungrouping enabled, since the result is one group.
        /// </summary>
        public void ExcuteGroup(MainDraw DrawPannel, ScreenData ScData)
        {
            if (DrawPannel != null)
            {
                if (DrawPannel.SelectedItem.Count < 2) return;
                DrawPannel.Gruop(ObjectFunc.CreateScreenGroupNo(ScData));
                SetMenuEnable(RB9_1, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB9_1, false);
                SetMenuEnable(RB9_2, true, MenuEnableExtension);
                DrawPannel.ContextEnable(RB9_2, true);
            }
        }
        /// <summary>
        /// Reverses the menu state set by ExcuteGroup without any selection check of its own. What
        /// gets ungrouped is left to the panel's UnGroup.
        /// </summary>
        public void ExcuteUnGroup(MainDraw DrawPannel)
        {
            if (DrawPannel != null)
            {
                DrawPannel.UnGroup();
                SetMenuEnable(RB9_1, true, MenuEnableExtension);
                DrawPannel.ContextEnable(RB9_1, true);
                SetMenuEnable(RB9_2, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB9_2, false);
            }
        }
        /// <summary>
        /// Decides the grouping commands from the selection size. No items, or one single shape,
        /// disables both. One group enables only ungroup (RB9_2). Two or more items enable only
        /// group (RB9_1), even when the selection already contains groups.
        /// </summary>
        public void ExcuteGroupEnableCheck(MainDraw DrawPannel, List<ShapeEx> items)
        {
            if (items.Count == 0)
            {
                SetMenuEnable(RB9_1, false, MenuEnableExtension);
                SetMenuEnable(RB9_2, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB9_1, false);
                DrawPannel.ContextEnable(RB9_2, false);
            }
            else if (items.Count == 1)
            {
                ShapeEx item = items[0];
                if (item.ItemType == GroupTypes.single)
                {
                    SetMenuEnable(RB9_1, false, MenuEnableExtension);
                    SetMenuEnable(RB9_2, false, MenuEnableExtension);
                    DrawPannel.ContextEnable(RB9_1, false);
                    DrawPannel.ContextEnable(RB9_2, false);
                }
                else
                {
                    SetMenuEnable(RB9_1, false, MenuEnableExtension);
                    SetMenuEnable(RB9_2, true, MenuEnableExtension);
                    DrawPannel.ContextEnable(RB9_1, false);
                    DrawPannel.ContextEnable(RB9_2, true);
                }
            }
            else
            {
                SetMenuEnable(RB9_1, true, MenuEnableExtension);
                SetMenuEnable(RB9_2, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB9_1, true);
                DrawPannel.ContextEnable(RB9_2, false);
            }
        }
        /// <summary>
        /// Returns true only for a non-null panel and exactly one item that is not a single shape.
        /// An empty list returns false, and so do two or more items.
        /// </summary>
        public bool IsGroupObject(MainDraw DrawPannel, List<ShapeEx> items)
        {
            if (DrawPannel != null)
            {
                bool IsGroup = false;
                if (items.Count == 0) return IsGroup;
                else if (items.Count == 1)
                {
                    ShapeEx item = items[0];
                    if (item.ItemType == GroupTypes.single) return IsGroup;
                    else return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A null isChecked is treated as unchecked for the panel flag, but it is passed unchanged
        /// to RB6_2. The menu is written only when its checked state differs from isChecked.
        /// </summary>
        public void ExcuteOnlyObject(MainDraw Pannel, bool? isChecked)
        {
            if (Pannel != null)
            {
                if (isChecked == true) Pannel.isSelectedObejct = true;
                else Pannel.isSelectedObejct = false;

                if (GetMenuChecked(RB6_2) != isChecked) SetMenuChecked(RB6_2, isChecked);
            }
        }
        /// <summary>
        /// For the alignment commands, two or more items enable all eight and one item enables only
        /// RB11_4 and RB11_5. An empty list disables all eight, on both the ribbon and the context
        /// menu.
        /// </summary>
        public void ExcuteEditAlign(MainDraw DrawPannel, List<ShapeEx> items)
        {
            if (items.Count >= 2)
            {
                SetMenuEnable(RB11_8, true, MenuEnableExtension);
                SetMenuEnable(RB11_1, true, MenuEnableExtension);
                SetMenuEnable(RB11_4, true, MenuEnableExtension);
                SetMenuEnable(RB11_6, true, MenuEnableExtension);
                SetMenuEnable(RB11_2, true, MenuEnableExtension);
                SetMenuEnable(RB11_5, true, MenuEnableExtension);
                SetMenuEnable(RB11_7, true, MenuEnableExtension);
                SetMenuEnable(RB11_3, true, MenuEnableExtension);

                DrawPannel.ContextEnable(RB11_8, true);
                DrawPannel.ContextEnable(RB11_1, true);
                DrawPannel.ContextEnable(RB11_4, true);
                DrawPannel.ContextEnable(RB11_6, true);
                DrawPannel.ContextEnable(RB11_2, true);
                DrawPannel.ContextEnable(RB11_5, true);
                DrawPannel.ContextEnable(RB11_7, true);
                DrawPannel.ContextEnable(RB11_3, true);
            }
            else if (items.Count == 1)
            {
                SetMenuEnable(RB11_4, true, MenuEnableExtension);
                SetMenuEnable(RB11_5, true, MenuEnableExtension);
                DrawPannel.ContextEnable(RB11_4, true);
                DrawPannel.ContextEnable(RB11_5, true);

                SetMenuEnable(RB11_8, false, MenuEnableExtension);
                SetMenuEnable(RB11_1, false, MenuEnableExtension);
                SetMenuEnable(RB11_6, false, MenuEnableExtension);
                SetMenuEnable(RB11_2, false, MenuEnableExtension);
                SetMenuEnable(RB11_7, false, MenuEnableExtension);
                SetMenuEnable(RB11_3, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB11_8, false);
                DrawPannel.ContextEnable(RB11_1, false);
                DrawPannel.ContextEnable(RB11_6, false);
                DrawPannel.ContextEnable(RB11_2, false);
                DrawPannel.ContextEnable(RB11_7, false);
                DrawPannel.ContextEnable(RB11_3, false);
            }
            else
            {
                SetMenuEnable(RB11_8, false, MenuEnableExtension);
                SetMenuEnable(RB11_1, false, MenuEnableExtension);
                SetMenuEnable(RB11_4, false, MenuEnableExtension);
                SetMenuEnable(RB11_6, false, MenuEnableExtension);
                SetMenuEnable(RB11_2, false, MenuEnableExtension);
                SetMenuEnable(RB11_5, false, MenuEnableExtension);
                SetMenuEnable(RB11_7, false, MenuEnableExtension);
                SetMenuEnable(RB11_3, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB11_8, false);
                DrawPannel.ContextEnable(RB11_1, false);
                DrawPannel.ContextEnable(RB11_4, false);
                DrawPannel.ContextEnable(RB11_6, false);
                DrawPannel.ContextEnable(RB11_2, false);
                DrawPannel.ContextEnable(RB11_5, false);
                DrawPannel.ContextEnable(RB11_7, false);
                DrawPannel.ContextEnable(RB11_3, false);
            }
        }
        /// <summary>
        /// Resets the ribbon's selection-dependent commands and leaves context menus untouched.
        /// Paste (RB8_5) still follows the clipboard. The rotation, size and order groups are
        /// switched off through their helpers, with ExcuteSizeChange(0) taking its disable branch.
        /// </summary>
        public void DisableBaseMenu()
        {
            SetMenuEnable(RB8_2, false, MenuEnableExtension);
            SetMenuEnable(RB8_1, false, MenuEnableExtension);
            SetMenuEnable(RB8_3, false, MenuEnableExtension);
            SetMenuEnable(RB8_4, false, MenuEnableExtension);
            SetMenuEnable(RB7_3, false, MenuEnableExtension);
            SetMenuEnable(RB7_5, false, MenuEnableExtension);

            if (ClipBoardisObjectData())
            {
                SetMenuEnable(RB8_5, true, MenuEnableExtension);
            }
            else
            {
                SetMenuEnable(RB8_5, false, MenuEnableExtension);
            }
            SetMenuEnable(RB13_4, false, MenuEnableExtension);
            SetMenuEnable(RB15_7, false, MenuEnableExtension);
            ExcuteRotation(false);
            ExcuteSizeChange(0);
            ExcuteOrder(false);

            SetMenuEnable(RB13_2, false, MenuEnableExtension);
            SetMenuEnable(RB13_3, false, MenuEnableExtension);
        }
        public void ExcuteRotation(bool isEnable)
        {
            SetMenuEnable(RB10_1, isEnable, MenuEnableExtension);
            SetMenuEnable(RB10_2, isEnable, MenuEnableExtension);
            SetMenuEnable(RB10_3, isEnable, MenuEnableExtension);
            SetMenuEnable(RB10_4, isEnable, MenuEnableExtension);
        }
        /// <summary>
        /// Counter is a selection count. Two or more enable the size commands RB11_12 to RB11_17,
        /// while RB11_10 and RB11_11 need at least three. With exactly 2, RB11_10 and RB11_11 keep
        /// whatever state they had, since only the else branch disables them. For example, 5
        /// enables all eight commands and 1 disables all eight.
        /// </summary>
        public void ExcuteSizeChange(int Counter)
        {
            if (Counter >= 2)
            {
                if (Counter != 2)
                {
                    SetMenuEnable(RB11_10, true, MenuEnableExtension);
                    SetMenuEnable(RB11_11, true, MenuEnableExtension);
                }
                SetMenuEnable(RB11_12, true, MenuEnableExtension);
                SetMenuEnable(RB11_14, true, MenuEnableExtension);
                SetMenuEnable(RB11_13, true, MenuEnableExtension);
                SetMenuEnable(RB11_15, true, MenuEnableExtension);
                SetMenuEnable(RB11_16, true, MenuEnableExtension);
                SetMenuEnable(RB11_17, true, MenuEnableExtension);
            }
            else
            {
                SetMenuEnable(RB11_10, false, MenuEnableExtension);
                SetMenuEnable(RB11_11, false, MenuEnableExtension);
                SetMenuEnable(RB11_12, false, MenuEnableExtension);
                SetMenuEnable(RB11_14, false, MenuEnableExtension);
                SetMenuEnable(RB11_13, false, MenuEnableExtension);
                SetMenuEnable(RB11_15, false, MenuEnableExtension);
                SetMenuEnable(RB11_16, false, MenuEnableExtension);
                SetMenuEnable(RB11_17, false, MenuEnableExtension);
            }
        }
        public void ExcuteOrder(bool isEnable)
        {
            SetMenuEnable(RB12_1, isEnable, MenuEnableExtension);
            SetMenuEnable(RB12_2, isEnable, MenuEnableExtension);
            SetMenuEnable(RB12_3, isEnable, MenuEnableExtension);
            SetMenuEnable(RB12_4, isEnable, MenuEnableExtension);
        }
        /// <summary>
        /// RB13_2 is enabled for exactly one non-group item. RB13_3 additionally requires
        /// EditorDefaultKeyFind to find that item's object data. Any other selection disables both
        /// commands.
        /// </summary>
        public void ExcuteDeafult(MainDraw DrawPannel, List<ShapeEx> item)
        {
            if (item.Count == 1)
            {
                if (item[0].ItemType != GroupTypes.mgroup)
                {
                    SetMenuEnable(RB13_2, true, MenuEnableExtension);
                    DrawPannel.ContextEnable(RB13_2, true);

                    if (EditorDefaultKeyFind(item[0].ObjectData))
                    {
                        SetMenuEnable(RB13_3, true, MenuEnableExtension);
                        DrawPannel.ContextEnable(RB13_3, true);
                    }
                    else
                    {
                        SetMenuEnable(RB13_3, false, MenuEnableExtension);
                        DrawPannel.ContextEnable(RB13_3, false);
                    }
                }
                else
                {
                    SetMenuEnable(RB13_2, false, MenuEnableExtension);
                    SetMenuEnable(RB13_3, false, MenuEnableExtension);
                    DrawPannel.ContextEnable(RB13_2, false);
                    DrawPannel.ContextEnable(RB13_3, false);
                }
            }
            else
            {
                SetMenuEnable(RB13_2, false, MenuEnableExtension);
                SetMenuEnable(RB13_3, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB13_2, false);
                DrawPannel.ContextEnable(RB13_3, false);
            }
        }
        /// <summary>
        /// RB13_4 is enabled only for exactly one item that is not a group.
        /// </summary>
        public void ExcuteProperty(MainDraw DrawPannel, List<ShapeEx> item)
        {
            if (item.Count == 1)
            {
                if (item[0].ItemType == GroupTypes.mgroup)
                {
                    SetMenuEnable(RB13_4, false, MenuEnableExtension);
                    DrawPannel.ContextEnable(RB13_4, false);
                }
                else
                {
                    SetMenuEnable(RB13_4, true, MenuEnableExtension);
                    DrawPannel.ContextEnable(RB13_4, true);
                }
            }
            else
            {
                SetMenuEnable(RB13_4, false, MenuEnableExtension);
                DrawPannel.ContextEnable(RB13_4, false);
            }
        }
        #endregion
        public void Excute()
        {
        }
        /// <summary>
        /// Builds the status bar text from the cursor point and the selection's bounding rectangle.
        /// Coordinates are rounded by the "0" format, and height and width are shown one larger
        /// than the rectangle's size. For example, a rect at 10,20 of size 99x49 shows L:10 T:20
        /// R:109 B:69 (H:50 , W:100).
        /// </summary>
        private void MousePosAndShapeExInfo(MainDraw DrawPannel, Point curpt)
        {
            string strPos = $"X: {curpt.X.ToString("0")}, Y: {curpt.Y.ToString("0")}";
            string strWindow = "";

            if (DrawPannel.SelectedItem.Count >= 1)
            {
                Rect rect = DrawPannel.GetBoundingRectangle(DrawPannel.SelectedItem, true);
                string strObj = "";
                // Only one selected single shape with object data gets its object name as a
                // prefix; groups and multiple selections show the bounds alone.
                if (DrawPannel.SelectedItem.Count == 1)
                {
                    if (DrawPannel.SelectedItem[0].ItemType == GroupTypes.single)
                    {
                        if (DrawPannel.SelectedItem[0].ObjectData != null)
                            strObj = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(DrawPannel.SelectedItem[0].ObjectData)) + " ";
                    }
                }
                strWindow = strObj + $"L:{rect.Left.ToString("0")} T:{rect.Top.ToString("0")} R:{rect.Right.ToString("0")} B:{rect.Bottom.ToString("0")}" +
                    $" (H:{(rect.Height + 1).ToString("0")} , W:{(rect.Width + 1).ToString("0")})";
            }
            // With no selection only the position is shown, followed by a trailing space.
            StatusBarSend = strPos + " " + strWindow;
        }
    }
}
