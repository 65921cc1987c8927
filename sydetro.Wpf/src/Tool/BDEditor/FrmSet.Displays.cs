/*
 * Builds the property pages that the editor window shows for four display elements: a date/time
 * readout, an image display, a number display and a panel. Each *_Load method registers its tabs,
 * then sets one selection callback on TabTreeItems. That callback builds a tab's controls the
 * first time the tab is opened, puts them in one of the window's fixed Border slots, and stores
 * the chosen tab key on the element. Each *_Preview method connects a drawing adapter for the
 * element to IMGPreview, so that the sub-editors can redraw it by calling IMGPreview.Refresh.
 * Every closure captures the element cast from the shared Data field, so edits go straight into
 * that object.
 */
using HelixToolkit.Wpf;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static sydetro.Type.SystemCOMMCODEINFO;
using Application = System.Windows.Application;
using Color = System.Windows.Media.Color;
using MessageBox = System.Windows.MessageBox;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSet : CustomWindows
    {
        #region 디지털 표시 시간

        /// <summary>
        /// Tabs for the date/time element. The keys passed to CreateTabTreeItem are the same
        /// strings the selection callback below compares against, and the list order is the order
        /// the tabs appear in.
        /// </summary>
        void BD_DateTime_Load()
        {
            List<TabTreeItem> Tabitems = new List<TabTreeItem>();
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_CHAR, iasm.Module.GetAppResource("", "문자"), true));
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_BACK, iasm.Module.GetAppResource("", "배경"), true));
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_OUTLINE, iasm.Module.GetAppResource("", "테두리"), true));

            // The cast yields null unless Data holds a BD_DateTime, and every tab body below
            // dereferences DrawData. So this method expects to be called only for that element
            // type.
            BD_DateTime DrawData = Data as BD_DateTime;
            // Runs each time a tab is selected, with that tab's key as pos. Only one branch
            // matches, and every path ends by recording pos on the element.
            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border element = Menu1;
                    // The shared ShowUserControl field is passed by reference, so the helper can
                    // replace which panel the window treats as current before this Border is
                    // filled.
                    IsShowUserControl(element, ref ShowUserControl);
                    // The controls are built only while the Border is empty. Selecting the tab
                    // again reuses the controls already built and does not duplicate them.
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        #region 데이터종류

                        User_BD_DataType title = new User_BD_DataType();
                        title.Margin = new Thickness(0, 0, 0, 5);
                        title.LoadData_Title(DrawData.GraphicLayer);
                        panel.Children.Add(title);

                        // The type combo is declared before keySelect is built, but its change
                        // handler is attached further down. That handler can show or hide
                        // keySelect because keySelect exists by then.
                        var DataType = new TextBoxEx();
                        User_KeySelected keySelect = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        keySelect.Margin = new Thickness(0, 0, 0, 3);
                        // The key picker only offers points of the varialbe classification, and it
                        // edits DrawData.KeyInfo directly.
                        keySelect.LoadData(DrawData.KeyInfo, new List<PointDataClassify>() { PointDataClassify.varialbe });



                        #region 타입

                        // The combo list comes from the BD_DateTimeValueTypes enum. Each entry's
                        // value is an integer, so the control's Text carries that integer as a
                        // string, not the caption.
                        DrawEditorStyle.TextBoxExStyle(DataType, iasm.Module.GetAppResource("", "타입"), 120, InputMode.ComboBoxStyle, 250);
                        DataType.ListData = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_DateTimeValueTypes));
                        DataType.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
                        {
                            // The text is parsed to an integer and cast to the enum. For example,
                            // an entry whose value is "1" stores the enum member whose underlying
                            // value is 1.
                            DrawData.ValueType = (BD_DateTimeValueTypes)e.Text.ToInteger();
                            // Only 현재시간 shows the key picker, and both PLC options hide it. Any
                            // other value leaves the current visibility as it was.
                            switch (DrawData.ValueType)
                            {
                                case BD_DateTimeValueTypes.현재시간:
                                    keySelect.Visibility = Visibility.Visible;
                                    break;
                                case BD_DateTimeValueTypes.PLC읽기:
                                    keySelect.Visibility = Visibility.Collapsed;
                                    break;
                                case BD_DateTimeValueTypes.PLC쓰기:
                                    keySelect.Visibility = Visibility.Collapsed;
                                    break;
                            }
                            IMGPreview.Refresh();
                        };
                        // The handler is attached before the stored value is pushed into the
                        // combo. If setting Text raises EventTextChanged, the same value is
                        // written back and the matching key picker visibility is applied on load.
                        DataType.Text = DrawData.ValueType.ToInteger().ToString();

                        panel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "종류"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                        panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), DataType));

                        // The key picker is added after the "종류" group so that it sits below the
                        // type combo.
                        panel.Children.Add(keySelect);
                        #endregion

                        // This sub-editor edits DrawData.DateTimeDisplay in place. Its change
                        // callback only redraws the preview and stores nothing itself.
                        User_BD_DateTime user_BD_DateTime = new User_BD_DateTime();
                        user_BD_DateTime.LoadData(this, drawEditor, DrawData.DateTimeDisplay);
                        user_BD_DateTime.EventPropertyChanged = (Value) => 
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(user_BD_DateTime);

                        #endregion

                        #region 오프셋

                        panel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "오프셋"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

                        // Five controls are created first and placed in the panel before they are
                        // styled. Row layout and styling are independent, so this order does not
                        // matter to the result.
                        var useOffset = new TextBoxEx();
                        var isPlus = new TextBoxEx();
                        var TimeH = new TextBoxEx();
                        var TimeM = new TextBoxEx();
                        var TimeS = new TextBoxEx();

                        panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), useOffset));
                        // The add/subtract combo and the three time fields are passed together to
                        // one group item, so they form a single row under the use-offset checkbox.
                        panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, 5, new Thickness(5, 0, 0, 0), isPlus, TimeH, TimeM, TimeS));

                        #region 오프셋 설정

                        DrawEditorStyle.TextBoxExStyle(useOffset, iasm.Module.GetAppResource("", "사용 여부"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.CheckBoxStyle, DrawEditorStyle.Style_SettingTextboxWidth);
                        useOffset.CheckBoxTitle = "";
                        // Turning the offset off dims the four offset controls through
                        // OpacityEnable and OpacityDisable. Their stored values stay unchanged.
                        useOffset.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
                        {
                            DrawData.UseOffset = e.Text.ToBool();
                            if (DrawData.UseOffset) ixsaFen.Visual.OpacityEnable(isPlus, TimeH, TimeM, TimeS);
                            else ixsaFen.Visual.OpacityDisable(isPlus, TimeH, TimeM, TimeS);
                        };
                        useOffset.Text = DrawData.UseOffset.ToString();

                        // Rebuilds the offset as today's date with the given time. For example,
                        // h=5, m=30, s=0 stores today at 05:30:00. Only the hour, minute and
                        // second are read back when the fields are filled.
                        Action<int, int, int> CalculDateTime = (h, m, s) =>
                        {
                            DrawData.Offset = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, h, m, s);
                        };

                        DrawEditorStyle.TextBoxExStyle(isPlus, iasm.Module.GetAppResource("", "시간"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ComboBoxStyle, DrawEditorStyle.Style_SettingTextboxWidth);
                        // The two direction choices carry the values "1" for add and "0" for
                        // subtract.
                        isPlus.ListData = new List<NameValue>()
                        {
                            new NameValue(iasm.Module.GetAppResource("", "더하기"),"1"),
                            new NameValue(iasm.Module.GetAppResource("", "빼기"),"0"),
                        };

                        isPlus.EventTextChanged = (e) =>
                        {
                            // Stores the selected value, "1" or "0", through ToBool as the
                            // add/subtract flag.
                            DrawData.isPlus = e.Text.ToBool();
                        };
                        // The flag is written as its integer form so that the combo selects the
                        // entry whose value matches, "1" or "0".
                        isPlus.Text = DrawData.isPlus.ToInteger().ToString();


                        // 시
                        DrawEditorStyle.TextBoxExStyle(TimeH, "", 0, InputMode.AlignDataAndUnit_Style2, 100);
                        // These input ranges match what the DateTime constructor in CalculDateTime
                        // accepts: hours 0–23, minutes and seconds 0–59.
                        TimeH.NumberArea = new double[] { 0, 23 };
                        TimeH.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
                        TimeH.Unit = "Hour";

                        // 분
                        DrawEditorStyle.TextBoxExStyle(TimeM, "", 0, InputMode.AlignDataAndUnit_Style2, 100);
                        TimeM.NumberArea = new double[] { 0, 59 };
                        TimeM.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
                        TimeM.Unit = "Min";

                        // 초
                        DrawEditorStyle.TextBoxExStyle(TimeS, "", 0, InputMode.AlignDataAndUnit_Style2, 100);
                        TimeS.NumberArea = new double[] { 0, 59 };
                        TimeS.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
                        TimeS.Unit = "Sec";

                        // Each time field rebuilds the whole offset, reading the other two fields'
                        // current text. A change to any one of them writes hour, minute and second
                        // together.
                        TimeH.EventTextChanged = (ex) =>
                        {
                            CalculDateTime(ex.Text.ToInteger(), TimeM.Text.ToInteger(), TimeS.Text.ToInteger());
                        };
                        // The stored offset is copied before any field is filled. Filling TimeH
                        // can run its handler while TimeM and TimeS are still empty, which
                        // rewrites DrawData.Offset. Reading minute and second from the copy keeps
                        // the original values.
                        DateTime storedOffset = DrawData.Offset;
                        TimeH.Text = storedOffset.Hour.ToString();

                        TimeM.EventTextChanged = (ex) =>
                        {
                            CalculDateTime(TimeH.Text.ToInteger(), ex.Text.ToInteger(), TimeS.Text.ToInteger());
                        };
                        TimeM.Text = storedOffset.Minute.ToString();

                        TimeS.EventTextChanged = (ex) =>
                        {
                            CalculDateTime(TimeH.Text.ToInteger(), TimeM.Text.ToInteger(), ex.Text.ToInteger());
                        };
                        TimeS.Text = storedOffset.Second.ToString();


                        #endregion

                        #endregion


                        // The panel becomes the Border's content here, but the UTC rows are added
                        // to the same panel object afterwards. Because of that they still appear
                        // inside the scroll viewer.
                        element.Child = CreateScrollViwer(panel);


                        #region UTC

                        panel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "UTC 시간"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

                        var isUTC = new TextBoxEx();
                        var UTCinfo = new TextBoxEx();

                        panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), isUTC));
                        panel.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), UTCinfo));


                        #region UTC 설정

                        DrawEditorStyle.TextBoxExStyle(isUTC, iasm.Module.GetAppResource("", "사용 여부"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.CheckBoxStyle, DrawEditorStyle.Style_SettingTextboxWidth);
                        isUTC.CheckBoxTitle = "";
                        isUTC.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
                        {
                            DrawData.isUTC = e.Text.ToBool();
                            // Only the zone combo is dimmed when UTC is off. The chosen zone stays
                            // stored on the element.
                            if (DrawData.isUTC) ixsaFen.Visual.OpacityEnable(UTCinfo);
                            else ixsaFen.Visual.OpacityDisable(UTCinfo);
                        };
                        isUTC.Text = DrawData.isUTC.ToString();

                        DrawEditorStyle.TextBoxExStyle(UTCinfo, iasm.Module.GetAppResource("", "종류"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ComboBoxStyle, 400);
                        // The zone list is read from the operating system each time this tab is
                        // first built, so its entries depend on the machine.
                        ReadOnlyCollection<TimeZoneInfo> zones = TimeZoneInfo.GetSystemTimeZones();
                        List<NameValue> list = new List<NameValue>();
                        // Each entry shows the zone's display name and carries its Id as the
                        // value. The Id is what ends up in the control's Text.
                        for (int i = 0; i < zones.Count; i++)
                            list.Add(new NameValue(zones[i].DisplayName, zones[i].Id));
                        UTCinfo.ListData = list;
                        // Display names are long, so they are left-aligned in the 400-wide combo.
                        UTCinfo.Control_ComboBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                        UTCinfo.EventTextChanged = (TextBoxEx ex) =>
                        {
                            // Stores the selected zone's Id string, not its display name.
                            DrawData.UTCinfo = ex.Text;
                        };
                        UTCinfo.Text = DrawData.UTCinfo;
                        #endregion

                        #endregion



                    };
                }
                else if (pos == drawEditor.Tab_BACK)
                {
                    #region 배경

                    var element = Menu2;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        // The fill editor takes a list, so the single background setting is
                        // wrapped in a one-element list. The editor changes
                        // GraphicLayer.Background in place, and its callback only redraws the
                        // preview.
                        var fill = new User_BD_FillSetting();
                        fill.LoadData(this, drawEditor, new List<BD_FillSetting>() { DrawData.GraphicLayer.Background });
                        fill.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(fill);

                        element.Child = CreateScrollViwer(panel);
                    }

                    #endregion
                }
                else if (pos == drawEditor.Tab_CHAR)
                {
                    #region Char

                    var element = Menu3;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        // The character settings editor works on DrawData.Char, with the current
                        // project passed in. Every change it reports triggers a preview redraw.
                        var fill = new User_BD_CharSetting(this, drawEditor, drawEditor.LastProjectData);
                        fill.LoadData(DrawData.Char);
                        fill.EventPropertyChanged = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(fill);

                        element.Child = CreateScrollViwer(panel);
                    }

                    #endregion
                }
                else if (pos == drawEditor.Tab_OUTLINE)
                {
                    #region 테두리

                    var element = Menu4;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        // The outline editor is given the element's OutLine setting and a
                        // localized caption. It edits that setting in place and reports changes
                        // with the updated BD_LineSetting.
                        var outline = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리"), true);
                        outline.Margin = new Thickness(0, 0, 0, 5);
                        outline.EventPropertyChanged = (BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(outline);

                        element.Child = CreateScrollViwer(panel);
                    }

                    #endregion
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    #region Script


                    // The script page uses its own Border, Menu_SCRIPT, and passes both the common
                    // layer settings and the whole element to User_BD_Common.
                    Border element = Menu_SCRIPT;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        var common = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        panel.Children.Add(common);

                        element.Child = CreateScrollViwer(panel);
                    }

                    #endregion
                }

                // Remembers the last opened tab on the element itself, so reopening this window
                // for the same element returns to that tab.
                DrawData.SetTag("itemPos", pos);
            };

            // Falls back to the base tab when no tab key has been stored yet, or when the stored
            // key is empty.
            string a = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (!itemPos.IsNullOrEmpty()) a = itemPos;

            // Loading the tree with a selected key also opens that tab. The callback must
            // therefore already be set at this point.
            TabTreeItems.Load(Tabitems, a);
        }

        bool BD_DateTime_Check()
        {
            bool result = false;

            return result;
        }

        void BD_DateTime_Preview()
        {
            // The preview uses the element's drawing counterpart. It is given the editor's last
            // draw panel and the same data object the tabs edit, so changes show on the next
            // repaint.
            BD_DateTimeEx DrawDataExPreview = new BD_DateTimeEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_DateTime;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            // The drawing area is inset by half the margin on each side. For example, a 200×100
            // canvas gives Rect(5, 5, 190, 90).
            double PreviewMargin = 10;

            // The handler is invoked whenever the canvas paints, including after the
            // IMGPreview.Refresh calls made by the tab editors. Each time it draws in Preview mode
            // with the canvas's current size.
            IMGPreview.LowPaint += (ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Preview);
            };

            // Attaches IMGPreview to the tab tree in Single preview mode, with null passed as the
            // third argument.
            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null);
        }

        #endregion

        #region 영상 표시

        /// <summary>
        /// The image display element lists only a base tab, and that tab shows only the title
        /// editor for its graphic layer.
        /// </summary>
        void BD_ImageDisplay_Load()
        {
            List<TabTreeItem> Tabitems = new List<TabTreeItem>();
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));

            // As with the other elements, the cast yields null unless Data holds a
            // BD_ImageDisplay, and both branches dereference DrawData.
            BD_ImageDisplay DrawData = Data as BD_ImageDisplay;
            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border element = Menu1;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        #region 데이터종류

                        User_BD_DataType title = new User_BD_DataType();
                        title.Margin = new Thickness(0, 0, 0, 5);
                        title.LoadData_Title(DrawData.GraphicLayer);
                        panel.Children.Add(title);


                        #endregion



                        // Building the Border content inside the null check means the title editor
                        // is created once per window.
                        element.Child = CreateScrollViwer(panel);
                    };
                }
                else if (pos == drawEditor.Tab_COMMOM)
                {
                    #region Script


                    Border element = Menu_SCRIPT;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        var common = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        panel.Children.Add(common);

                        element.Child = CreateScrollViwer(panel);
                    }

                    #endregion
                }

                // The selected tab key is stored on the element, as in the other Load methods, and
                // restored below.
                DrawData.SetTag("itemPos", pos);
            };

            string a = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (!itemPos.IsNullOrEmpty()) a = itemPos;

            TabTreeItems.Load(Tabitems, a);
        }

        bool BD_ImageDisplay_Check()
        {
            bool result = false;

            return result;
        }

        void BD_ImageDisplay_Preview()
        {
            // The drawing adapter and margin inset follow the same pattern as the date/time
            // preview: a 10-unit margin, with 5 on each side.
            BD_ImageDisplayEx DrawDataExPreview = new BD_ImageDisplayEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_ImageDisplay;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 10;

            IMGPreview.LowPaint += (ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Preview);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null);
        }


        #endregion

        #region 수치 표시

        /// <summary>
        /// The number display element has a base tab and a format tab. The format tab's own key is
        /// "format", and that is the string the callback matches.
        /// </summary>
        void BD_NumberDisplay_Load()
        {
            List<TabTreeItem> Tabitems = new List<TabTreeItem>();
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));
            // This overload takes the extra key "format" along with Tab_CHAR and a caption. The
            // selection callback compares against "format" for this tab.
            Tabitems.Add(CreateTabTreeItem("format", drawEditor.Tab_CHAR, iasm.Module.GetAppResource("", "서식"), true));

            BD_NumberDisplay DrawData = Data as BD_NumberDisplay;
            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    #region  Data

                    Border element = Menu1;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        #region Data

                        User_KeySelected user_BD_Data = new User_KeySelected(this, drawEditor, drawEditor.LastProjectData);
                        user_BD_Data.Margin = new Thickness(0, 0, 0, 5);
                        // The key picker here is limited to the DSU_OBJ_BD_TEXT_TRANSFORM
                        // classification and edits DrawData.KeyInfo.
                        user_BD_Data.LoadData(DrawData.KeyInfo, new List<PointDataClassify>() { PointDataClassify.DSU_OBJ_BD_TEXT_TRANSFORM });
                        panel.Children.Add(user_BD_Data);

                        #endregion

                        #region 반복문자

                        panel.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "반복문자"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

                        // The repeat-character editor is bound to DrawData.Iteration, with no
                        // change callback set, so its edits do not trigger a preview refresh from
                        // here.
                        User_BD_Iteration user_BD_Iteration = new User_BD_Iteration();
                        user_BD_Iteration.Margin = new Thickness(0, 0, 0, 5);
                        user_BD_Iteration.LoadData(this, drawEditor, DrawData.Iteration);
                        panel.Children.Add(user_BD_Iteration);


                        #endregion

                        element.Child = CreateScrollViwer(panel);

                    }

                    #endregion

                    #region Script

                    // When the base tab is opened, the script page in Menu_SCRIPT is also built,
                    // right after the data page. IsShowUserControl runs for both Borders in that
                    // order.
                    Border element2 = Menu_SCRIPT;
                    IsShowUserControl(element2, ref ShowUserControl);
                    if (element2.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        var common = new User_BD_Common(drawEditor, DrawData.GraphicLayer.Common, DrawData);
                        panel.Children.Add(common);

                        element2.Child = CreateScrollViwer(panel);
                    }


                    #endregion
                }
                else if (pos == "format")
                {
                    // Format settings go in Menu2, the second Border slot. The same slot serves
                    // the background tab of the date/time element and the outline tab of the panel
                    // element.
                    Border element = Menu2;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        var stPanel = new StackPanel();
                        UserControlSET(stPanel);
                        stPanel.Orientation = Orientation.Vertical;
                        var Info = new User_BD_NumberFormat();
                        // The number format editor edits DrawData.Format in place, and each
                        // reported change redraws the preview.
                        Info.LoadData(DrawData.Format);
                        Info.EventPropertyChanged = (Item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        stPanel.Children.Add(Info);
                        element.Child = CreateScrollViwer(stPanel);
                    }
                }

                DrawData.SetTag("itemPos", pos);
            };

            string a = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (!itemPos.IsNullOrEmpty()) a = itemPos;

            TabTreeItems.Load(Tabitems, a);
        }

        bool BD_NumberDisplay_Check()
        {
            bool result = false;

            return result;
        }

        void BD_NumberDisplay_Preview()
        {
            // The preview wiring is the same as for the date/time element, applied to the number
            // display's drawing counterpart.
            BD_NumberDisplayEx DrawDataExPreview = new BD_NumberDisplayEx();
            DrawDataExPreview.Frmmain = drawEditor.LastDrawPanel;
            DrawDataExPreview.DrawData = Data as BD_NumberDisplay;

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.ClipToBounds = true;

            double PreviewMargin = 10;

            IMGPreview.LowPaint += (ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawing(e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), BDEditorViewTypes.Preview);
            };

            TabTreeItems.PreviewSetting(WindowsTabTreeview.PreviewMode.Single, IMGPreview, null);
        }

        #endregion

        #region 판넬

        /// <summary>
        /// The panel element has a base tab and an outline tab, built in Menu1 and Menu2
        /// respectively.
        /// </summary>
        void BD_Pannel_Load()
        {
            List<TabTreeItem> Tabitems = new List<TabTreeItem>();
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_BASE, iasm.Module.GetAppResource("", "기본"), true));
            Tabitems.Add(CreateTabTreeItem(drawEditor.Tab_OUTLINE, iasm.Module.GetAppResource("", "테두리"), true));

            BD_Pannel DrawData = Data as BD_Pannel;
            TabTreeItems.TabItemSelectEvent = (string pos) =>
            {
                if (pos == drawEditor.Tab_BASE)
                {
                    Border element = Menu1;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        #region 데이터종류

                        User_BD_DataType title = new User_BD_DataType();
                        title.Margin = new Thickness(0, 0, 0, 5);
                        title.LoadData_Title(DrawData.GraphicLayer);
                        panel.Children.Add(title);

                        #endregion

                        User_BD_Pannel user_BD_Pannel = new User_BD_Pannel();
                        user_BD_Pannel.Margin = new Thickness(0, 0, 0, 5);
                        // Unlike the other sub-editors, the panel editor receives the whole
                        // element together with the editor, not a single setting object.
                        user_BD_Pannel.LoadData(DrawData, drawEditor);
                        panel.Children.Add(user_BD_Pannel);

                        element.Child = CreateScrollViwer(panel);
                    };
                }
                else if (pos == drawEditor.Tab_OUTLINE)
                {
                    Border element = Menu2;
                    IsShowUserControl(element, ref ShowUserControl);
                    if (element.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        // The outline editor is set up the same way as on the date/time outline
                        // tab, bound to GraphicLayer.OutLine with a preview redraw on change.
                        var outline = new User_BD_LineSetting(this, drawEditor, DrawData.GraphicLayer.OutLine, iasm.Module.GetAppResource("", "테두리"), true);
                        outline.Margin = new Thickness(0, 0, 0, 5);
                        outline.EventPropertyChanged = (BD_LineSetting item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(outline);

                        element.Child = CreateScrollViwer(panel);
                    }
                }
                // The tab key is stored after either branch runs. A key that matches neither
                // branch is stored as well.
                DrawData.SetTag("itemPos", pos);
            };

            string a = drawEditor.Tab_BASE;
            string itemPos = DrawData.GetTagString("itemPos");
            if (!itemPos.IsNullOrEmpty()) a = itemPos;

            TabTreeItems.Load(Tabitems, a);
        }
        bool BD_Pannel_Check()
        {
            bool result = false;

            return result;
        }
        void BD_Pannel_Preview()
        {
        }

        #endregion
    }
}
