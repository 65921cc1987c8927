/*
 * Builds the settings pages and the live preview of the FrmSet editor for four graph data types:
 * rectangular bar, single wire, statistics and trend graphs. Each _Load method lists its tab
 * entries and installs a TabItemSelectEvent callback before handing the list and a default tab to
 * TabTreeItems.Load. The callback fills one Menu border per tab with controls bound to this.Data,
 * cast to that graph type. It stores the chosen tab key as the "itemPos" tag, which the next load
 * reads back to pick the opening tab. The _Preview methods attach a renderer to IMGPreview's
 * LowPaint, and most control change callbacks refresh IMGPreview so edits show at once. The bar
 * graph also re-runs BD_RectBarGraph_TabCheck so its ruler tabs follow the bar direction.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Effects;
using sydetro.Type;
using sydetro.Wpf.Graph;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        /// <summary>
        /// Sets up the bar graph editor. It creates six tab entries (base, four rulers and "fill")
        /// and a selection callback that builds each page on first use. It then loads the tabs and
        /// applies the direction-based visibility pass.
        /// </summary>
        private void BD_RectBarGraph_Load()
        {
            // The base entry uses drawEditor.Tab_BASE as its key, and the others pass an explicit
            // string key plus a group key (Tab_Ruler or Tab_Option). The selection callback and
            // BD_RectBarGraph_TabCheck compare against these same strings, so renaming a key means
            // renaming it in all three places.
            List<TabTreeItem> Items = new List<TabTreeItem>();
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본")));
            Items.Add(CreateTabTreeItem("vertileft", drawEditor.Tab_Ruler, Module.GetAppResource("", "좌측눈금")));
            Items.Add(CreateTabTreeItem("vertiright", drawEditor.Tab_Ruler, Module.GetAppResource("", "우측눈금")));
            Items.Add(CreateTabTreeItem("horitop", drawEditor.Tab_Ruler, Module.GetAppResource("", "위쪽눈금")));
            Items.Add(CreateTabTreeItem("horibottom", drawEditor.Tab_Ruler, Module.GetAppResource("", "아래쪽눈금")));
            Items.Add(CreateTabTreeItem("fill", drawEditor.Tab_Option, Module.GetAppResource("", "서식")));

            // Every lambda below captures DrawData, so every page edits this one object and the
            // preview renderer, which reads this.Data, draws the edited values.
            BD_RectBarGraph DrawData = this.Data as BD_RectBarGraph;

            // The callback gets the key of the selected item. Each branch pairs one key with one
            // Menu border, and IsShowUserControl runs on every selection. The controls inside are
            // built only while the border's Child is null, so returning to a tab reuses its
            // earlier page and whatever was typed there.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border SelectBorder = Menu1;
                    // ShowUserControl is passed by ref, so the call can replace this field, which
                    // every branch and every graph type in this class shares.
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        // Base page. It stacks the data title, the key selector, the data
                        // transform control and the bar options in that order, with a 5-unit
                        // bottom margin on the first two.
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;

                        User_BD_DataType Front_Data_Title = new User_BD_DataType();
                        Front_Data_Title.Margin = new Thickness(0, 0, 0, 5);
                        Front_Data_Title.LoadData_Title(DrawData.GraphicLayer);
                        AddControl.Children.Add(Front_Data_Title);

                        User_KeySelected Front_Data_Key = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        Front_Data_Key.Margin = new Thickness(0, 0, 0, 5);
                        // The bar's KeyInfo can only be chosen from points of classification N.
                        Front_Data_Key.LoadData(DrawData.KeyInfo, new List<PointDataClassify>() { PointDataClassify.N });
                        AddControl.Children.Add(Front_Data_Key);

                        User_BD_DataTrans Front_Data_Trans = new User_BD_DataTrans();
                        Front_Data_Trans.LoadData(DrawData.GraphicLayer, drawEditor, DrawData);
                        AddControl.Children.Add(Front_Data_Trans);

                        User_BD_RectBarGraph uc2 = new User_BD_RectBarGraph();
                        // A change in the bar options refreshes the preview and also re-runs the
                        // tab check, in case the bar direction changed. For example, if Direct is
                        // now Horizontal, "vertileft" and "vertiright" are hidden and "horitop"
                        // and "horibottom" are shown.
                        uc2.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                            BD_RectBarGraph_TabCheck(DrawData);
                        };
                        uc2.LoadData(this, drawEditor, DrawData);
                        AddControl.Children.Add(uc2);
                        // Assigning the wrapped panel to Child is also what marks this page as
                        // built for the null check above.
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "vertiright")//Y축 우측눈금
                {
                    // The "vertiright" page edits the Y-prefixed scale and rulers of VertiAxis.
                    // The "vertileft" page below edits the X-prefixed ones of the same axis
                    // object.
                    Border SelectBorder = Menu2;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_LineGraphRuler ruler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        // All four ruler pages turn off both snap options and collapse ScaleType,
                        // Min and Max before loading, so the scale range fields are never shown
                        // for bar graphs.
                        ruler.ShowLargeRulerSnap = false;
                        ruler.ShowSmallRulerSnap = false;
                        ruler.ScaleType.Visibility = Visibility.Collapsed;
                        ruler.Min.Visibility = Visibility.Collapsed;
                        ruler.Max.Visibility = Visibility.Collapsed;
                        ruler.LoadData(DrawData.VertiAxis.YScale, DrawData.VertiAxis.YLargeRuler, DrawData.VertiAxis.YSmallRuler);
                        // NumberArea is set after LoadData to the same pair, 0 and 45, on all four
                        // ruler pages.
                        ruler.UerRate.NumberArea = new double[] { 0, 45 };
                        ruler.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(ruler);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "vertileft") //Y축 좌측눈금
                {
                    Border SelectBorder = Menu3;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_LineGraphRuler ruler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        ruler.ShowLargeRulerSnap = false;
                        ruler.ShowSmallRulerSnap = false;
                        ruler.ScaleType.Visibility = Visibility.Collapsed;
                        ruler.Min.Visibility = Visibility.Collapsed;
                        ruler.Max.Visibility = Visibility.Collapsed;
                        ruler.LoadData(DrawData.VertiAxis.XScale, DrawData.VertiAxis.XLargeRuler, DrawData.VertiAxis.XSmallRuler);
                        ruler.UerRate.NumberArea = new double[] { 0, 45 };
                        // This page, like the two horizontal pages, also passes the already
                        // collapsed ScaleType to OpacityDisable. The "vertiright" page does not.
                        ixsaFen.Visual.OpacityDisable(ruler.ScaleType);
                        ruler.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(ruler);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "horitop") //X축 위쪽눈금
                {
                    // Horizontal bars use these two pages. "horitop" edits the X-prefixed HoriAxis
                    // members and "horibottom" edits the Y-prefixed ones. Both pass true as the
                    // fourth LoadData argument, which the vertical pages leave out.
                    Border SelectBorder = Menu4;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_LineGraphRuler ruler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        ruler.ShowLargeRulerSnap = false;
                        ruler.ShowSmallRulerSnap = false;
                        ruler.ScaleType.Visibility = Visibility.Collapsed;
                        ruler.Min.Visibility = Visibility.Collapsed;
                        ruler.Max.Visibility = Visibility.Collapsed;
                        ruler.LoadData(DrawData.HoriAxis.XScale, DrawData.HoriAxis.XLargeRuler, DrawData.HoriAxis.XSmallRuler, true);
                        ruler.UerRate.NumberArea = new double[] { 0, 45 };
                        ixsaFen.Visual.OpacityDisable(ruler.ScaleType);
                        ruler.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(ruler);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "horibottom") //X축 아래쪽눈금
                {
                    Border SelectBorder = Menu5;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_LineGraphRuler ruler = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        ruler.ShowLargeRulerSnap = false;
                        ruler.ShowSmallRulerSnap = false;
                        ruler.ScaleType.Visibility = Visibility.Collapsed;
                        ruler.Min.Visibility = Visibility.Collapsed;
                        ruler.Max.Visibility = Visibility.Collapsed;
                        ruler.LoadData(DrawData.HoriAxis.YScale, DrawData.HoriAxis.YLargeRuler, DrawData.HoriAxis.YSmallRuler, true);
                        ruler.UerRate.NumberArea = new double[] { 0, 45 };
                        ixsaFen.Visual.OpacityDisable(ruler.ScaleType);
                        ruler.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(ruler);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "fill")
                {
                    // Format page. BD_RectBarGraph_TabCheck later searches Menu6 for the
                    // User_BD_RectBarGraph_Back control placed here, to call DirectCheckUI on it.
                    Border SelectBorder = Menu6;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;

                        User_BD_RectBarGraph_Back FormatData = new User_BD_RectBarGraph_Back();
                        FormatData.LoadData(this, drawEditor, DrawData);
                        FormatData.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(FormatData);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                // The tag is stored for every key, including one that matched no branch, so the
                // next BD_RectBarGraph_Load reopens whichever tab was selected last.
                DrawData.SetTag("itemPos", pos);
            };

            // If no "itemPos" tag was stored, or it is empty, the editor opens on the base tab.
            string DefaultOpenTab = drawEditor.Tab_BASE;
            string beforeOpenPos = DrawData.GetTagString("itemPos");
            if (!beforeOpenPos.IsNullOrEmpty()) DefaultOpenTab = beforeOpenPos;
            TabTreeItems.Load(Items, DefaultOpenTab);
            // Runs after Load so the four ruler tabs match the current Direct from the first
            // display, not only after an option change.
            BD_RectBarGraph_TabCheck(DrawData);
        }

        /// <summary>
        /// Shows the ruler tabs that belong to the bar direction and hides the others. Horizontal
        /// shows "horitop" and "horibottom", and Vertical shows "vertileft" and "vertiright". A
        /// Direct value other than these two leaves tab visibility unchanged.
        /// </summary>
        private void BD_RectBarGraph_TabCheck(BD_RectBarGraph DrawData)
        {
            switch (DrawData.Direct)
            {
                case BD_BarDirect.Horizontal: //수평
                    TabTreeItems.TabTreeitemVisble("vertiright", Visibility.Collapsed);
                    TabTreeItems.TabTreeitemVisble("vertileft", Visibility.Collapsed);
                    TabTreeItems.TabTreeitemVisble("horitop", Visibility.Visible);
                    TabTreeItems.TabTreeitemVisble("horibottom", Visibility.Visible);
                    break;
                case BD_BarDirect.Vertical: //수직
                    TabTreeItems.TabTreeitemVisble("vertiright", Visibility.Visible);
                    TabTreeItems.TabTreeitemVisble("vertileft", Visibility.Visible);
                    TabTreeItems.TabTreeitemVisble("horitop", Visibility.Collapsed);
                    TabTreeItems.TabTreeitemVisble("horibottom", Visibility.Collapsed);
                    break;
            }

            // Menu6 has a Child only once the "fill" tab has been opened. Before that there is no
            // format control to update, and when the page is built later it loads from the current
            // DrawData.
            if (Menu6.Child != null)
            {
                // FindTypeVisual searches the content of the scroll viewer for the format control.
                // If it finds none, DirectCheckUI is not called.
                System.Windows.Media.Visual UC_Back = ixsaFen.Visual.FindTypeVisual(Menu6.Child, typeof(User_BD_RectBarGraph_Back));
                if (UC_Back != null) (UC_Back as User_BD_RectBarGraph_Back).DirectCheckUI();
            }
        }

        /// <summary>
        /// Returns false on every call without reading the bar data.
        /// </summary>
        private bool BD_RectBarGraph_Check()
        {
            return false;
        }

        /// <summary>
        /// Binds a BD_RectBarGraphEx renderer to the editor's last draw panel and to the bar data.
        /// It then draws that renderer into IMGPreview each time LowPaint fires.
        /// </summary>
        private void BD_RectBarGraph_Preview()
        {
            BD_RectBarGraphEx DrawDataExPreview = new BD_RectBarGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = this.Data as BD_RectBarGraph;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            // The drawing rect is inset by half this margin on every side. For example, a 300 by
            // 200 preview gives Rect(12.5, 12.5, 275, 175).
            double PreviewMargin = 25;
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler((e) =>
            {
                // ActualWidth and ActualHeight are read at paint time, so the drawn area follows
                // any resize of IMGPreview.
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin));
            });

            // Registers IMGPreview as the single preview of the tab tree. The bar graph passes 150
            // as the last argument, while the single-wire and statistics graphs pass 100.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 150);
        }

        //-------------------------------------------------------------------------
        //BD_SingleWireDrawing(일반 선 그래프
        //-------------------------------------------------------------------------
        #region BD_SingleWireDrawing Method
        private void BD_SingleWireDrawing_Load()
        {
            // Single-wire editor. The Items list holds only the base entry, and the callback also
            // has a Tab_COMMOM branch that fills Menu_SCRIPT.
            List<TabTreeItem> Items = new List<TabTreeItem>();
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본")));

            BD_SingleWireDrawing DrawData = this.Data as BD_SingleWireDrawing;

            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border SelectBorder = Menu1;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        // The base page is an empty StackPanel: the scroll viewer is created with
                        // no settings controls inside it.
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;

                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    // The Tab_COMMOM page puts one User_BD_Common, bound to GraphicLayer.Common
                    // and the drawing, into Menu_SCRIPT rather than into a numbered Menu border.
                    Border SelectBorder = this.Menu_SCRIPT;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_Common UC = new User_BD_Common(this.drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        AddControl.Children.Add(UC);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                // Uses the same "itemPos" tag as the other graph types, and it is read back below
                // to choose the opening tab.
                DrawData.SetTag("itemPos", pos);
            };

            string DefaultOpenTab = drawEditor.Tab_BASE;
            string beforeOpenPos = DrawData.GetTagString("itemPos");
            if (!beforeOpenPos.IsNullOrEmpty()) DefaultOpenTab = beforeOpenPos;
            TabTreeItems.Load(Items, DefaultOpenTab);
        }

        /// <summary>
        /// ChckResult is never changed, so this returns false on every call.
        /// </summary>
        private bool BD_SingleWireDrawing_Check()
        {
            bool ChckResult = false;

            return ChckResult;
        }

        /// <summary>
        /// Wires the preview the same way as the bar graph but with a 10-unit margin. For example,
        /// a 300 by 200 preview draws into Rect(5, 5, 290, 190).
        /// </summary>
        private void BD_SingleWireDrawing_Preview()
        {
            BD_SingleWireDrawingEx DrawDataExPreview = new BD_SingleWireDrawingEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = this.Data as BD_SingleWireDrawing;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 10;
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler((e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin));
            });

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
        #endregion BD_SingleWireDrawing Method

        //-------------------------------------------------------------------------
        //BD_StatisticsGraph(통계그래프 일반막대,원 그래프)
        //-------------------------------------------------------------------------
        #region BD_StatisticsGraph Method

        private void BD_StatisticsGraph_Load()
        {
            // Statistics editor. Only the base entry is listed, and its page shows just the data
            // type title for the graphic layer.
            List<TabTreeItem> Items = new List<TabTreeItem>();
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본")));

            BD_StatisticsGraph DrawData = this.Data as BD_StatisticsGraph;

            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border SelectBorder = Menu1;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;

                        //--------------------------
                        //선택한 데이터 타입
                        //--------------------------
                        User_BD_DataType DataType_Exp = new User_BD_DataType();
                        DataType_Exp.Margin = new Thickness(0, 0, 0, 5);
                        DataType_Exp.LoadData_Title(DrawData.GraphicLayer);
                        AddControl.Children.Add(DataType_Exp);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    // The same Tab_COMMOM handling as the single-wire editor: User_BD_Common in
                    // Menu_SCRIPT, built once.
                    Border SelectBorder = this.Menu_SCRIPT;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_Common UC = new User_BD_Common(this.drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        AddControl.Children.Add(UC);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                // Records the selected key for the next load, whether or not a branch matched it.
                DrawData.SetTag("itemPos", pos);
            };

            string DefaultOpenTab = drawEditor.Tab_BASE;
            string beforeOpenPos = DrawData.GetTagString("itemPos");
            if (!beforeOpenPos.IsNullOrEmpty()) DefaultOpenTab = beforeOpenPos;
            TabTreeItems.Load(Items, DefaultOpenTab);
        }

        private bool BD_StatisticsGraph_Check()
        {
            // result is never changed, so this returns false on every call.
            bool result = false;

            return result;
        }

        /// <summary>
        /// Same renderer wiring and 10-unit inset as the single-wire preview, using
        /// BD_StatisticsGraphEx over the statistics data.
        /// </summary>
        private void BD_StatisticsGraph_Preview()
        {
            BD_StatisticsGraphEx DrawDataExPreview = new BD_StatisticsGraphEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = this.Data as BD_StatisticsGraph;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 10;
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler((e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin));
            });

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null, 100);
        }
        #endregion BD_StatisticsGraph Method

        //-------------------------------------------------------------------------
        //BD_TrendGraph(추이 그래프)
        //-------------------------------------------------------------------------
        #region BD_TrendGraph Method
        private void BD_TrendGraph_Load()
        {
            // Trend editor. It lists the base tab, three axis tabs ("xb", "yl", "yr") grouped
            // under Tab_Axis, and "back" under Tab_BACK.
            List<TabTreeItem> Items = new List<TabTreeItem>();
            Items.Add(CreateTabTreeItem(drawEditor.Tab_BASE, Module.GetAppResource("", "기본")));
            Items.Add(CreateTabTreeItem("xb", drawEditor.Tab_Axis, Module.GetAppResource("", "X축")));
            Items.Add(CreateTabTreeItem("yl", drawEditor.Tab_Axis, Module.GetAppResource("", "Y축-좌측")));
            Items.Add(CreateTabTreeItem("yr", drawEditor.Tab_Axis, Module.GetAppResource("", "Y축-우측")));
            Items.Add(CreateTabTreeItem("back", drawEditor.Tab_BACK, Module.GetAppResource("", "배경")));

            BD_TrendGraph DrawData = this.Data as BD_TrendGraph;

            // Each key maps to its own border: base to Menu1, "xb" to Menu2, "yr" to Menu3, "yl"
            // to Menu4 and "back" to Menu5. The branch order ("yr" before "yl") differs from the
            // Items order but has no effect on matching.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border SelectBorder = Menu1;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;

                        //--------------------------
                        //선택한 데이터 타입
                        //--------------------------
                        User_BD_DataType DataType_Exp = new User_BD_DataType();
                        DataType_Exp.Margin = new Thickness(0, 0, 0, 5);
                        DataType_Exp.LoadData_Title(DrawData.GraphicLayer);
                        AddControl.Children.Add(DataType_Exp);

                        //--------------------------
                        //Y축 - 좌측 데이터 키 선택
                        //--------------------------
                        AddControl.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "Y축 - 좌측 데이터 키"),
                            DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                            DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                            1, new Thickness(0, 0, 0, 5)));
                        // The left and right Y key lists are edited by separate User_BD_GraphKeys
                        // controls over YLeftDatakeys and YRightDatakeys. Each is loaded with 150,
                        // classification N only and keyTypes.Normal, and each refreshes the
                        // preview on change.
                        User_BD_GraphKeys Yaxix_Left_Key = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);
                        Yaxix_Left_Key.Load(DrawData.YLeftDatakeys, 150, new List<PointDataClassify>() { PointDataClassify.N }, User_BD_GraphKeys.keyTypes.Normal);
                        Yaxix_Left_Key.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(Yaxix_Left_Key);

                        //--------------------------
                        //Y축 - 우측 데이터 키 선택
                        //--------------------------
                        AddControl.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "Y축 - 우측 데이터 키"),
                            DrawEditorStyle.Style_SettingTitleSize,
                            DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                            DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                            1, new Thickness(0, 0, 0, 5)));
                        User_BD_GraphKeys Yaxix_Right_Key = new User_BD_GraphKeys(this, drawEditor, drawEditor.LastProjectData);
                        Yaxix_Right_Key.Load(DrawData.YRightDatakeys, 150, new List<PointDataClassify>() { PointDataClassify.N }, User_BD_GraphKeys.keyTypes.Normal);
                        Yaxix_Right_Key.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(Yaxix_Right_Key);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "xb")
                {
                    Border SelectBorder = Menu2;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;

                        // The X axis page edits DateTimeDisplay first, then the X ruler, and both
                        // refresh the preview on change.
                        User_BD_DateTime uc_DateTime = new User_BD_DateTime();
                        uc_DateTime.LoadData(this, drawEditor, DrawData.DateTimeDisplay);
                        uc_DateTime.EventPropertyChanged = (Value) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(uc_DateTime);

                        User_BD_LineGraphRuler xb = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);

                        // Min, Max, ScaleType, UsedUnit and Unit are collapsed and both display
                        // type options are turned off, all before LoadData. The remaining ruler
                        // fields stay visible.
                        xb.Max.Visibility = Visibility.Collapsed;
                        xb.Min.Visibility = Visibility.Collapsed;

                        xb.ScaleType.Visibility = Visibility.Collapsed;
                        xb.UsedUnit.Visibility = Visibility.Collapsed;
                        xb.Unit.Visibility = Visibility.Collapsed;

                        xb.ShowLargeDisplayType = false;
                        xb.ShowSmallDisplayType = false;

                        // Passes true as the fourth argument, like the bar graph's horizontal
                        // ruler pages.
                        xb.LoadData(DrawData.Xaxis.XScale, DrawData.Xaxis.XLargeRuler, DrawData.Xaxis.XSmallRuler, true);
                        xb.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(xb);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "yr")
                {
                    Border SelectBorder = Menu3;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        // "yr" edits the Y-prefixed scale and rulers of Yaxis, and "yl" below
                        // edits the X-prefixed ones of the same Yaxis object. Neither page hides
                        // any field.
                        User_BD_LineGraphRuler yr = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        yr.LoadData(DrawData.Yaxis.YScale, DrawData.Yaxis.YLargeRuler, DrawData.Yaxis.YSmallRuler);
                        yr.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                    AddControl.Children.Add(yr);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "yl")
                {
                    Border SelectBorder = Menu4;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_LineGraphRuler yl = new User_BD_LineGraphRuler(this, drawEditor, drawEditor.LastProjectData);
                        yl.LoadData(DrawData.Yaxis.XScale, DrawData.Yaxis.XLargeRuler, DrawData.Yaxis.XSmallRuler);
                        yl.EventPropertyChanged = (ee) =>
                        {
                            IMGPreview.Refresh();
                        };
                    AddControl.Children.Add(yl);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == "back") //배경
                {
                    Border SelectBorder = Menu5;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;

                        // User_BD_FillSetting takes a list, which here holds only
                        // GraphicLayer.FigureFill.
                        User_BD_FillSetting FillSetting_CB = new User_BD_FillSetting();
                        FillSetting_CB.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                        FillSetting_CB.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(FillSetting_CB);

                        // Edits GraphicLayer.OutLine. Like the fill control above, it refreshes
                        // the preview after every change.
                        User_BD_LineSetting LineSetting_CB = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, Module.GetAppResource("", "테두리"), false);
                        LineSetting_CB.Margin = new Thickness(0, 0, 0, 5);
                        LineSetting_CB.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        AddControl.Children.Add(LineSetting_CB);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    Border SelectBorder = this.Menu_SCRIPT;
                    IsShowUserControl(SelectBorder, ref ShowUserControl);
                    if (SelectBorder.Child == null)
                    {
                        StackPanel AddControl = new StackPanel();
                        UserControlSET(AddControl);
                        AddControl.Orientation = Orientation.Vertical;
                        User_BD_Common UC = new User_BD_Common(this.drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        AddControl.Children.Add(UC);
                        SelectBorder.Child = CreateScrollViwer(AddControl);
                    }
                }
                // As in the other editors, the last selected key is saved so reopening the trend
                // graph returns to that tab.
                DrawData.SetTag("itemPos", pos);
            };

            string DefaultOpenTab = drawEditor.Tab_BASE;
            string beforeOpenPos = DrawData.GetTagString("itemPos");
            if (!beforeOpenPos.IsNullOrEmpty()) DefaultOpenTab = beforeOpenPos;
            TabTreeItems.Load(Items, DefaultOpenTab);
        }

        /// <summary>
        /// result is never changed, so this returns false on every call.
        /// </summary>
        private bool BD_TrendGraph_Check()
        {
            bool result = false;

            return result;
        }
        #endregion BD_TrendGraph Method

    }
}
