/*
 * Edits the settings of the shape items (chord, circle, custom, fan, image, line and multi-line)
 * in the FrmSet dialog, with Load, Check and Preview methods named per item type. The Load methods
 * build a tab list, install a tab-select handler that builds each settings panel on first use, and
 * return to the tab last stored in the item's "itemPos" tag. The Check methods return a flag that
 * is always false; for the filled shapes they first switch the outline on when neither fill nor
 * outline is in use. The Preview methods wrap Data in a matching render object and draw it into
 * IMGPreview, inset by a margin, on each LowPaint. All of them read the shared Data object and the
 * IMGPreview, Menu1, Menu_COMMOM and ShowUserControl members of the window, so the settings
 * controls edit the same item the preview draws.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;


namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        /// <summary>
        /// 현 체크
        /// </summary>
        /// <returns></returns>
        bool BD_DrawChord_Check()
        {
            // isError is never set to true in this method, so the check always returns false and
            // corrects the data instead of rejecting it.
            bool isError = false;

            // Data must be a BD_DrawChord: the as cast yields null for any other type, and the
            // property reads below would then throw.
            BD_DrawChord item = Data as BD_DrawChord;

            // A chord with no fill mode and the outline switched off has neither part in use, so
            // the outline is forced on; if either part is already in use, nothing changes.
            if (item.GraphicLayer.FigureFill.FillMode == BD_FillMode.None && (item.GraphicLayer.FigureLine.LineUse == false))
            {
                item.GraphicLayer.FigureLine.LineUse = true;
                // Only a zero thickness is raised to 1; any other stored thickness is kept as the
                // user set it.
                if (item.GraphicLayer.FigureLine.LineThickness == 0) item.GraphicLayer.FigureLine.LineThickness = 1;
                // System.Drawing.Color equality also compares the named state, so only a value
                // equal to Color.Transparent itself is replaced with white; a transparent color
                // built from ARGB values does not match and is kept.
                if (item.GraphicLayer.FigureLine.LineColor == Color.Transparent) item.GraphicLayer.FigureLine.LineColor = Color.White;

            }

            return isError;
        }




        /// <summary>
        /// 현 미리보기
        /// </summary>
        void BD_DrawChord_Preview()
        {
            // The render wrapper gets Data itself as DrawData, and the paint handler reads it at
            // each paint, so values changed in the settings panels appear on the next
            // IMGPreview.Refresh.
            BD_DrawChordEx tempItem = new BD_DrawChordEx();
            // The wrapper takes the editor's last draw panel as its Frmmain before it is first
            // drawn.
            tempItem.Frmmain = drawEditor.LastDrawPanel;
            tempItem.DrawData = Data as BD_DrawChord;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            // Half the margin goes on each side: for a 200 by 100 preview the drawing rectangle is
            // Rect(5, 5, 190, 90); the preview must stay at least 10 wide and high, since Rect
            // does not accept a negative width or height.
            double PreviewMargin = 10;
            // ActualWidth and ActualHeight are read when the handler runs, not when it is added,
            // so the drawing follows the current size of the preview.
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
                tempItem.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.View);

            // Hands IMGPreview to the tab tree in single preview mode once the paint handler is in
            // place.
            TabTreeItems.PreviewSetting((WindowsTabTreeview.PreviewMode.Single), IMGPreview);
        }

        ////////////////////////////////////////////////////


        /// <summary>
        /// 원 로드
        /// </summary>
        void BD_DrawCircle_Load()
        {
            // The base tab is always present and passed true; the common settings tab is added
            // only when the window is not in script mode.
            List<TabTreeItem> TabItemList = new List<TabTreeItem>();
            TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본"), true));
            if (!isScript)
                TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, Module.GetAppResource("", "공통설정"), false));

            // DrawData is captured by the handler below, so every panel built later edits this
            // same circle object.
            BD_DrawCircle DrawData = Data as BD_DrawCircle;

            // Runs on each tab selection; pos is compared with the editor's tab keys, and a key
            // matching neither builds no panel but is still stored.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    // ShowUserControl is passed by ref, so the call can change the window's shared
                    // field when Menu1 becomes the shown control.
                    IsShowUserControl(Menu1, ref ShowUserControl);
                    // The panel is built only when Menu1 is still empty; later visits reuse the
                    // same controls, so unsaved edits stay in place when the user switches tabs.
                    if (Menu1.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        // double.NaN is WPF's auto size value, passed here for both width and
                        // height.
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;

                        User_BD_FillSetting userFillSetting = new User_BD_FillSetting();
                        // The fill control receives the circle's own FigureFill in a one-element
                        // list, so its edits go straight to the item.
                        userFillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        // Each fill change repaints the preview, which runs the LowPaint handler
                        // added in BD_DrawCircle_Preview.
                        userFillSetting.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userFillSetting);

                        // The outline control edits FigureLine directly; it is passed the resource
                        // text for the border label and true, while the line items below pass
                        // false.
                        User_BD_LineSetting userLineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, Module.GetAppResource("", "테두리"), true);
                        userLineSetting.Margin = new Thickness(0, 0, 0, 5);
                        userLineSetting.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userLineSetting);

                        // Setting Child both shows the scrollable panel and marks it built for the
                        // null check above.
                        Menu1.Child = CreateScrollViwer(stackPanel);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    // Same show-then-build-once pattern as the base tab, applied to the common
                    // settings container.
                    IsShowUserControl(Menu_COMMOM, ref ShowUserControl);
                    if (Menu_COMMOM.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;
                        // The common control receives both the Common part of the graphic layer
                        // and the whole item.
                        var item = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        stackPanel.Children.Add(item);

                        Menu_COMMOM.Child = CreateScrollViwer(stackPanel);
                    }

                }

                // The selected tab is stored on the item, so the next dialog opened for this
                // circle returns to it.
                DrawData.SetTag("itemPos", pos);
            };

            // 아이템 로드
            string pos = drawEditor.Tab_BASE;
            // A null or empty tag keeps the base tab; any other stored value is passed to Load as
            // the tab to open.
            string pos2 = DrawData.GetTagString("itemPos");
            if (!pos2.IsNullOrEmpty())
                pos = pos2;

            // Load receives the tab list and the tab to open first; the handler above builds that
            // tab's panel when it is selected.
            TabTreeItems.Load(TabItemList, pos);
        }
        /// <summary>
        /// 원 체크
        /// </summary>
        /// <returns></returns>
        bool BD_DrawCircle_Check()
        {
            bool isError = false;

            BD_DrawCircle item = Data as BD_DrawCircle;

            if (item.GraphicLayer.FigureFill.FillMode == BD_FillMode.None && (item.GraphicLayer.FigureLine.LineUse == false))
            {
                item.GraphicLayer.FigureLine.LineUse = true;
                if (item.GraphicLayer.FigureLine.LineThickness == 0) item.GraphicLayer.FigureLine.LineThickness = 1;
                if (item.GraphicLayer.FigureLine.LineColor == Color.Transparent) item.GraphicLayer.FigureLine.LineColor = Color.White;

            }

            return isError;
        }




        /// <summary>
        /// 원 미리보기
        /// </summary>
        void BD_DrawCircle_Preview()
        {
            BD_DrawCircleEx tempItem = new BD_DrawCircleEx();
            tempItem.Frmmain = drawEditor.LastDrawPanel;
            tempItem.DrawData = Data as BD_DrawCircle;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
                tempItem.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.View);

            TabTreeItems.PreviewSetting((WindowsTabTreeview.PreviewMode.Single), IMGPreview);

        }
        ////////////////////////////////////////////////////




        /// <summary>
        /// 사용자정의
        /// </summary>
        void BD_DrawCustom_Load()
        {
            // Same tab list as the other shapes: the base tab always, the common tab only outside
            // script mode.
            List<TabTreeItem> TabItemList = new List<TabTreeItem>();
            TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본"), true));
            if (!isScript)
                TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, Module.GetAppResource("", "공통설정"), false));

            // The handler is empty, so selecting a tab builds no panel for a custom item and
            // stores no "itemPos" tag.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
            };

            // 아이템 로드
            TabTreeItems.Load(TabItemList, drawEditor.Tab_BASE);
        }

        /// <summary>
        /// 사용자정의
        /// </summary>
        bool BD_DrawCustom_Check()
        {
            // No condition is tested, so a custom item always passes the check unchanged.
            bool isError = false;




            return isError;
        }

        /// <summary>
        /// 사용자정의 미리보기
        /// </summary>
        void BD_DrawCustom_Preview()
        {
            // Same preview setup as the other shapes, drawing a BD_DrawCustomEx wrapper around
            // Data with a fixed margin of 10.
            BD_DrawCustomEx tempItem = new BD_DrawCustomEx();
            tempItem.Frmmain = drawEditor.LastDrawPanel;
            tempItem.DrawData = Data as BD_DrawCustom;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            // A fixed margin of 10 insets the drawing by 5 on each side, whatever the item's own
            // settings are.
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
                tempItem.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.View);

            TabTreeItems.PreviewSetting((WindowsTabTreeview.PreviewMode.Single), IMGPreview);

        }



        /// <summary>
        /// 부채꼴 로드
        /// </summary>
        void BD_DrawFan_Load()
        {
            // The fan tabs match the circle's: the base tab always, the common tab only outside
            // script mode.
            List<TabTreeItem> TabItemList = new List<TabTreeItem>();
            TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본"), true));
            if (!isScript)
                TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, Module.GetAppResource("", "공통설정"), false));

            // Data must be a BD_DrawFan; the cast result is captured by the handler and read again
            // when restoring the stored tab.
            BD_DrawFan DrawData = Data as BD_DrawFan;

            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        // The base panel holds fill settings above outline settings, in the order
                        // the controls are added.
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;

                        User_BD_FillSetting userFillSetting = new User_BD_FillSetting();
                        userFillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        userFillSetting.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userFillSetting);

                        // The outline control has a bottom margin of 5 and edits the fan's
                        // FigureLine in place.
                        User_BD_LineSetting userLineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, Module.GetAppResource("", "테두리"), true);
                        userLineSetting.Margin = new Thickness(0, 0, 0, 5);
                        userLineSetting.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userLineSetting);

                        Menu1.Child = CreateScrollViwer(stackPanel);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    IsShowUserControl(Menu_COMMOM, ref ShowUserControl);
                    if (Menu_COMMOM.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;
                        var item = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        stackPanel.Children.Add(item);

                        Menu_COMMOM.Child = CreateScrollViwer(stackPanel);
                    }

                }


                // Stored after either branch runs, including on the first visit, when the panel is
                // built.
                DrawData.SetTag("itemPos", pos);
            };

            // 아이템 로드
            string pos = drawEditor.Tab_BASE;
            // Restores the tab chosen the last time this fan was edited; with no stored value, the
            // base tab opens.
            string pos2 = DrawData.GetTagString("itemPos");
            if (!pos2.IsNullOrEmpty())
                pos = pos2;

            TabTreeItems.Load(TabItemList, pos);
        }
        /// <summary>
        /// 부채꼴 체크
        /// </summary>
        /// <returns></returns>
        bool BD_DrawFan_Check()
        {
            bool isError = false;

            BD_DrawFan item = Data as BD_DrawFan;

            // With no fill mode and no outline, the outline is switched on and given thickness 1
            // and white when those are unset.
            if (item.GraphicLayer.FigureFill.FillMode == BD_FillMode.None && (item.GraphicLayer.FigureLine.LineUse == false))
            {
                item.GraphicLayer.FigureLine.LineUse = true;
                if (item.GraphicLayer.FigureLine.LineThickness == 0) item.GraphicLayer.FigureLine.LineThickness = 1;
                if (item.GraphicLayer.FigureLine.LineColor == Color.Transparent) item.GraphicLayer.FigureLine.LineColor = Color.White;

            }

            return isError;
        }




        /// <summary>
        /// 부채꼴 미리보기
        /// </summary>
        void BD_DrawFan_Preview()
        {
            // The wrapper draws the fan from the same object the settings panels edit.
            BD_DrawFanEx tempItem = new BD_DrawFanEx();
            tempItem.Frmmain = drawEditor.LastDrawPanel;
            tempItem.DrawData = Data as BD_DrawFan;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
                tempItem.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.View);

            TabTreeItems.PreviewSetting((WindowsTabTreeview.PreviewMode.Single), IMGPreview);

        }








        /// <summary>
        /// 이미지 로드
        /// </summary>
        void BD_DrawImage_Load()
        {
            List<TabTreeItem> TabItemList = new List<TabTreeItem>();
            TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본"), true));
            if (!isScript)
                TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, Module.GetAppResource("", "공통설정"), false));


            // Data must be a BD_DrawImage; like the other shapes, its tabs, panels and stored tab
            // all work on this one object.
            BD_DrawImage DrawData = Data as BD_DrawImage;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {

                if (pos == drawEditor.Tab_BASE)
                {

                    IsShowUserControl(Menu1, ref ShowUserControl);

                    if (Menu1.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;


                        User_BD_FillSetting userFillSetting = new User_BD_FillSetting();
                        // The extra callback filters the list of fill choices before the control
                        // shows it, so this control can offer only the node background image mode.
                        userFillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill }, (ee) =>
                        {
                            // Walks the list by index while removing entries; after RemoveAt the
                            // next entry shifts down to i, so i is stepped back to test it next.
                            for (int i = 0; i < ee.Count; i++)
                            {
                                // Each entry's Value is read as an integer and cast to BD_FillMode
                                // for the comparison.
                                BD_FillMode mode = (BD_FillMode)ee[i].Value.ToInteger();
                                // Matching entries are kept as they are: for a list of None, Solid
                                // and NodeBackgroundImage, the first two are removed at index 0 in
                                // turn and the last one is then tested at index 0 and kept.
                                if (BD_FillMode.NodeBackgroundImage == mode)
                                {

                                }
                                else
                                {
                                    ee.RemoveAt(i);
                                    i--;
                                }
                            }
                        });
                        userFillSetting.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userFillSetting);



                        // The outline control edits the image item's FigureLine, as for the other
                        // filled shapes.
                        User_BD_LineSetting userLineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, Module.GetAppResource("", "테두리"), true);
                        userLineSetting.Margin = new Thickness(0, 0, 0, 5);
                        userLineSetting.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userLineSetting);

                        Menu1.Child = CreateScrollViwer(stackPanel);
                    }




                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    IsShowUserControl(Menu_COMMOM, ref ShowUserControl);
                    if (Menu_COMMOM.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;
                        // The common settings control receives the image item's Common part and
                        // the item itself.
                        var item = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        stackPanel.Children.Add(item);

                        Menu_COMMOM.Child = CreateScrollViwer(stackPanel);
                    }


                }



                // Stores the selected tab on the image item for the next time its dialog opens.
                DrawData.SetTag("itemPos", pos);
            };

            // 아이템 로드
            string pos = drawEditor.Tab_BASE;
            // A stored tab value replaces the base tab only when it is not null or empty.
            string pos2 = DrawData.GetTagString("itemPos");
            if (!pos2.IsNullOrEmpty())
                pos = pos2;

            TabTreeItems.Load(TabItemList, pos);
        }
        /// <summary>
        /// 이미지 체크
        /// </summary>
        /// <returns></returns>
        bool BD_DrawImage_Check()
        {
            bool isError = false;


            BD_DrawImage item = Data as BD_DrawImage;

            // Even though the fill control allows only the background image mode, the check still
            // tests for BD_FillMode.None, a value the stored data can hold.
            if (item.GraphicLayer.FigureFill.FillMode == BD_FillMode.None && (item.GraphicLayer.FigureLine.LineUse == false))
            {
                // Same correction as for the other shapes: the outline is forced on, with
                // thickness 1 and white replacing zero and Transparent.
                item.GraphicLayer.FigureLine.LineUse = true;
                if (item.GraphicLayer.FigureLine.LineThickness == 0) item.GraphicLayer.FigureLine.LineThickness = 1;
                if (item.GraphicLayer.FigureLine.LineColor == Color.Transparent) item.GraphicLayer.FigureLine.LineColor = Color.White;

            }


            return isError;
        }




        /// <summary>
        /// 이미지 미리보기
        /// </summary>
        void BD_DrawImage_Preview()
        {
            // The image preview uses the fixed margin of 10 and draws Data through a
            // BD_DrawImageEx wrapper.
            BD_DrawImageEx tempItem = new BD_DrawImageEx();
            tempItem.Frmmain = drawEditor.LastDrawPanel;
            tempItem.DrawData = Data as BD_DrawImage;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
                tempItem.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.View);

            TabTreeItems.PreviewSetting((WindowsTabTreeview.PreviewMode.Single), IMGPreview);

        }













        /// <summary>
        /// = 선 로드
        /// </summary>
        void BD_DrawLine_Load()
        {
            // The line item has the same two tabs as the shapes, with the common tab again left
            // out in script mode.
            List<TabTreeItem> TabItemList = new List<TabTreeItem>();
            TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본"), true));
            if (!isScript)
                TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, Module.GetAppResource("", "공통설정"), false));


            // Data must be a BD_DrawLine; its FigureLine and its start and end point shapes are
            // edited below.
            BD_DrawLine DrawData = Data as BD_DrawLine;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {

                if (pos == drawEditor.Tab_BASE)
                {

                    IsShowUserControl(Menu1, ref ShowUserControl);

                    if (Menu1.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;


                        // A line has no fill control; the line control is given the resource text
                        // for the line label and false, and a bottom margin of 10.
                        User_BD_LineSetting userLineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, Module.GetAppResource("", "선"), false);
                        userLineSetting.Margin = new Thickness(0, 0, 0, 10);
                        userLineSetting.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userLineSetting);


                        // The point control edits the start and end shapes of the line together;
                        // its change event passes both, and both are ignored because the preview
                        // redraws from the item itself.
                        User_BD_PointSetting userPointSetting = new User_BD_PointSetting(this, drawEditor, DrawData.GraphicLayer.StartPointShape, DrawData.GraphicLayer.EndPointShape);
                        userPointSetting.EventPropertyChanged = (start, end) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userPointSetting);


                        // The panel is kept in Menu1, so its controls are built only once for each
                        // dialog.
                        Menu1.Child = CreateScrollViwer(stackPanel);
                    }




                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    IsShowUserControl(Menu_COMMOM, ref ShowUserControl);
                    if (Menu_COMMOM.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;
                        var item = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        stackPanel.Children.Add(item);

                        Menu_COMMOM.Child = CreateScrollViwer(stackPanel);
                    }


                }



                // Stores the selected tab on the line item.
                DrawData.SetTag("itemPos", pos);
            };

            // 아이템 로드
            string pos = drawEditor.Tab_BASE;
            // Restores the stored tab, or the base tab when none has been stored.
            string pos2 = DrawData.GetTagString("itemPos");
            if (!pos2.IsNullOrEmpty())
                pos = pos2;

            TabTreeItems.Load(TabItemList, pos);
        }
        /// <summary>
        /// = 체크
        /// </summary>
        /// <returns></returns>
        bool BD_DrawLine_Check()
        {
            // A line has no fill mode to test, so the check makes no change and always returns
            // false.
            bool isError = false;




            return isError;
        }




        /// <summary>
        /// = 미리보기
        /// </summary>
        void BD_DrawLine_Preview()
        {
            // The line preview computes its margin inside the handler, so it follows changes to
            // the point shapes and the thickness.
            BD_DrawLineEx tempItem = new BD_DrawLineEx();
            tempItem.Frmmain = drawEditor.LastDrawPanel;
            tempItem.DrawData = Data as BD_DrawLine;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                // The base margin is 10 and is recomputed on each paint, so the inset widens or
                // narrows as the end shapes and line thickness change.
                double PreviewMargin = 10;
                // Either end having a point style other than None is enough to widen the margin.
                if (tempItem.DrawData.GraphicLayer.StartPointShape.PointStyle != BD_PointStyleFlag.None || tempItem.DrawData.GraphicLayer.EndPointShape.PointStyle != BD_PointStyleFlag.None)
                {
                    // Adds twice the line thickness: with thickness 3 the margin is 16 and the
                    // drawing rectangle starts at 8, 8 and is 16 smaller than the preview in each
                    // direction.
                    PreviewMargin += tempItem.DrawData.GraphicLayer.FigureLine.LineThickness * 2;
                }

                // The inset is half the margin on each side, as in the fixed-margin previews.
                tempItem.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.View);
            };

            TabTreeItems.PreviewSetting((WindowsTabTreeview.PreviewMode.Single), IMGPreview);

        }









        /// <summary>
        /// ≒ 다중선 로드
        /// </summary>
        void BD_DrawMultiLine_Load()
        {
            // The multi-line item has the same two tabs as the single line.
            List<TabTreeItem> TabItemList = new List<TabTreeItem>();
            TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본"), true));
            if (!isScript)
                TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, Module.GetAppResource("", "공통설정"), false));


            // Data must be a BD_DrawMultiLine; its line and end point settings are edited like
            // those of a single line.
            BD_DrawMultiLine DrawData = Data as BD_DrawMultiLine;
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {

                if (pos == drawEditor.Tab_BASE)
                {

                    IsShowUserControl(Menu1, ref ShowUserControl);

                    if (Menu1.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;


                        // The multi-line panel has the same controls as the single line: line
                        // settings without fill, then the start and end point shapes.
                        User_BD_LineSetting userLineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, Module.GetAppResource("", "선"), false);
                        userLineSetting.Margin = new Thickness(0, 0, 0, 10);
                        userLineSetting.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userLineSetting);


                        // The start and end shapes edited here apply to the multi-line item as a
                        // whole.
                        User_BD_PointSetting userPointSetting = new User_BD_PointSetting(this, drawEditor, DrawData.GraphicLayer.StartPointShape, DrawData.GraphicLayer.EndPointShape);
                        userPointSetting.EventPropertyChanged = (start, end) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(userPointSetting);


                        Menu1.Child = CreateScrollViwer(stackPanel);
                    }




                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    IsShowUserControl(Menu_COMMOM, ref ShowUserControl);
                    if (Menu_COMMOM.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;
                        var item = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        stackPanel.Children.Add(item);

                        Menu_COMMOM.Child = CreateScrollViwer(stackPanel);
                    }


                }



                // Stores the selected tab on the multi-line item.
                DrawData.SetTag("itemPos", pos);
            };

            // 아이템 로드
            string pos = drawEditor.Tab_BASE;
            string pos2 = DrawData.GetTagString("itemPos");
            if (!pos2.IsNullOrEmpty())
                pos = pos2;

            TabTreeItems.Load(TabItemList, pos);
        }
        /// <summary>
        /// ≒ 체크
        /// </summary>
        /// <returns></returns>
        bool BD_DrawMultiLine_Check()
        {
            // No correction is applied for a multi-line; the check always returns false.
            bool isError = false;
            return isError;
        }




        /// <summary>
        /// ≒ 미리보기
        /// </summary>
        void BD_DrawMultiLine_Preview()
        {
            // The multi-line preview uses the same variable margin as the single line.
            BD_DrawMultiLineEx tempItem = new BD_DrawMultiLineEx();
            tempItem.Frmmain = drawEditor.LastDrawPanel;
            tempItem.DrawData = Data as BD_DrawMultiLine;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;
            IMGPreview.LowPaint += (sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e) =>
            {
                // A margin of 10 with no end shapes, or 10 plus twice the line thickness when
                // either end has a point style; with thickness 2 it is 14, an inset of 7 on each
                // side.
                double PreviewMargin = 10;
                if (tempItem.DrawData.GraphicLayer.StartPointShape.PointStyle != BD_PointStyleFlag.None || tempItem.DrawData.GraphicLayer.EndPointShape.PointStyle != BD_PointStyleFlag.None)
                {
                    PreviewMargin += tempItem.DrawData.GraphicLayer.FigureLine.LineThickness * 2;
                }

                tempItem.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.View);
            };

            // Registered last, once the paint handler is in place, as in the other previews.
            TabTreeItems.PreviewSetting((WindowsTabTreeview.PreviewMode.Single), IMGPreview);

        }





    }
}
