/*
 * Builds the settings editor for a range-bar chart item and its live preview. BD_RangeBar_Load
 * registers five tree tabs and one selection handler. On the first visit to a tab, the handler
 * builds that tab's editor controls inside a Border. Their change callbacks write straight into
 * the shared BD_RangeBar held in Data and call IMGPreview.Refresh. BD_RangeBar_Preview attaches a
 * BD_RangeBarEx renderer over that same object to IMGPreview's LowPaint, so edits show up on the
 * next repaint. BD_RangeBar_Check returns false without looking at the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;


namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        /// <summary>
        /// Sets TabTreeItems.TabItemSelectEvent before calling TabTreeItems.Load, so the tab that
        /// Load selects at the start goes through the same build path as a tab the user clicks.
        /// </summary>
        void BD_RangeBar_Load()
        {
            //----------------------------------------------------------------------------
            List<TabTreeItem> TabItemList = new List<TabTreeItem>();
            // Only the base tab uses the three-argument CreateTabTreeItem overload, with
            // drawEditor.Tab_BASE passed as its key. The other tabs pass literal keys, and the
            // selection handler compares against those exact strings.
            TabItemList.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));
            // The keys "x", "yleft", "yright" and "c" must match the string comparisons in the
            // handler below. If a key is renamed here but not there, that tab shows no editor.
            TabItemList.Add(CreateTabTreeItem("x", drawEditor.Tab_Ruler, iasm.Module.GetAppResource("", "X축"), true));
            // The left Y axis gets its own key and its own Border (Menu9), separate from the right
            // axis, so each axis keeps its own controls.
            TabItemList.Add(CreateTabTreeItem("yleft", drawEditor.Tab_Ruler, iasm.Module.GetAppResource("", "Y축(좌측)"), true));
            TabItemList.Add(CreateTabTreeItem("yright", drawEditor.Tab_Ruler, iasm.Module.GetAppResource("", "Y축(우측)"), true));
            // The cursor tab key "c" maps to Menu4 in the handler.
            TabItemList.Add(CreateTabTreeItem("c", drawEditor.Tab_Cursor, iasm.Module.GetAppResource("", "커서"), true));
            //----------------------------------------------------------------------------
            Type.BD_RangeBar DrawData = Data as Type.BD_RangeBar;
            //----------------------------------------------------------------------------
            TabTreeItems.TabItemSelectEvent = new Action<string>((pos) =>
            {
                // Every branch follows one pattern. It picks a dedicated Border, shows it through
                // IsShowUserControl, and builds content only while Border.Child is null. Going
                // back to a tab reuses the controls already built, along with their current
                // values.
                if (pos == drawEditor.Tab_BASE)
                {
                    //----------------------------------------------------------------------------
                    Border MenuGrid = Menu1;
                    // This runs on every selection, before the null check, so the Border is
                    // switched in even when its content already exists.
                    IsShowUserControl(MenuGrid, ref ShowUserControl, Visibility.Hidden);
                    // Content is built only the first time, so code added inside this block runs
                    // once per window, not once per tab visit.
                    if (MenuGrid.Child == null)
                    {
                        StackPanel ControlParent = new StackPanel();
                        // UserControlSET gets the panel before any children are added.
                        UserControlSET(ControlParent);

                        ControlParent.Orientation = Orientation.Vertical;
                        //------------------------------------------------------------------------------
                        UI.TextBoxEx edit_KeyDataTypes = new UI.TextBoxEx();

                        // Each setting group is a title from GroupCreate followed by a row from
                        // GroupitemCreate that holds the text boxes. The row only places the
                        // boxes; TextBoxExStyle then gives each box its label, input mode and
                        // width.
                        ControlParent.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "데이터 종류"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        ControlParent.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), edit_KeyDataTypes));
                        DrawEditorStyle.TextBoxExStyle(edit_KeyDataTypes, iasm.Module.GetAppResource("", "종류"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.ComboBox, DrawEditorStyle.Style_SettingTextboxWidth);
                        // The combo's choices come from the code list for the BD_KeyDataTypes
                        // enum. The box text is therefore the enum's integer value, not its name.
                        edit_KeyDataTypes.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.BD_KeyDataTypes));
                        // The text is parsed as an integer and cast to BD_KeyDataTypes. Unlike the
                        // color box, this handler does not refresh the preview.
                        edit_KeyDataTypes.EventTextChanged = new Action<UI.TextBoxEx>((UI.TextBoxEx e) =>
                        {
                            DrawData.KeyDataTypes = (Type.BD_KeyDataTypes)e.Text.ToInteger();
                        });
                        // The handler is attached before the initial text is set. The text written
                        // is the enum's integer as a string; for example, a member with value 2 is
                        // shown as "2" and matched against the combo's value list.
                        edit_KeyDataTypes.Text = ((int)(Type.BD_KeyDataTypes)DrawData.KeyDataTypes).ToString();
                        //------------------------------------------------------------------------------
                        ControlParent.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "매핑"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        User_BD_MappingData uMapping = new User_BD_MappingData();
                        // The mapping control receives the item's MappingKey, the ScData of
                        // drawEditor.LastDrawPanel, the number 250 as given, and the RangeBar data
                        // type. It edits the mapping through these references; no change callback
                        // is wired to it here.
                        uMapping.LoadData(drawEditor, DrawData.MappingKey, drawEditor.LastDrawPanel.ScData, 250, User_BD_MappingData.DataTypes.RangeBar);
                        // The bottom margin of 5 matches the spacing used after the group titles.
                        uMapping.Margin = new Thickness(0, 0, 0, 5);
                        ControlParent.Children.Add(uMapping);

                        //------------------------------------------------------------------------------
                        UI.TextBoxEx edit_BackColor = new UI.TextBoxEx();

                        ControlParent.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "서식"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        ControlParent.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), edit_BackColor));
                        // Color input mode: the box's text is an ARGB string, converted in both
                        // directions below.
                        DrawEditorStyle.TextBoxExStyle(edit_BackColor, iasm.Module.GetAppResource("", "색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        edit_BackColor.EventTextChanged = new Action<UI.TextBoxEx>((UI.TextBoxEx e) =>
                        {
                            // Parses the ARGB text into BackColor, then repaints the preview so
                            // the change is visible at once.
                            DrawData.BackColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        });
                        // Converts the stored color back to text to seed the box, the reverse of
                        // the conversion in the handler above.
                        edit_BackColor.Text = DrawData.BackColor.ToSystemColorTransMediaColor();
                        //------------------------------------------------------------------------------

                        MenuGrid.Child = CreateScrollViwer(ControlParent);
                    }
                }
                else if (pos == "x")
                {

                    //----------------------------------------------------------------------------
                    Border MenuGrid = Menu2;
                    // The X-axis tab uses Menu2.
                    IsShowUserControl(MenuGrid, ref ShowUserControl, Visibility.Hidden);
                    if (MenuGrid.Child == null)
                    {
                        StackPanel ControlParent = new StackPanel();
                        UserControlSET(ControlParent);

                        ControlParent.Orientation = Orientation.Vertical;
                        //------------------------------------------------------------------------------
                        User_BD_DateTime uDateTime = new User_BD_DateTime();
                        // The date-time control receives this window, the editor and the item's
                        // DateTimeDisplay object. Its only callback repaints the preview; the
                        // value it passes is ignored.
                        uDateTime.LoadData(this,drawEditor, DrawData.DateTimeDisplay);
                        uDateTime.EventPropertyChanged = new Action<Type.BD_DateTimeDisplayInfo>((Type.BD_DateTimeDisplayInfo Value) => IMGPreview.Refresh());
                        uDateTime.Margin = new Thickness(0, 0, 0, 5);
                        ControlParent.Children.Add(uDateTime);
                        //------------------------------------------------------------------------------
                        User_BD_LineGraphRuler uGraphRuler = new User_BD_LineGraphRuler(this,drawEditor,drawEditor.LastProjectData);
                        // This ruler control is used here only for the large and small ruler
                        // settings. Max, Min, ScaleType, UsedUnit and Unit are collapsed, and both
                        // display-type choices are turned off before LoadData.
                        uGraphRuler.Max.Visibility = System.Windows.Visibility.Collapsed;
                        uGraphRuler.Min.Visibility = System.Windows.Visibility.Collapsed;
                        uGraphRuler.ScaleType.Visibility = System.Windows.Visibility.Collapsed;
                        uGraphRuler.UsedUnit.Visibility = System.Windows.Visibility.Collapsed;
                        uGraphRuler.Unit.Visibility = System.Windows.Visibility.Collapsed;
                        // These two flags are set before LoadData, in case the control reads them
                        // while loading.
                        uGraphRuler.ShowLargeDisplayType = false;
                        uGraphRuler.ShowSmallDisplayType = false;
                        // Passes null as the scale, which matches the hidden scale fields, and
                        // true as the last argument. The Y-axis tabs pass a real scale and false.
                        uGraphRuler.LoadData(null, DrawData.Xaxis.XLargeRuler, DrawData.Xaxis.XSmallRuler, true);
                        // Any change in the rulers repaints the preview; the int argument is not
                        // used.
                        uGraphRuler.EventPropertyChanged = new Action<int>((ee) => IMGPreview.Refresh());
                        ControlParent.Children.Add(uGraphRuler);
                        //------------------------------------------------------------------------------


                        MenuGrid.Child = CreateScrollViwer(ControlParent);
                    }
                }
                else if (pos == "yleft")
                {
                    //----------------------------------------------------------------------------
                    Border MenuGrid = Menu9;
                    // The left Y axis uses Menu9.
                    IsShowUserControl(MenuGrid, ref ShowUserControl, Visibility.Hidden);
                    if (MenuGrid.Child == null)
                    {
                        StackPanel ControlParent = new StackPanel();
                        UserControlSET(ControlParent);

                        ControlParent.Orientation = Orientation.Vertical;
                        //------------------------------------------------------------------------------
                        Type.HwCommList<Type.BD_GraphKeys> Ykeys = DrawData.YLeftDatakeys;
                        // The left Y axis is stored in Yaxis's X-named members (XScale,
                        // XLargeRuler, XSmallRuler). The right axis uses the Y-named members.
                        // Swapping these would make each tab edit the other axis.
                        Type.BD_AxisScale Scale = DrawData.Yaxis.XScale;
                        Type.BD_GraphXYRulerGDI LargeRuler = DrawData.Yaxis.XLargeRuler;
                        Type.BD_GraphXYRulerGDI SmallRuler = DrawData.Yaxis.XSmallRuler;
                        //------------------------------------------------------------------------------4

                        TabControl tabc = new TabControl();
                        // Two sub-tabs split key settings from axis formatting. Their contents are
                        // built lazily in the SelectionChanged handler, not here.
                        TabItem tab1 = new TabItem();
                        TabItem tab2 = new TabItem();
                        tab1.Header = iasm.Module.GetAppResource("", "키 정보");
                        tab2.Header = iasm.Module.GetAppResource("", "축 서식");
                        // Builds each sub-tab's control on its first selection. Before that, a
                        // sub-tab has no content.
                        tabc.SelectionChanged += new SelectionChangedEventHandler((object sender, SelectionChangedEventArgs exx) =>
                        {
                            // SelectionChanged is a routed event and also bubbles up from
                            // Selectors inside the tab content. Such events, and those with
                            // nothing added, do not match tab1 or tab2, so they either return here
                            // or fall through both branches.
                            if (exx.AddedItems.Count == 0) return;
                            if (exx.AddedItems[0] == tab1)
                            {
                                // The null check keeps a later reselection from replacing a
                                // control that already holds edits.
                                if (tab1.Content == null)
                                {
                                    User_BD_GraphKeys u = new User_BD_GraphKeys(this,drawEditor, drawEditor.LastProjectData);
                                    // Loads the left-axis key list with the number 150 as given.
                                    // Point classification is limited to Y, and the key type is
                                    // Normal.
                                    u.Load(Ykeys, 150, new List<Type.PointDataClassify>() { Type.PointDataClassify.Y }, User_BD_GraphKeys.keyTypes.Normal);
                                    u.EventPropertyChanged = new Action<int>((int ee) => IMGPreview.Refresh());
                                    tab1.Content = u;
                                }
                            }
                            else if (exx.AddedItems[0] == tab2) 
                            {
                                if (tab2.Content == null)
                                {
                                    User_BD_LineGraphRuler u = new User_BD_LineGraphRuler(this,drawEditor, drawEditor.LastProjectData);
                                    // On the Y axes the UerRate field is hidden, but Max, Min,
                                    // scale and unit stay visible, unlike the X-axis tab.
                                    u.UerRate.Visibility = System.Windows.Visibility.Collapsed;
                                    // The last argument is false here, unlike the X-axis tab's
                                    // true.
                                    u.LoadData(Scale, LargeRuler, SmallRuler,false);
                                    u.EventPropertyChanged = new Action<int>((int ee) => IMGPreview.Refresh());
                                    tab2.Content = u;
                                }
                            }
                        });

                        // The tab items are added after the handler is attached, so any selection
                        // the TabControl makes by itself still builds content through the handler.
                        tabc.Items.Add(tab1);
                        tabc.Items.Add(tab2);

                        ControlParent.Children.Add(tabc);
                        //------------------------------------------------------------------------------


                        MenuGrid.Child = CreateScrollViwer(ControlParent);
                    }
                }
                else if (pos == "yright")
                {
                    //----------------------------------------------------------------------------
                    Border MenuGrid = Menu10;
                    // The right Y axis uses Menu10 and mirrors the left-axis branch. Only its data
                    // sources differ.
                    IsShowUserControl(MenuGrid, ref ShowUserControl, Visibility.Hidden);
                    if (MenuGrid.Child == null)
                    {
                        StackPanel ControlParent = new StackPanel();
                        UserControlSET(ControlParent);

                        ControlParent.Orientation = Orientation.Vertical;
                        //------------------------------------------------------------------------------
                        Type.HwCommList<Type.BD_GraphKeys> Ykeys = DrawData.YRightDatakeys;
                        Type.BD_AxisScale Scale = DrawData.Yaxis.YScale;
                        Type.BD_GraphXYRulerGDI LargeRuler = DrawData.Yaxis.YLargeRuler;
                        Type.BD_GraphXYRulerGDI SmallRuler = DrawData.Yaxis.YSmallRuler;
                        //------------------------------------------------------------------------------4
                        TabControl tabc = new TabControl();
                        TabItem tab1 = new TabItem();
                        TabItem tab2 = new TabItem();
                        tab1.Header = iasm.Module.GetAppResource("", "키 정보");
                        tab2.Header = iasm.Module.GetAppResource("", "축 서식");
                        // Same lazy, build-once rule as the left axis, and the same filtering of
                        // bubbled or empty selection events.
                        tabc.SelectionChanged += new SelectionChangedEventHandler((object sender, SelectionChangedEventArgs exx) =>
                        {
                            if (exx.AddedItems.Count == 0) return;
                            if (exx.AddedItems[0] == tab1)
                            {
                                if (tab1.Content == null)
                                {
                                    User_BD_GraphKeys u = new User_BD_GraphKeys(this,drawEditor, drawEditor.LastProjectData);
                                    // The same arguments as the left axis, except that Ykeys
                                    // points at the right-axis key list.
                                    u.Load(Ykeys, 150, new List<Type.PointDataClassify>() { Type.PointDataClassify.Y }, User_BD_GraphKeys.keyTypes.Normal);
                                    u.EventPropertyChanged = new Action<int>((int ee) => IMGPreview.Refresh());
                                    tab1.Content = u;
                                }
                            }
                            else if (exx.AddedItems[0] == tab2)
                            {
                                if (tab2.Content == null)
                                {
                                    User_BD_LineGraphRuler u = new User_BD_LineGraphRuler(this,drawEditor, drawEditor.LastProjectData);
                                    u.UerRate.Visibility = System.Windows.Visibility.Collapsed;
                                    // Loads the right-axis scale and rulers captured above; the
                                    // trailing false matches the left axis.
                                    u.LoadData(Scale, LargeRuler, SmallRuler,false);
                                    u.EventPropertyChanged = new Action<int>((int ee) => IMGPreview.Refresh());
                                    tab2.Content = u;
                                }
                            }
                        });

                        tabc.Items.Add(tab1);
                        tabc.Items.Add(tab2);

                        ControlParent.Children.Add(tabc);
                        //------------------------------------------------------------------------------


                        MenuGrid.Child = CreateScrollViwer(ControlParent);
                    }
                }
                else if (pos == "c")
                {
                    //------------------------------------------------------------------------------
                    Border MenuGrid = Menu4;
                    // The cursor tab uses Menu4.
                    IsShowUserControl(MenuGrid, ref ShowUserControl, Visibility.Hidden);
                    if (MenuGrid.Child == null)
                    {
                        StackPanel ControlParent = new StackPanel();
                        UserControlSET(ControlParent);

                        ControlParent.Orientation = Orientation.Vertical;
                        //------------------------------------------------------------------------------
                        UI.TextBoxEx edit_CursorUnit = new UI.TextBoxEx();
                        UI.TextBoxEx edit_CursorMoveUnit = new UI.TextBoxEx();
                        UI.TextBoxEx edit_CursorWidth = new UI.TextBoxEx();
                        UI.TextBoxEx edit_CursorColor = new UI.TextBoxEx();

                        ControlParent.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "서식"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        // One row holds the color box first and the width box second. This order
                        // sets their visual order, independent of the order in which they are
                        // styled below.
                        ControlParent.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), edit_CursorColor, edit_CursorWidth));
                        DrawEditorStyle.TextBoxExStyle(edit_CursorColor, iasm.Module.GetAppResource("", "색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
                        edit_CursorColor.EventTextChanged = new Action<UI.TextBoxEx>((UI.TextBoxEx e) =>
                        {
                            // Stores the parsed ARGB color as CursorColor and repaints, following
                            // the same pattern as the base tab's BackColor.
                            DrawData.CursorColor = e.Text.ToStringARGBToColor();
                            IMGPreview.Refresh();
                        });
                        edit_CursorColor.Text = DrawData.CursorColor.ToSystemColorTransMediaColor();

                        DrawEditorStyle.TextBoxExStyle(edit_CursorWidth, iasm.Module.GetAppResource("", "두께"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode._IntText, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Width and interval both set NumberArea to the pair 1 and 10.
                        edit_CursorWidth.NumberArea = new double[] { 1, 10 };
                        edit_CursorWidth.EventTextChanged = new Action<UI.TextBoxEx>((UI.TextBoxEx e) =>
                        {
                            // Width is parsed as a float, although the box uses integer input
                            // mode.
                            DrawData.CursorWidth = e.Text.ToFloat();
                            IMGPreview.Refresh();
                        });
                        // The current width is written back as text to seed the box.
                        edit_CursorWidth.Text = DrawData.CursorWidth.ToString();
                        //------------------------------------------------------------------------------
                        ControlParent.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "단위"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        // The second row holds the move-unit combo first and the interval box
                        // second.
                        ControlParent.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), edit_CursorMoveUnit, edit_CursorUnit));
                        DrawEditorStyle.TextBoxExStyle(edit_CursorMoveUnit, iasm.Module.GetAppResource("", "단위"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.ComboBox, DrawEditorStyle.Style_SettingTextboxWidth);
                        // The move-unit choices come from the BD_PointMoveTypes code list, so the
                        // box text is the enum's integer value.
                        edit_CursorMoveUnit.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.BD_PointMoveTypes));
                        edit_CursorMoveUnit.EventTextChanged = new Action<UI.TextBoxEx>((UI.TextBoxEx e) =>
                        {
                            // Casts the integer text to BD_PointMoveTypes. Neither this handler
                            // nor the interval handler refreshes the preview.
                            DrawData.CursorMoveUnit = (Type.BD_PointMoveTypes)e.Text.ToInteger();
                        });
                        edit_CursorMoveUnit.Text = ((int)DrawData.CursorMoveUnit).ToString();

                        DrawEditorStyle.TextBoxExStyle(edit_CursorUnit, iasm.Module.GetAppResource("", "간격"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode._IntText, DrawEditorStyle.Style_SettingTextboxWidth);
                        edit_CursorUnit.NumberArea = new double[] { 1, 10 };
                        edit_CursorUnit.EventTextChanged = new Action<UI.TextBoxEx>((UI.TextBoxEx e) =>
                        {
                            // Interval is parsed as an integer into CursorUnit.
                            DrawData.CursorUnit = e.Text.ToInteger();
                        });
                        edit_CursorUnit.Text = DrawData.CursorUnit.ToString();

                        //------------------------------------------------------------------------------
                        User_BD_CharSetting uChar = new User_BD_CharSetting(this,drawEditor, drawEditor.LastProjectData);
                        // ShowOthers is turned off before LoadData, and the control edits
                        // CursorChar through the reference it is given.
                        uChar.ShowOthers = false;
                        uChar.LoadData(DrawData.CursorChar);
                        // Changes in the character settings repaint the preview; the int argument
                        // is ignored.
                        uChar.EventPropertyChanged = new Action<int>((ex) => IMGPreview.Refresh());
                        ControlParent.Children.Add(uChar);


                        MenuGrid.Child = CreateScrollViwer(ControlParent);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    //----------------------------------------------------------------------------
                    Border MenuGrid = Menu_SCRIPT;
                    // The Tab_COMMOM branch follows the same build-once pattern with Menu_SCRIPT.
                    // No tab with this key is added to TabItemList above.
                    IsShowUserControl(MenuGrid, ref ShowUserControl, Visibility.Hidden);
                    if (MenuGrid.Child == null)
                    {
                        StackPanel ControlParent = new StackPanel();
                        UserControlSET(ControlParent);

                        ControlParent.Orientation = Orientation.Vertical;
                        //------------------------------------------------------------------------------
                        User_BD_Common u = new User_BD_Common(drawEditor, (DrawData.GraphicLayer.Common), DrawData);
                        ControlParent.Children.Add(u);

                        MenuGrid.Child = CreateScrollViwer(ControlParent);
                    }
                    //----------------------------------------------------------------------------
                }
                // Saves the selected key on the data object under "itemPos" after every selection,
                // whether or not a branch matched. Load reads this tag back, so reopening the
                // editor returns to the last tab shown.
                DrawData.SetTag( "itemPos", pos);
            });
            //----------------------------------------------------------------------------
            string deauitem = drawEditor.Tab_BASE;
            string savepos = DrawData.GetTagString( "itemPos");
            if (!savepos.IsNullOrEmpty()) deauitem = savepos;
            // Load runs after the handler is set, so the starting tab, default or restored, gets
            // its controls built.
            TabTreeItems.Load(TabItemList, deauitem);
            //----------------------------------------------------------------------------
        }

        /// <summary>
        /// Returns false in every case without reading Data.
        /// </summary>
        bool BD_RangeBar_Check()
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Creates a renderer that shares the same BD_RangeBar object the tab editors change, so
        /// IMGPreview.Refresh alone is enough to show an edit.
        /// </summary>
        void BD_RangeBar_Preview()
        {
            //----------------------------------------------------------------------------
            BD_RangeBarEx DrawDataExPreview = new BD_RangeBarEx();
            //----------------------------------------------------------------------------
            DrawDataExPreview.Frmmain = this.drawEditor.LastDrawPanel;
            // The preview draws the live item object itself, the same reference that the handlers
            // in BD_RangeBar_Load change.
            DrawDataExPreview.DrawData = Data as Type.BD_RangeBar;
            //----------------------------------------------------------------------------
            IMGPreview.Margin = new Thickness(3);
            // Clipping keeps the rendered graph inside the preview area.
            IMGPreview.ClipToBounds = true;
            // The 10-unit margin is split evenly. On a 200 by 100 preview, for example, the
            // drawing rectangle is Rect(5, 5, 190, 90).
            double PreviewMargin = 10; // Preivew 그래프 표시 여백.(좌표계산)
            // On each paint, the renderer draws into that rectangle using the graphics object from
            // the event, in Preview view mode.
            IMGPreview.LowPaint += new Graph.ImageCanvas.DrawOnRenderHandler((Graph.ImageCanvas.DrawOnRender e) =>
            {
                // ActualWidth and ActualHeight are read at paint time, so the rectangle follows
                // any resizing of the preview.
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), Type.BDEditorViewTypes.Preview);
            });
            //----------------------------------------------------------------------------
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
            //----------------------------------------------------------------------------
        }
    }
}
