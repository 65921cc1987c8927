/*
 * Builds the settings tabs, lazily created editor panels and live preview of the property dialog
 * for several drawing-object types. The object types are text display, animation, rotate
 * animation, arc and chord. Each *_Load method registers the tabs and a selection delegate. The
 * delegate builds a tab's panel the first time it is shown, fills the panel with controls bound to
 * the object in Data, and records the chosen tab in the object's "itemPos" tag so the dialog
 * reopens on it. Each *_Preview method hooks a thumbnail renderer to IMGPreview, and the panels'
 * change callbacks call IMGPreview.Refresh to redraw it.
 */
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.BDEditor;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Printing;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using Point = System.Windows.Point;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        #region 텍스트 표시 그리기

        /// <summary>
        /// Sets up the dialog for a BD_TextDisplay held in Data. The tab list holds only the base
        /// tab. The selection delegate captures DrawData, so the panels it builds edit that same
        /// object directly rather than a copy.
        /// </summary>
        private void BD_TextDisplay_Load()
        {
            // The tab list is handed to TabTreeItems.Load at the end, after the selection delegate
            // is set, so the delegate already exists when Load opens the first tab.
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            tabTreeItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".Translate()));

            var DrawData = Data as BD_TextDisplay;
            // Runs on every tab selection. Each branch checks its host's Child and builds the
            // host's content only when Child is null, so switching back to a tab reuses the
            // controls already built.
            TabTreeItems.TabItemSelectEvent = delegate (string pos)
            {
                if (pos.ToString() == drawEditor.Tab_BASE)
                {
                    var menuparent = Menu1;
                    // Called on every selection, before the host's content is checked or built.
                    IsShowUserControl(menuparent, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    // Null Child means this host has not been filled yet. Once Child is set below,
                    // later selections skip the whole construction.
                    if (menuparent.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //표시 형식 타입
                        var frm = new User_BD_DataType();
                        frm.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        // The data-type editor reads from and writes to the GraphicLayer of the
                        // edited object.
                        frm.LoadData_Title(DrawData.GraphicLayer);
                        contents.Children.Add(frm);

                        // The stacked controls are wrapped in a scroll viewer before being
                        // attached, which also marks this host as built for later selections.
                        menuparent.Child = CreateScrollViwer(contents);
                    }
                }
                else if (pos.ToString() == drawEditor.Tab_COMMOM)
                {
                    // The common-settings branch uses the Menu_SCRIPT host, not Menu_COMMOM as the
                    // arc and chord editors do.
                    var menuparent = Menu_SCRIPT;
                    IsShowUserControl(menuparent, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menuparent.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        // User_BD_Common gets both the common-settings block and the owning
                        // object, so it can work on the layer data and the object together.
                        var frm = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        contents.Children.Add(frm);

                        menuparent.Child = CreateScrollViwer(contents);
                    }
                }
                // Stores the selected tab key on the object after any branch, including keys that
                // matched no branch, so the next Load can reopen the same tab.
                DrawData.SetTag("itemPos", pos);
            };
            // Chooses the starting tab: Tab_BASE unless the object carries a non-empty "itemPos"
            // tag. For example, if the common tab was last selected, reopening the dialog lands
            // there.
            string basepos = drawEditor.Tab_BASE;
            string tempcanvas = DrawData.GetTagString("itemPos");
            if (!tempcanvas.IsNullOrEmpty())
                basepos = tempcanvas;
            TabTreeItems.Load(tabTreeItems, basepos);
        }

        /// <summary>
        /// Always returns false for this type; nothing is checked or changed.
        /// </summary>
        private bool BD_TextDisplay_Check()
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Creates a separate BD_TextDisplayEx renderer bound to the same data object, so the
        /// preview shows edits as soon as the panels write them.
        /// </summary>
        private void BD_TextDisplay_Preview()
        {
            BD_TextDisplayEx DrawDataExPreview = new BD_TextDisplayEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_TextDisplay;
            // Each preview method applies the same 3-unit margin and clipping, so drawing that
            // spills outside the canvas is cut off.
            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            // The handler is added with +=, so each call to this method adds another paint handler
            // to IMGPreview.
            IMGPreview.LowPaint += delegate (ImageCanvas.DrawOnRender e)
            {
                // Draws into a rectangle inset by half of PreviewMargin on every side. For a 200 x
                // 100 canvas that is Rect(5, 5, 190, 90). PRV_THUMBNAIL selects the renderer's
                // thumbnail mode.
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2.0, PreviewMargin / 2.0, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.PRV_THUMBNAIL);
            };
            // Puts the preview canvas into the tab tree in single-preview mode.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }

        #endregion

        #region 단위 도형 픽쳐 표시 그리기

        /// <summary>
        /// Sets up the dialog for a BD_Animation. It has one base tab, which holds only a fill
        /// editor for GraphicLayer.FigureFill.
        /// </summary>
        private void BD_Animation_Load()
        {
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            tabTreeItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".Translate()));


            var DrawData = Data as BD_Animation;
            TabTreeItems.TabItemSelectEvent = delegate (string pos)
            {
                if (pos.ToString() == drawEditor.Tab_BASE)
                {
                    IsShowUserControl(Menu1, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //채우기
                        User_BD_FillSetting frmline = new User_BD_FillSetting();
                        // The callback receives the fill-mode choices as NameValue pairs whose
                        // Value is the integer of a BD_FillMode. It removes every entry in place
                        // except BD_FillMode.图像, so that is the only mode offered.
                        frmline.LoadData(this, drawEditor, new List<BD_FillSetting> { DrawData.GraphicLayer.FigureFill }, delegate (List<NameValue> ee)
                        {
                            // After RemoveAt, i is decremented so the next item, which has shifted
                            // into slot i, is not skipped. For the list [A, 图像, B]: at i=0 A is
                            // removed and i goes back to 0, 图像 is then at 0 and kept, and at i=1 B
                            // is removed. The result is [图像].
                            for (int i = 0; i < ee.Count; i++)
                            {
                                BD_FillMode fillMode = (BD_FillMode)ee[i].Value.ToInteger();
                                switch (fillMode)
                                {
                                    case BD_FillMode.图像:
                                        continue;
                                }
                                ee.RemoveAt(i--);
                            }
                        });
                        // Any change in the fill editor repaints the thumbnail, which reads the
                        // same FigureFill object.
                        frmline.EventPropertyChanged = delegate (List<BD_FillSetting> Item)
                        {
                            IMGPreview.Refresh();
                        };
                        contents.Children.Add(frmline);
                        Menu1.Child = CreateScrollViwer(contents);
                    }
                }
                // Same tab persistence as in the text-display editor.
                DrawData.SetTag("itemPos", pos);
            };
            string basepos = drawEditor.Tab_BASE;
            string tempcanvas = DrawData.GetTagString("itemPos");
            if (!tempcanvas.IsNullOrEmpty())
                basepos = tempcanvas;
            TabTreeItems.Load(tabTreeItems, basepos);
        }

        /// <summary>
        /// Always returns false; no validation for this type.
        /// </summary>
        private bool BD_Animation_Check()
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Same preview wiring as the text display, using BD_AnimationEx as the renderer.
        /// </summary>
        private void BD_Animation_Preview()
        {
            BD_AnimationEx DrawDataExPreview = new BD_AnimationEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_Animation;
            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += delegate (ImageCanvas.DrawOnRender e)
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2.0, PreviewMargin / 2.0, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.PRV_THUMBNAIL);
            };
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }


        #endregion


        #region 회전 픽쳐 그리기

        /// <summary>
        /// Sets up the dialog for a BD_RotateAnimation. The base tab holds the display type, the
        /// key and the rotation direction. Three child tabs under Tab_BACK edit the Backward,
        /// Middle and Foreward fills and their margins.
        /// </summary>
        private void BD_RotateAnimation_Load()
        {
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            tabTreeItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".Translate()));
            // The child tabs use the short keys "b", "m" and "f". These keys, not Tab_BACK, are
            // what the selection delegate receives and what is stored in "itemPos".
            tabTreeItems.Add(CreateTabTreeItem("b", drawEditor.Tab_BACK, "배경(맨뒤)".Translate()));
            tabTreeItems.Add(CreateTabTreeItem("m", drawEditor.Tab_BACK, "배경(중간)".Translate()));
            tabTreeItems.Add(CreateTabTreeItem("f", drawEditor.Tab_BACK, "배경(맨앞)".Translate()));

            var DrawData = Data as BD_RotateAnimation;
            TabTreeItems.TabItemSelectEvent = delegate (string pos)
            {
                if (pos.ToString() == drawEditor.Tab_BASE)
                {
                    // Each tab key has its own host: base uses Menu4, and "b", "m" and "f" use
                    // Menu1, Menu2 and Menu3. Each host keeps its own built panel.
                    var menuparent = Menu4;
                    IsShowUserControl(menuparent, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menuparent.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //표시 형식 타입
                        var frm = new User_BD_DataType();
                        frm.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        frm.LoadData_Title(DrawData.GraphicLayer);
                        contents.Children.Add(frm);

                        //기타
                        {
                            // The key selector edits DrawData.Key and is limited to the single
                            // PointDataClassify.SW_구동기출력 category.
                            var frmtitem = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                            frmtitem.Margin = new System.Windows.Thickness(0, 0, 0, 3);
                            frmtitem.LoadData(DrawData.Key, new List<PointDataClassify> { PointDataClassify.SW_구동기출력 });
                            contents.Children.Add(frmtitem);
                            contents.Children.Add(DrawEditorStyle.GroupCreate("기타".Translate(), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));

                            var cb = new Tool.UI.TextBoxEx();
                            contents.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin,
                               new System.Windows.Thickness(5, 0, 0, 0), cb));
                            // Configured as a list picker, so the entered text is a list value
                            // rather than free input.
                            DrawEditorStyle.TextBoxExStyle(cb, "회전 방향".Translate(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.LIST_SELECT, DrawEditorStyle.Style_SettingTextboxWidth);
                            // The list values come from the BD_AniRotateDiect code list. The box's
                            // Text holds the integer value of the enum as a string, and the
                            // handler casts that integer back into DrawData.Direct.
                            cb.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_AniRotateDiect));
                            cb.EventTextChanged = delegate (Tool.UI.TextBoxEx e)
                            {
                                DrawData.Direct = (BD_AniRotateDiect)e.Text.ToInteger();
                            };
                            // Text is assigned after the handler is attached. If TextBoxEx raises
                            // EventTextChanged on this assignment, Direct is written back with its
                            // own value.
                            cb.Text = ((int)DrawData.Direct).ToString();
                        }
                        menuparent.Child = CreateScrollViwer(contents);
                    }
                }
                else if (pos.ToString() == "b")
                {
                    // Builds the rearmost background fill panel, bound to DrawData.Backward.
                    var menuparent = Menu1;
                    IsShowUserControl(menuparent, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menuparent.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //채우기
                        User_BD_FillSetting frmline = new User_BD_FillSetting();
                        // Unlike the animation filter, this callback keeps two modes, 图像 and 无.
                        // Every other BD_FillMode entry is removed with the same index step-back.
                        frmline.LoadData(this, drawEditor, new List<BD_FillSetting> { DrawData.Backward }, delegate (List<NameValue> ee)
                         {
                             for (int i = 0; i < ee.Count; i++)
                             {
                                 BD_FillMode fillMode = (BD_FillMode)ee[i].Value.ToInteger();
                                 switch (fillMode)
                                 {
                                     case BD_FillMode.图像:
                                     case BD_FillMode.无:
                                         continue;
                                 }
                                 ee.RemoveAt(i--);
                             }
                         }, "기본".Translate());
                        frmline.EventPropertyChanged = delegate (List<BD_FillSetting> Item)
                        {
                            IMGPreview.Refresh();
                        };
                        contents.Children.Add(frmline);
                        // Applied to the fill editor's txtexImageLayout box after the editor is
                        // added to the panel.
                        ixsaFen.Visual.OpacityDisable(frmline.txtexImageLayout);

                        {
                            //여백 설정
                            var cb = new Tool.UI.TextBoxEx();
                            contents.Children.Add(DrawEditorStyle.GroupCreate("여백".Translate(), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                            contents.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin,
                               new System.Windows.Thickness(5, 0, 0, 0), cb));
                            // Margin input: InputMode.DECIMAL_POINT with NumberType Int and a
                            // 0–100 range, shown with a "%" unit.
                            DrawEditorStyle.TextBoxExStyle(cb, "값".Translate(), 50, InputMode.DECIMAL_POINT, 200);
                            cb.NumberArea = new double[] { 0, 100 };
                            cb.NumberInputMode_NumberType = Tool.UI.TextBoxEx.NumberTypes.Int;
                            cb.Unit = "%";
                            // Parses the box text with ToFloat into Back_Margin on every change,
                            // so the model holds whatever the box accepts within its 0–100 range.
                            cb.EventTextChanged = delegate (Tool.UI.TextBoxEx e)
                            {
                                DrawData.Back_Margin = e.Text.ToFloat();
                            };
                            // Seeds the box from the current Back_Margin after the handler is
                            // attached, with the same ordering as the direction box.
                            cb.Text = DrawData.Back_Margin.ToString();
                        }

                        menuparent.Child = CreateScrollViwer(contents);
                    }
                }
                else if (pos.ToString() == "m")
                {
                    // Same layout as the "b" panel, but bound to Middle and Middle_Margin and
                    // hosted in Menu2.
                    var menuparent = Menu2;
                    IsShowUserControl(menuparent, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menuparent.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //채우기
                        User_BD_FillSetting frmline = new User_BD_FillSetting();
                        frmline.LoadData(this, drawEditor, new List<BD_FillSetting> { DrawData.Middle }, delegate (List<NameValue> ee)
                        {
                            for (int i = 0; i < ee.Count; i++)
                            {
                                BD_FillMode fillMode = (BD_FillMode)ee[i].Value.ToInteger();
                                switch (fillMode)
                                {
                                    case BD_FillMode.图像:
                                    case BD_FillMode.无:
                                        continue;
                                }
                                ee.RemoveAt(i--);
                            }
                        }, "기본".Translate());
                        frmline.EventPropertyChanged = delegate (List<BD_FillSetting> Item)
                        {
                            IMGPreview.Refresh();
                        };
                        contents.Children.Add(frmline);
                        ixsaFen.Visual.OpacityDisable(frmline.txtexImageLayout);

                        {
                            //여백 설정
                            var cb = new Tool.UI.TextBoxEx();
                            contents.Children.Add(DrawEditorStyle.GroupCreate("여백".Translate(), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                            contents.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin,
                               new System.Windows.Thickness(5, 0, 0, 0), cb));
                            DrawEditorStyle.TextBoxExStyle(cb, "값".Translate(), 50, InputMode.DECIMAL_POINT, 200);
                            cb.NumberArea = new double[] { 0, 100 };
                            cb.NumberInputMode_NumberType = Tool.UI.TextBoxEx.NumberTypes.Int;
                            cb.Unit = "%";
                            cb.EventTextChanged = delegate (Tool.UI.TextBoxEx e)
                            {
                                DrawData.Middle_Margin = e.Text.ToFloat();
                            };
                            cb.Text = DrawData.Middle_Margin.ToString();
                        }

                        menuparent.Child = CreateScrollViwer(contents);
                    }
                }
                else if (pos.ToString() == "f")
                {
                    // Same layout again for the front layer, bound to Foreward and Fore_Margin and
                    // hosted in Menu3.
                    var menuparent = Menu3;
                    IsShowUserControl(menuparent, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (menuparent.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //채우기
                        User_BD_FillSetting frmline = new User_BD_FillSetting();
                        frmline.LoadData(this, drawEditor, new List<BD_FillSetting> { DrawData.Foreward }, delegate (List<NameValue> ee)
                        {
                            for (int i = 0; i < ee.Count; i++)
                            {
                                BD_FillMode fillMode = (BD_FillMode)ee[i].Value.ToInteger();
                                switch (fillMode)
                                {
                                    case BD_FillMode.图像:
                                    case BD_FillMode.无:
                                        continue;
                                }
                                ee.RemoveAt(i--);
                            }
                        }, "기본".Translate());
                        frmline.EventPropertyChanged = delegate (List<BD_FillSetting> Item)
                        {
                            IMGPreview.Refresh();
                        };
                        contents.Children.Add(frmline);
                        ixsaFen.Visual.OpacityDisable(frmline.txtexImageLayout);

                        {
                            //여백 설정
                            var cb = new Tool.UI.TextBoxEx();
                            contents.Children.Add(DrawEditorStyle.GroupCreate("여백".Translate(), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new System.Windows.Thickness(0, 0, 0, 5)));
                            contents.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin,
                               new System.Windows.Thickness(5, 0, 0, 0), cb));
                            DrawEditorStyle.TextBoxExStyle(cb, "값".Translate(), 50, InputMode.DECIMAL_POINT, 200);
                            cb.NumberArea = new double[] { 0, 100 };
                            cb.NumberInputMode_NumberType = Tool.UI.TextBoxEx.NumberTypes.Int;
                            cb.Unit = "%";
                            cb.EventTextChanged = delegate (Tool.UI.TextBoxEx e)
                            {
                                DrawData.Fore_Margin = e.Text.ToFloat();
                            };
                            cb.Text = DrawData.Fore_Margin.ToString();
                        }

                        menuparent.Child = CreateScrollViwer(contents);
                    }
                }
                // Saves "b", "m", "f" or the base key, so reopening returns to that child tab.
                DrawData.SetTag("itemPos", pos);
            };
            string basepos = drawEditor.Tab_BASE;
            string tempcanvas = DrawData.GetTagString("itemPos");
            if (!tempcanvas.IsNullOrEmpty())
                basepos = tempcanvas;
            TabTreeItems.Load(tabTreeItems, basepos);
        }

        /// <summary>
        /// Always returns false for this type.
        /// </summary>
        private bool BD_RotateAnimation_Check()
        {
            bool result = false;

            return result;
        }

        /// <summary>
        /// Same preview wiring, using BD_RotateAnimationEx, so the three fill layers and their
        /// margins show in the thumbnail.
        /// </summary>
        private void BD_RotateAnimation_Preview()
        {
            BD_RotateAnimationEx DrawDataExPreview = new BD_RotateAnimationEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_RotateAnimation;
            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += delegate (ImageCanvas.DrawOnRender e)
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2.0, PreviewMargin / 2.0, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.PRV_THUMBNAIL);
            };
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);

        }

        #endregion
        #region 호 도형 그리기

        /// <summary>
        /// Sets up the dialog for a BD_DrawArc. It has a base tab with one line editor and, outside
        /// script mode, a common-settings tab.
        /// </summary>
        private void BD_DrawArc_Load()
        {
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            tabTreeItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".Translate()));
            // The common tab is added only when isScript is false. In script mode that tab is not
            // listed. The extra false argument is passed to CreateTabTreeItem for this tab only.
            if (!isScript)
                tabTreeItems.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, "공통설정".Translate(), false));
            var DrawData = Data as BD_DrawArc;
            TabTreeItems.TabItemSelectEvent = delegate (string pos)
            {
                //기본
                if (pos.ToString() == drawEditor.Tab_BASE)
                {
                    IsShowUserControl(Menu1, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //선
                        User_BD_LineSetting frmline = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, "선".Translate(), true);
                        // Only a line editor is built here; the arc panel has no fill editor. The
                        // line editor edits GraphicLayer.FigureLine in place, and its change event
                        // repaints the preview.
                        frmline.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        frmline.EventPropertyChanged = delegate (sydetro.Type.BD_LineSetting item)
                        {
                            IMGPreview.Refresh();
                        };
                        contents.Children.Add(frmline);
                        Menu1.Child = CreateScrollViwer(contents);
                    }
                }
                //공통설정
                else if (pos.ToString() == drawEditor.Tab_COMMOM)
                {
                    // Arc and chord both use the Menu_COMMOM host for common settings.
                    IsShowUserControl(Menu_COMMOM, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu_COMMOM.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        var ucommon = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        contents.Children.Add(ucommon);

                        Menu_COMMOM.Child = CreateScrollViwer(contents);
                    }
                }
                // Same "itemPos" persistence as the other editors.
                DrawData.SetTag("itemPos", pos);
            };
            string basepos = drawEditor.Tab_BASE;
            string tempcanvas = DrawData.GetTagString("itemPos");
            if (!tempcanvas.IsNullOrEmpty())
                basepos = tempcanvas;
            TabTreeItems.Load(tabTreeItems, basepos);
        }

        /// <summary>
        /// Makes sure the arc stays visible rather than validating it. If the line is switched off,
        /// it turns LineUse back on, sets a thickness of 0 to 1, and replaces a Transparent colour
        /// with White. For example, {LineUse=false, 0, Transparent} becomes {true, 1, White}. The
        /// result is still always false.
        /// </summary>
        private bool BD_DrawArc_Check()
        {
            bool result = false;
            BD_DrawArc _draw = Data as BD_DrawArc;
            if (!_draw.GraphicLayer.FigureLine.LineUse)
            {
                _draw.GraphicLayer.FigureLine.LineUse = true;
                // The thickness and colour defaults are applied only inside the LineUse branch. A
                // line that is already on keeps a zero thickness or a transparent colour.
                if (_draw.GraphicLayer.FigureLine.LineThickness == 0)
                    _draw.GraphicLayer.FigureLine.LineThickness = 1;
                if (_draw.GraphicLayer.FigureLine.LineColor == System.Drawing.Color.Transparent)
                    _draw.GraphicLayer.FigureLine.LineColor = System.Drawing.Color.White;
            }
            return result;
        }

        /// <summary>
        /// Same preview wiring, using BD_DrawArcEx as the renderer.
        /// </summary>
        private void BD_DrawArc_Preview()
        {
            BD_DrawArcEx DrawDataExPreview = new BD_DrawArcEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_DrawArc;
            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;
            IMGPreview.LowPaint += delegate (ImageCanvas.DrawOnRender e)
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2.0, PreviewMargin / 2.0, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.PRV_THUMBNAIL);
            };
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }

        #endregion

        #region 현 도형 그리기

        /// <summary>
        /// Sets up the dialog for a BD_DrawChord. The base tab holds a fill editor and a border
        /// line editor. The common tab is added only outside script mode, as with the arc.
        /// </summary>
        private void BD_DrawChord_Load()
        {
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            tabTreeItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".Translate()));
            if (!isScript)
                tabTreeItems.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, "공통설정".Translate(), false));
            var DrawData = Data as BD_DrawChord;
            TabTreeItems.TabItemSelectEvent = delegate (string pos)
            {
                //기본
                if (pos.ToString() == drawEditor.Tab_BASE)
                {
                    IsShowUserControl(Menu1, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        //채우기
                        User_BD_FillSetting frmline = new User_BD_FillSetting();
                        // This fill editor gets no filter callback, so the fill-mode list it shows
                        // is left unfiltered.
                        frmline.LoadData(this, drawEditor, new List<BD_FillSetting> { DrawData.GraphicLayer.FigureFill });
                        frmline.EventPropertyChanged = delegate (List<BD_FillSetting> Item)
                        {
                            IMGPreview.Refresh();
                        };
                        contents.Children.Add(frmline);

                        //테두리
                        User_BD_LineSetting frmline2 = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.FigureLine, "테두리".Translate(), true);
                        // The border is a second line editor bound to GraphicLayer.FigureLine. It
                        // uses the translated "테두리" title, and both editors refresh the same
                        // preview.
                        frmline2.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                        frmline2.EventPropertyChanged = delegate (sydetro.Type.BD_LineSetting item)
                        {
                            IMGPreview.Refresh();
                        };
                        contents.Children.Add(frmline2);
                        Menu1.Child = CreateScrollViwer(contents);
                    }
                }
                //공통설정
                else if (pos.ToString() == drawEditor.Tab_COMMOM)
                {
                    // Built once in Menu_COMMOM, the same as the arc's common tab.
                    IsShowUserControl(Menu_COMMOM, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu_COMMOM.Child == null)
                    {
                        StackPanel contents = new StackPanel();
                        UserControlSET(contents);
                        contents.Orientation = Orientation.Vertical;

                        var ucommon = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        contents.Children.Add(ucommon);

                        Menu_COMMOM.Child = CreateScrollViwer(contents);
                    }
                }
                // Records the chord's selected tab on the object.
                DrawData.SetTag("itemPos", pos);
            };
            // Restores the chord's last tab, falling back to Tab_BASE when the tag is empty.
            string basepos = drawEditor.Tab_BASE;
            string tempcanvas = DrawData.GetTagString("itemPos");
            if (!tempcanvas.IsNullOrEmpty())
                basepos = tempcanvas;
            TabTreeItems.Load(tabTreeItems, basepos);
        }

        #endregion
    }
}
