/*
 * Sets up the settings window for two drawing items, a radar graph and a data table, as matching
 * Load, Check and Preview methods on the shared window. Each Load builds a tab list and installs a
 * selection callback that shows the matching panel Border and builds its controls the first time
 * that Border is empty. The controls write edits straight into the item's data object, taken from
 * Data, and call IMGPreview.Refresh. Each Preview adds a LowPaint handler that draws that same
 * data object, so refreshes show edits at once. The last selected tab is stored as a tag on the
 * data object and reopened by the next Load.
 */
using sydetro.Type;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        #region 레이더 그래프
        void BD_RadarGraph_Load()
        {
            // Tab keys are the base tab, "amp" and "phase"; the selection callback below compares
            // against these same keys to pick a panel.
            List<TabTreeItem> WindowItemTree = new List<TabTreeItem>();
            {
                WindowItemTree.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본", "", "", ""), true));
                WindowItemTree.Add(CreateTabTreeItem("amp", drawEditor.Tab_Ruler, Module.GetAppResource("", "진폭눈금", "", "", ""), true));
                WindowItemTree.Add(CreateTabTreeItem("phase", drawEditor.Tab_Ruler, Module.GetAppResource("", "위상눈금", "", "", ""), true));
            }

            // Every handler below captures this one reference, so edits change the item being
            // edited rather than a copy held by the window.
            BD_RadarGraph DrawData = Data as BD_RadarGraph;

            // Runs on every tab selection; building is lazy, so each panel's controls are created
            // once per Border and reused on later visits.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border Menu1_current = Menu1;
                    // The target Border is shown before the null check, so a tab that was built
                    // earlier is simply shown again with its existing controls.
                    IsShowUserControl(Menu1_current, ref ShowUserControl, Visibility.Hidden);

                    if (Menu1_current.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel);
                        stackPanel.Orientation = Orientation.Vertical;

                        User_BD_DataType Layer_intro = new User_BD_DataType();
                        Layer_intro.Margin = new Thickness(0, 0, 0, 5);
                        Layer_intro.LoadData_Title(DrawData.GraphicLayer);
                        stackPanel.Children.Add(Layer_intro);

                        stackPanel.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "키", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

                        User_BD_GraphKeys Keyinfo = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);
                        // Keys are loaded from DrawData.Keyinfo with pressure as the allowed point
                        // classification; BD_RadarGraph_Check later requires at least three
                        // entries in this list.
                        Keyinfo.Load(DrawData.Keyinfo, 140, new List<PointDataClassify>() { PointDataClassify.Pressure }, User_BD_GraphKeys.keyTypes.Title);
                        Keyinfo.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(Keyinfo);


                        User_BD_AxisScale Scale = new User_BD_AxisScale();
                        Scale.Title = Module.GetAppResource("", "스케일", "", "", "");
                        Scale.LoadScale(DrawData.Scale);
                        Scale.EventPropertiChange = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stackPanel.Children.Add(Scale);

                        // The three boxes are created first so GroupitemCreate can place them;
                        // styling and handlers are attached afterwards.
                        TextBoxEx ValueColor = new TextBoxEx();
                        TextBoxEx ValueFillColor = new TextBoxEx();
                        TextBoxEx ValueThickness = new TextBoxEx();

                        stackPanel.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "데이터 서식", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

                        // Border colour and fill colour share one row, and the thickness box gets
                        // a row of its own.
                        stackPanel.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), ValueColor, ValueFillColor));
                        stackPanel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), ValueThickness));

                        DrawEditorStyle.TextBoxExStyle(ValueColor, Module.GetAppResource("", "테두리색", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        ValueColor.EventTextChanged = (TextBoxEx e) =>
                        {
                            // Colour text is parsed as ARGB and stored on the data object before
                            // the preview repaints.
                            DrawData.ValueColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        };
                        ValueColor.Text = DrawData.ValueColor.ToSystemColorTransMediaColor();

                        DrawEditorStyle.TextBoxExStyle(ValueFillColor, Module.GetAppResource("", "채우기색", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        ValueFillColor.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.ValueFillColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        };
                        ValueFillColor.Text = DrawData.ValueFillColor.ToSystemColorTransMediaColor();

                        DrawEditorStyle.TextBoxExStyle(ValueThickness, Module.GetAppResource("", "테두리 두께", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Limits thickness input to the 1 to 20 range; the parsed float is stored
                        // in ValueThickness.
                        ValueThickness.NumberArea = new double[] { 1, 20 };
                        ValueThickness.EventTextChanged = (TextBoxEx e) =>
                        {
                            DrawData.ValueThickness = e.Text.ToFloat();
                            IMGPreview.Refresh();
                        };
                        ValueThickness.Text = DrawData.ValueThickness.ToString();

                        Menu1_current.Child = CreateScrollViwer(stackPanel);
                    }
                }
                else if (pos == "amp")
                {
                    // The amplitude tab reuses the Menu1_current name but fills Menu2, so each tab
                    // keeps its own Border.
                    Border Menu1_current = Menu2;
                    IsShowUserControl(Menu1_current, ref ShowUserControl, Visibility.Hidden);

                    if (Menu1_current.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel);
                        stackPanel.Orientation = Orientation.Vertical;

                        // The ruler editor is created before the checkbox so the checkbox handler
                        // can capture it and fade it in or out.
                        User_BD_LineGraphRuler user_base = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);

                        TextBoxEx ShowAmpRuler = new TextBoxEx();

                        DrawEditorStyle.TextBoxExStyle(ShowAmpRuler, Module.GetAppResource("", "표시 여부", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Check, DrawEditorStyle.Style_SettingTextboxWidth);
                        ShowAmpRuler.CheckBoxTitle = "";
                        ShowAmpRuler.EventTextChanged = (TextBoxEx e) =>
                        {
                            // The checkbox text is parsed as a bool. When it is false, the ruler
                            // editor is greyed through OpacityDisable, but its values are kept.
                            DrawData.ShowAmpRuler = e.Text.ToBool();

                            if (DrawData.ShowAmpRuler) ixsaFen.Visual.OpacityEnable(user_base);
                            else ixsaFen.Visual.OpacityDisable(user_base);

                            IMGPreview.Refresh();
                        };

                        // Initial checkbox state comes from the stored flag, written back as its
                        // ToString text.
                        ShowAmpRuler.Text = DrawData.ShowAmpRuler.ToString();

                        stackPanel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(0, 0, 0, 5), ShowAmpRuler));

                        // Snap and align options are hidden because the amplitude ruler only edits
                        // scale and large and small ruler settings.
                        user_base.ShowLargeRulerSnap = false;
                        user_base.ShowSmallRulerSnap = false;

                        user_base.ShowLargeAlign = false;
                        user_base.ShowSmallAlign = false;
                        user_base.ShowLargeDashAlign = false;
                        user_base.ShowSmallDashAlign = false;

                        // The amplitude ruler edits the Y axis values of DrawData.Axis: its scale
                        // and its large and small rulers.
                        user_base.LoadData(DrawData.Axis.YScale, DrawData.Axis.YLargeRuler, DrawData.Axis.YSmallRuler, false);
                        user_base.EventPropertyChanged = (ee) => { IMGPreview.Refresh(); };
                        stackPanel.Children.Add(user_base);

                        Menu1_current.Child = CreateScrollViwer(stackPanel);
                    }
                }
                else if (pos == "phase")
                {
                    // The phase tab fills Menu3 with a pie panel ruler editor bound to RulerInfo
                    // and Format.
                    Border Menu1_current = Menu3;
                    IsShowUserControl(Menu1_current, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1_current.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel);
                        stackPanel.Orientation = Orientation.Vertical;
                        User_BD_PiePanelRuler user_base = new User_BD_PiePanelRuler();
                        user_base = new User_BD_PiePanelRuler();
                        // The editor gets the window, the editor host and the whole DrawData,
                        // along with the ruler and format objects.
                        user_base.LoadData(this, drawEditor, DrawData.RulerInfo, DrawData.Format, DrawData);
                        user_base.EventPropertyChanged = (ex) => { IMGPreview.Refresh(); };
                        stackPanel.Children.Add(user_base);
                        Menu1_current.Child = CreateScrollViwer(stackPanel);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    // This branch fills the script Border with the common layer settings editor.
                    Border current = Menu_SCRIPT;
                    IsShowUserControl(current, ref ShowUserControl, Visibility.Hidden);

                    if (current.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel);
                        stackPanel.Orientation = Orientation.Vertical;

                        User_BD_Common user_base = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        stackPanel.Children.Add(user_base);

                        current.Child = CreateScrollViwer(stackPanel);
                    }
                }

                DrawData.SetTag("itemPos", pos);
            };

            // Falls back to the base tab when no tag was stored, for example on a newly created
            // item.
            string selecttag = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (itemPos.IsNullOrEmpty() == false)
                selecttag = itemPos;
            // Loading with a selected key is expected to raise TabItemSelectEvent, so the callback
            // has to be assigned before this call.
            TabTreeItems.Load(WindowItemTree, selecttag);
        }

        /// <summary>
        /// 입력값 체크
        /// </summary>
        bool BD_RadarGraph_Check()
        {
            // Returns true when input is invalid. With two keys, for example, 2 < 3 shows the
            // message and returns true; with three or more it returns false.
            bool _check = false;

            BD_RadarGraph DrawData = Data as BD_RadarGraph;

            if (DrawData.Keyinfo.Count < 3) { Type.MessageBoxEx.Show(Module.GetAppResource("", "키값을 최소 3개 이상 입력 해야 합니다.", "", "", "")); _check = true; return _check; }

            return _check;
        }

        void BD_RadarGraph_Preview()
        {
            // The preview gets its own drawing object bound to the draw panel and to the same data
            // instance the settings controls edit.
            BD_RadarGraphEx DrawDataExPreview = new BD_RadarGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_RadarGraph;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            // Total inset around the drawing, split evenly: a 200 by 150 preview draws into
            // Rect(5, 5, 190, 140).
            double PreviewMargin = 10;

            IMGPreview.LowPaint += (e) =>
            {
                // Uses ActualWidth and ActualHeight at paint time, so the drawing follows preview
                // resizes; the Editor view type is passed to the renderer.
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Editor);
            };

            // Registers IMGPreview with the tab tree in single preview mode, with 100 as the last
            // setting.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
        #endregion 

        #region 데이터 테이블
        void BD_Datagrid_Load()
        {
            // The data table offers only the base tab, which shows just the layer title control.
            List<TabTreeItem> WindowItemTree = new List<TabTreeItem>();
            {
                WindowItemTree.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본", "", "", ""), true));
            }

            BD_Datagrid DrawData = Data as BD_Datagrid;

            // Uses the same lazy build pattern as the radar graph: show the Border, build into it
            // only while its Child is null, then store the tab key.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border Menu1_current = Menu1;
                    IsShowUserControl(Menu1_current, ref ShowUserControl, Visibility.Hidden);

                    if (Menu1_current.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel);
                        stackPanel.Orientation = Orientation.Vertical;

                        User_BD_DataType Layer_intro = new User_BD_DataType();
                        Layer_intro.Margin = new Thickness(0, 0, 0, 5);
                        Layer_intro.LoadData_Title(DrawData.GraphicLayer);
                        stackPanel.Children.Add(Layer_intro);

                        Menu1_current.Child = CreateScrollViwer(stackPanel);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    Border current = Menu_SCRIPT;
                    IsShowUserControl(current, ref ShowUserControl, Visibility.Hidden);

                    if (current.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UserControlSET(stackPanel);
                        stackPanel.Orientation = Orientation.Vertical;

                        // The common editor receives the layer's Common settings and the data
                        // object it belongs to.
                        User_BD_Common user_base = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        stackPanel.Children.Add(user_base);

                        current.Child = CreateScrollViwer(stackPanel);
                    }
                }

                // Stored so the next BD_Datagrid_Load reopens this tab.
                DrawData.SetTag("itemPos", pos);
            };

            string selecttag = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (itemPos.IsNullOrEmpty() == false)
                selecttag = itemPos;
            TabTreeItems.Load(WindowItemTree, selecttag);
        }

        /// <summary>
        /// 입력값 체크
        /// </summary>
        bool BD_Datagrid_Check()
        {
            // No data table input is validated here, so the check returns false.
            bool _check = false;

            return _check;
        }

        void BD_Datagrid_Preview()
        {
            // Mirrors the radar graph preview: the same 10 unit inset and a LowPaint handler that
            // draws the current BD_Datagrid data.
            BD_DatagridEx DrawDataExPreview = new BD_DatagridEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_Datagrid;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 10;

            IMGPreview.LowPaint += (e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Editor);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
        #endregion
    }
}
