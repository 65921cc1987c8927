/*
 * Builds the property editor for a screen-switch drawing object inside the shared FrmSet window,
 * and wires its live preview. The load method builds a list of tree tabs and installs one
 * selection handler. That handler builds each tab's panel into its own Border the first time the
 * Border is empty, then reopens the tab last recorded in the object's itemPos tag. Base-tab text
 * boxes write straight into the object through their change handlers, while the fill, outline and
 * character editors call IMGPreview.Refresh so the preview method's LowPaint handler redraws. Data
 * must hold a BD_ScreenSwitch before either method runs, because the cast result is dereferenced
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using sydetro.Wpf.Graph;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        #region ToolMenuClick  

        /// <summary>
        /// Tree order is base, background, outline, character, then common settings, and the common
        /// tab is added only when isScript is false.
        /// </summary>
        private void BD_ScreenSwitch_Load()
        {
            List<TabTreeItem> treeItems = new List<TabTreeItem>();
            // default(bool) == false evaluates to true, so the first four tabs pass true here
            // while the common tab passes false.
            treeItems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, "기본".GetAppResource(), default(bool) == false));
            treeItems.Add(CreateTabTreeItem(drawEditor.Tab_BACK, "배경".GetAppResource(), default(bool) == false));
            treeItems.Add(CreateTabTreeItem(drawEditor.Tab_OUTLINE, "테두리".GetAppResource(), default(bool) == false));
            treeItems.Add(CreateTabTreeItem(drawEditor.Tab_CHAR, "문자".GetAppResource(), default(bool) == false));
            if (!isScript)
                treeItems.Add(CreateTabTreeItem(drawEditor.Tab_COMMOM, "공통설정".GetAppResource(), false));

            // Captured by every closure below; it must be non-null, since GetTagString further
            // down and every tab branch dereference it directly.
            BD_ScreenSwitch DrawData = Data as BD_ScreenSwitch;

            //탭 클릭시
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                // Each branch picks the Border hosting that tab and hands it to IsShowUserControl
                // with the ShowUserControl field, then builds content only while Border.Child is
                // null. A panel is therefore built once and reused on later selections for as long
                // as its Border keeps that Child, and its closures stay bound to this DrawData.
                if (pos == drawEditor.Tab_BASE)
                {
                    var Border_Open = Menu1;
                    IsShowUserControl(Border_Open, ref ShowUserControl);
                    //컨트롤 미존재인 경우
                    if (Border_Open.Child == null)
                    {
                        //메인 스택
                        StackPanel gr = new StackPanel();
                        this.UserControlSET(gr);
                        gr.Orientation = Orientation.Vertical;

                        // The text boxes are created first because each GroupitemCreate call below
                        // embeds them in its group; they are styled and given data only after the
                        // groups exist.
                        TextBoxEx tx_drawtype = new TextBoxEx();
                        TextBoxEx tx_multipagedata = new TextBoxEx();
                        TextBoxEx tx_screenmovedata = new TextBoxEx();
                        TextBoxEx tx_silderMappingKey = new TextBoxEx();
                        TextBoxEx tx_silderIndexKey = new TextBoxEx();
                        Grid gr_MultiPage = new Grid();
                        Grid gr_ScreenMove = new Grid();
                        Grid gr_ImageSilder = new Grid();

                        User_BD_DataType BD_Title = new User_BD_DataType();
                        BD_Title.Margin = new Thickness(0, 0, 0, 5);
                        // Title editor for the object's graphic layer, placed above the type and
                        // settings groups.
                        BD_Title.LoadData_Title(DrawData.GraphicLayer);
                        gr.Children.Add(BD_Title);

                        gr.Children.Add(DrawEditorStyle.GroupCreate("유형".GetAppResource(), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));//타이틀
                        gr.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { tx_drawtype }));//컨트롤 아이템 기본

                        gr.Children.Add(DrawEditorStyle.GroupCreate("설정".GetAppResource(), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));//타이틀
                        // The three option groups are kept in variables so the type handler can
                        // switch their Visibility; the multi-page and screen-move groups hold one
                        // field each, the image-slider group holds two.
                        gr_MultiPage = DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { tx_multipagedata });
                        gr.Children.Add(gr_MultiPage);

                        gr_ScreenMove = DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { tx_screenmovedata });
                        gr.Children.Add(gr_ScreenMove);

                        gr_ImageSilder = DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { tx_silderMappingKey, tx_silderIndexKey });
                        gr.Children.Add(gr_ImageSilder);

                        DrawEditorStyle.TextBoxExStyle(tx_drawtype, "타입".GetAppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectList, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Choices come from the common-code list for BD_SwitchTypes, and the
                        // selected value is read back in the handler as an integer string.
                        tx_drawtype.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_SwitchTypes));
                        tx_drawtype.EventTextChanged = (e) =>
                        {
                            // The text is parsed with ToInteger and cast to the enum, so a list
                            // value of "1" sets the switch type whose underlying value is 1.
                            DrawData.SwitchType = (BD_SwitchTypes)e.Text.ToInteger();

                            // Each handled type leaves exactly one of the three groups visible; a
                            // value matching none of the cases leaves every group's Visibility
                            // unchanged.
                            switch (DrawData.SwitchType)
                            {
                                //다중 페이지 스위치
                                case BD_SwitchTypes.MultiPageSwitch:
                                    gr_MultiPage.Visibility = Visibility.Visible;
                                    gr_ScreenMove.Visibility = Visibility.Collapsed;
                                    gr_ImageSilder.Visibility = Visibility.Collapsed;
                                    break;

                                //단일 화면 이동 스위치
                                case BD_SwitchTypes.ScreenMove:
                                    gr_MultiPage.Visibility = Visibility.Collapsed;
                                    gr_ScreenMove.Visibility = Visibility.Visible;
                                    gr_ImageSilder.Visibility = Visibility.Collapsed;
                                    break;

                                //이미지 슬라이드 스위치
                                case BD_SwitchTypes.ImageSliderSwitch:
                                    gr_MultiPage.Visibility = Visibility.Collapsed;
                                    gr_ScreenMove.Visibility = Visibility.Collapsed;
                                    gr_ImageSilder.Visibility = Visibility.Visible;
                                    break;
                            }
                        };
                        // Converts the current enum to its numeric string, the same form the
                        // handler parses, so an underlying value of 2 becomes "2"; this runs after
                        // the handler is attached.
                        tx_drawtype.Text = ((int)DrawData.SwitchType).ToInteger().ToString();



                        DrawEditorStyle.TextBoxExStyle(tx_screenmovedata, "화면".GetAppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectList, 500);
                        // Lists the Screen-type entries of the current panel's target project;
                        // LastDrawPanel and its ScData must be non-null at this point.
                        List<BD_ScreenData> data = drawEditor.ScreenTypeGetData(drawEditor.LastDrawPanel.ScData.TartgetProject, BD_ScreenTypes.Screen);
                        List<NameValue> vs = new List<NameValue>();
                        for (int i = 0; i < data.Count; i++)
                        {
                            // The format indexes its arguments in reverse, so the screen number
                            // comes before the title: ScreenNo 3 with title Main shows "3-Main",
                            // while the stored value is the screen's Ukey.
                            vs.Add(new NameValue(string.Format("{1}-{0}", data[i].ScreenTitle, data[i].ScreenNo), data[i].Ukey));
                        }
                        tx_screenmovedata.ListData = vs;
                        // Stores the chosen screen's Ukey as the move target.
                        tx_screenmovedata.EventTextChanged = (e) =>
                        {
                            DrawData.ScreenMoveKey = e.Text;
                        };

                        if (tx_screenmovedata.ListData != null && tx_screenmovedata.ListData.Count != 0)
                        {
                            // A stored key that matches no listed screen is replaced with the
                            // first screen's Ukey and written into DrawData at once, even if the
                            // user never opens the list; with a null or empty list the stored key
                            // is kept.
                            if (tx_screenmovedata.ListData.Find(Check => Check.Value == DrawData.ScreenMoveKey) == null) //선택키와 일치하지 않을 경우
                            {
                                DrawData.ScreenMoveKey = tx_screenmovedata.ListData[0].Value;
                            }
                        }
                        tx_screenmovedata.Text = DrawData.ScreenMoveKey;



                        DrawEditorStyle.TextBoxExStyle(tx_multipagedata, "페이지".GetAppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectList, DrawEditorStyle.Style_SettingTextboxWidth);

                        // Page choices are built only when the panel, its screen data and its
                        // multi-page info are all present; otherwise ListData is not assigned
                        // here.
                        if (drawEditor.LastDrawPanel != null)
                            if (drawEditor.LastDrawPanel.ScData != null)
                                if (drawEditor.LastDrawPanel.ScData.MultiPageInfo != null)
                                {
                                    List<NameValue> s = new List<NameValue>();
                                    for (int i = 0; i < drawEditor.LastDrawPanel.ScData.MultiPageInfo.Keyinfos.Count; i++)
                                    {
                                        var EE = drawEditor.LastDrawPanel.ScData.MultiPageInfo.Keyinfos[i];
                                        // Each page entry shows its Name and stores its UKey.
                                        s.Add(new NameValue(EE.Name, EE.UKey));
                                    }
                                    tx_multipagedata.ListData = s;
                                }
                        tx_multipagedata.EventTextChanged = (e) =>
                        {
                            DrawData.MultiPageKey = e.Text;
                        };


                        if (tx_multipagedata.ListData != null && tx_multipagedata.ListData.Count != 0)
                        {
                            // Same fallback as the screen list: an unmatched page key becomes the
                            // first page's UKey, and the key is kept when the list is null or
                            // empty.
                            if (!(tx_multipagedata.ListData.Exists(Check => Check.Value == DrawData.MultiPageKey))) //선택키와 일치하지 않을 경우
                            {
                                DrawData.MultiPageKey = tx_multipagedata.ListData[0].Value;
                            }
                        }
                        tx_multipagedata.Text = DrawData.MultiPageKey;


                        DrawEditorStyle.TextBoxExStyle(tx_silderMappingKey, "매핑키".GetAppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectList, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Mapping-key candidates are the editor's objects of type BD_Pannel, and
                        // the same first-entry fallback applies to them.
                        tx_silderMappingKey.ListData = drawEditor.ObjectListDatas(typeof(BD_Pannel));
                        tx_silderMappingKey.EventTextChanged = (e) =>
                        {
                            DrawData.ImageSliderMappingKey = e.Text;
                        };

                        if (tx_silderMappingKey.ListData != null && tx_silderMappingKey.ListData.Count != 0)
                        {
                            if (tx_silderMappingKey.ListData.Find(Check => Check.Value == DrawData.ImageSliderMappingKey) == null) //선택키와 일치하지 않을 경우
                            {
                                DrawData.ImageSliderMappingKey = tx_silderMappingKey.ListData[0].Value;
                            }
                        }
                        tx_silderMappingKey.Text = DrawData.ImageSliderMappingKey;

                        DrawEditorStyle.TextBoxExStyle(tx_silderIndexKey, "인덱스".GetAppResource(), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
                        // Accepts integers from 1 up to int.MaxValue; the handler converts the
                        // text with ToUInteger, so "3" stores 3.
                        tx_silderIndexKey.NumberArea = new double[] { 1, int.MaxValue };
                        tx_silderIndexKey.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
                        tx_silderIndexKey.EventTextChanged = (e) =>
                        {
                            DrawData.ImageSliderIndex = e.Text.ToUInteger();
                        };
                        tx_silderIndexKey.Text = DrawData.ImageSliderIndex.ToString();
                        // Assigning Child marks this tab as built, so the null check above skips
                        // construction on every later selection of the tab.
                        Border_Open.Child = this.CreateScrollViwer(gr);
                    }
                }
                else if (pos == drawEditor.Tab_BACK)
                {
                    // Background tab: four sub-tabs edit the normal fill and the fills used for
                    // the mouse-select, mouse-click and mouse-over states.
                    var Border_Open = Menu2;
                    IsShowUserControl(Border_Open, ref ShowUserControl);
                    //컨트롤 미존재인 경우
                    if (Border_Open.Child == null)
                    {
                        //메인 스택
                        StackPanel gr = new StackPanel();
                        this.UserControlSET(gr);
                        gr.Orientation = Orientation.Vertical;

                        TabControl tabControl = new TabControl();
                        TabItem tabItem1 = new TabItem();
                        tabItem1.Header = "기본 서식".GetAppResource();
                        TabItem tabItem2 = new TabItem();
                        tabItem2.Header = "마우스 선택 서식".GetAppResource();
                        TabItem tabItem3 = new TabItem();
                        tabItem3.Header = "마우스 클릭 서식".GetAppResource();
                        TabItem tabItem4 = new TabItem();
                        tabItem4.Header = "마우스 오버 서식".GetAppResource();

                        // Sub-tab content is created on its first selection only, keyed on a null
                        // Content. The handler is attached before the items are added, so a
                        // selection the TabControl makes while items are added or loaded is
                        // handled too.
                        tabControl.SelectionChanged += (object sender, SelectionChangedEventArgs ex) =>
                        {
                            //선택 아이템이 없을때
                            if (ex.AddedItems.Count == 0) return;
                            //Tab1 클릭시
                            if (ex.AddedItems[0] == tabItem1)
                            {
                                // Edits the layer's FigureFill, with isSolidColorOpcity false and
                                // isSolidNotOpcity true, the same settings the select and over
                                // tabs use.
                                if (tabItem1.Content == null)
                                {
                                    User_BD_FillSetting BD_FillSetting = new User_BD_FillSetting();
                                    BD_FillSetting.isSolidColorOpcity = false;
                                    BD_FillSetting.isSolidNotOpcity = true;
                                    BD_FillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.FigureFill });
                                    BD_FillSetting.EventPropertyChanged = (Item) =>
                                    {
                                        // Repaints the preview after each property change so the
                                        // drawn switch shows the edit.
                                        IMGPreview.Refresh();
                                    };
                                    tabItem1.Content = BD_FillSetting;
                                }
                            }
                            //Tab2 클릭시
                            else if (ex.AddedItems[0] == tabItem2)
                            {
                                if (tabItem2.Content == null)
                                {
                                    User_BD_FillSetting BD_FillSetting = new User_BD_FillSetting();
                                    BD_FillSetting.isSolidColorOpcity = false;
                                    BD_FillSetting.isSolidNotOpcity = true;
                                    // Edits the fill used for the mouse-selected state.
                                    BD_FillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.MouseSelectedFill });
                                    BD_FillSetting.EventPropertyChanged = (Item) =>
                                    {
                                        IMGPreview.Refresh();
                                    };
                                    tabItem2.Content = BD_FillSetting;
                                }
                            }
                            //Tab3 클릭시
                            else if (ex.AddedItems[0] == tabItem3)
                            {
                                if (tabItem3.Content == null)
                                {
                                    // Unlike the other three sub-tabs, the click-state editor
                                    // leaves isSolidColorOpcity and isSolidNotOpcity at the
                                    // control's own defaults.
                                    User_BD_FillSetting BD_FillSetting = new User_BD_FillSetting();
                                    BD_FillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.MouseClickFill });
                                    BD_FillSetting.EventPropertyChanged = (Item) =>
                                    {
                                        IMGPreview.Refresh();
                                    };
                                    tabItem3.Content = BD_FillSetting;
                                }
                            }
                            //Tab4 클릭시
                            else if (ex.AddedItems[0] == tabItem4)
                            {
                                if (tabItem4.Content == null)
                                {
                                    User_BD_FillSetting BD_FillSetting = new User_BD_FillSetting();
                                    BD_FillSetting.isSolidColorOpcity = false;
                                    BD_FillSetting.isSolidNotOpcity = true;
                                    // Edits the mouse-over fill.
                                    BD_FillSetting.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.MouseOverFill });
                                    BD_FillSetting.EventPropertyChanged = (Item) =>
                                    {
                                        IMGPreview.Refresh();
                                    };
                                    tabItem4.Content = BD_FillSetting;
                                }
                            }
                        };

                        
                        //탭 추가
                        tabControl.Items.Add(tabItem1); 
                        tabControl.Items.Add(tabItem2);
                        tabControl.Items.Add(tabItem3); 
                        tabControl.Items.Add(tabItem4); 
                        // The stack holds only the tab control, and the scroll viewer wraps the
                        // whole stack.
                        gr.Children.Add(tabControl);

                        Border_Open.Child = this.CreateScrollViwer(gr);
                    }
                }
                else if (pos == drawEditor.Tab_CHAR)
                {
                    var Border_Open = Menu3;
                    IsShowUserControl(Border_Open, ref ShowUserControl);
                    //컨트롤 미존재인 경우
                    if (Border_Open.Child == null)
                    {
                        //메인 스택
                        StackPanel gr = new StackPanel();
                        this.UserControlSET(gr);
                        gr.Orientation = Orientation.Vertical;

                        // The character editor receives the window, the editor and the current
                        // project data, then loads the layer's Char settings; each change repaints
                        // the preview.
                        User_BD_CharSetting User_BD_CharSetting = new User_BD_CharSetting(this, drawEditor, drawEditor.LastProjectData);
                        User_BD_CharSetting.LoadData(DrawData.GraphicLayer.Char);
                        User_BD_CharSetting.EventPropertyChanged = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        gr.Children.Add(User_BD_CharSetting);

                        Border_Open.Child = this.CreateScrollViwer(gr);
                    }
                }
                else if (pos == drawEditor.Tab_OUTLINE)
                {
                    // The outline tab repeats the background tab's four-state layout, putting a
                    // User_BD_LineSetting on OutLine and on each of the three mouse-state
                    // outlines.
                    var Border_Open = Menu4;
                    IsShowUserControl(Border_Open, ref ShowUserControl);
                    //컨트롤 미존재인 경우
                    if (Border_Open.Child == null)
                    {
                        //메인 스택
                        StackPanel gr = new StackPanel();
                        this.UserControlSET(gr);
                        gr.Orientation = Orientation.Vertical;

                        TabControl tabControl = new TabControl();
                        TabItem tabItem1 = new TabItem();
                        tabItem1.Header = "기본 서식".GetAppResource();
                        TabItem tabItem2 = new TabItem();
                        tabItem2.Header = "마우스 선택 서식".GetAppResource();
                        TabItem tabItem3 = new TabItem();
                        tabItem3.Header = "마우스 클릭 서식".GetAppResource();
                        TabItem tabItem4 = new TabItem();
                        tabItem4.Header = "마우스 오버 서식".GetAppResource();

                        tabControl.SelectionChanged += (object sender, SelectionChangedEventArgs ex) =>
                        {
                            //선택 아이템이 없을때
                            if (ex.AddedItems.Count == 0) return;
                            //Tab1 클릭시
                            if (ex.AddedItems[0] == tabItem1)
                            {
                                if (tabItem1.Content == null)
                                {
                                    // All four line editors get the same title resource and a true
                                    // flag, plus a 5-pixel bottom margin; only the bound outline
                                    // object differs between tabs.
                                    User_BD_LineSetting User_BD_LineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, "테두리".GetAppResource(), true);

                                    User_BD_LineSetting.Margin = new Thickness(0, 0, 0, 5);
                                    User_BD_LineSetting.EventPropertyChanged = (item) =>
                                    {
                                        IMGPreview.Refresh();
                                    };

                                    tabItem1.Content = User_BD_LineSetting;
                                }
                            }
                            //Tab2 클릭시
                            else if (ex.AddedItems[0] == tabItem2)
                            {
                                if (tabItem2.Content == null)
                                {
                                    User_BD_LineSetting User_BD_LineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.MouseSelectedOutLine, "테두리".GetAppResource(), true);
                                    User_BD_LineSetting.Margin = new Thickness(0, 0, 0, 5);
                                    User_BD_LineSetting.EventPropertyChanged = (item) =>
                                    {
                                        IMGPreview.Refresh();
                                    };
                                    tabItem2.Content = User_BD_LineSetting;
                                }
                            }
                            //Tab3 클릭시
                            else if (ex.AddedItems[0] == tabItem3)
                            {
                                if (tabItem3.Content == null)
                                {
                                    User_BD_LineSetting User_BD_LineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.MouseClickOutLine, "테두리".GetAppResource(), true);
                                    User_BD_LineSetting.Margin = new Thickness(0, 0, 0, 5);
                                    User_BD_LineSetting.EventPropertyChanged = (item) =>
                                    {
                                        IMGPreview.Refresh();
                                    };
                                    tabItem3.Content = User_BD_LineSetting;
                                }
                            }
                            //Tab4 클릭시
                            else if (ex.AddedItems[0] == tabItem4)
                            {
                                if (tabItem4.Content == null)
                                {
                                    User_BD_LineSetting User_BD_LineSetting = new User_BD_LineSetting(this, drawEditor, DrawData.MouseOverOutLine, "테두리".GetAppResource(), true);
                                    User_BD_LineSetting.Margin = new Thickness(0, 0, 0, 5);
                                    User_BD_LineSetting.EventPropertyChanged = (item) =>
                                    {
                                        IMGPreview.Refresh();
                                    };
                                    tabItem4.Content = User_BD_LineSetting;
                                }
                            }
                        };

                        //탭 추가
                        tabControl.Items.Add(tabItem1);
                        tabControl.Items.Add(tabItem2);
                        tabControl.Items.Add(tabItem3);
                        tabControl.Items.Add(tabItem4);
                        gr.Children.Add(tabControl);

                        Border_Open.Child = this.CreateScrollViwer(gr);
                    }
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    // Common settings use the Menu_SCRIPT Border; the control receives both the
                    // layer's Common data and the whole object.
                    var Border_Open = Menu_SCRIPT;
                    IsShowUserControl(Border_Open, ref ShowUserControl);
                    //컨트롤 미존재인 경우
                    if (Border_Open.Child == null)
                    {
                        //메인 스택
                        StackPanel gr = new StackPanel();
                        this.UserControlSET(gr);
                        gr.Orientation = Orientation.Vertical;

                        User_BD_Common BD_Script = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        gr.Children.Add(BD_Script);

                        Border_Open.Child = this.CreateScrollViwer(gr);
                    }
                }
                // Runs after every branch, including for a pos that matches none, and records the
                // selected tab so the next load of this object reopens it.
                DrawData.SetTag("itemPos", pos);
            };
            // Starts on the base tab unless the object carries a non-empty itemPos tag from an
            // earlier selection; Load then receives the tab list and that position.
            String pos = drawEditor.Tab_BASE;
            string Tagpos = DrawData.GetTagString("itemPos");
            if (!Tagpos.IsNullOrEmpty()) pos = Tagpos;

            TabTreeItems.Load(treeItems, pos);
        }
        /// <summary>
        /// Always returns false; nothing about this object is checked.
        /// </summary>
        private bool BD_ScreenSwitch_Check()
        {
            bool Chk = false;

            return Chk;
        }

        //스크린 스위치 미리보기
        private void BD_ScreenSwitch_Preview()
        {
            //데이터
            BD_ScreenSwitchEx DrawDataExPreview = new BD_ScreenSwitchEx();
            // The renderer draws from the current panel and from the object in Data, which the
            // editor controls above modify, so a Refresh shows their edits.
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = (Data as BD_ScreenSwitch);


            //미리보기 속성
            IMGPreview.Margin = new Thickness(3);
            // Clipping keeps the drawing inside the preview's bounds, and PreviewMargin is split
            // evenly around the drawing rectangle.
            IMGPreview.ClipToBounds = true;
            double PreviewMargin = 10;//여유폭
            IMGPreview.LowPaint += (e) =>
            {
                // Leaves half the margin on each side. For example, a 200x100 preview draws into a
                // 190x90 box starting at (5,5). Below 10 pixels in either dimension, the width or
                // height is held at zero.
                DrawDataExPreview.OnRenderDrawing(e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, Math.Max(0, IMGPreview.ActualWidth - PreviewMargin), Math.Max(0, IMGPreview.ActualHeight - PreviewMargin)), BDEditorViewTypes.Preview);
            };

            //미리보기 갱신
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }

        #endregion

    }
}
