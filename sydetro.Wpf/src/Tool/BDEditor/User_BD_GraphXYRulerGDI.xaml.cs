/*
 * Builds the settings panel for one axis ruler of an XY graph and binds each input to a
 * BD_GraphXYRulerGDI object. The constructor stores the editor context and creates the nested text
 * style editor. Callers then set the public Show flags and call LoadData. LoadData appends the
 * tick, text, number display and grid groups to sp, styles each TextBoxEx and fills it from the
 * data. Each input's change handler writes straight into the shared DrawData object, dims or shows
 * dependent groups where needed, and raises EventPropertyChanged. UIChange fires once at the end
 * of LoadData so a host can adjust the groups just created.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Media;
using sydetro.Type;

using sydetro.Wpf.Tool.UI;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// 그래프 차트 Ruler 설정
    /// </summary>
    public partial class User_BD_GraphXYRulerGDI : UserControl
    {
        /// <summary>
        /// Editor context stored by the constructor; within this class FrmMain, drawEditor and
        /// Pdata are only handed on to the TextStyle editor when it is created.
        /// </summary>
        private FrmSet FrmMain;
        private DrawEditor drawEditor;
        /// <summary>
        /// Ruler settings being edited. LoadData assigns it, and every change handler writes into
        /// it in place, so listeners read the edit from this same object.
        /// </summary>
        private BD_GraphXYRulerGDI DrawData;
        private BD_Project Pdata;

        /// <summary>
        /// 눈금 개수/길이/오프셋 그룹
        /// </summary>
        public Grid rulerlc;
        /// <summary>
        /// 눈금 색상/두께 그룹
        /// </summary>
        public Grid rulercw;
        /// <summary>
        /// 눈금 대시/정렬 그룹
        /// </summary>
        public Grid rulerwd;
        /// <summary>
        /// 격자 색상/두께 그룹
        /// </summary>
        public Grid Snapstyle;
        /// <summary>
        /// 격자 대시 그룹
        /// </summary>
        public Grid Snapdash;
        /// <summary>
        /// 데이터 종류 그룹
        /// </summary>
        public Grid grDisplay;
        /// <summary>
        /// 0으로 채우기/천단위 표시 그룹
        /// </summary>
        public Grid grZeroComa;
        /// <summary>
        /// 정수/소수점 개수 그룹
        /// </summary>
        public Grid grNormal;
        /// <summary>
        /// 앞자리/뒷자리 개수 그룹
        /// </summary>
        public Grid grExp;

        /// <summary>
        /// 이벤트 변경시 발생하는 이벤트 
        /// </summary>
        public Action<BD_GraphXYRulerGDI> EventPropertyChanged = null;
        /// <summary>
        /// 속성 변경 이벤트 호출
        /// </summary>
        private void FireEventPropertyChanged()
        {
            // Raised only when a listener is attached. The argument is DrawData as it stands right
            // after the calling handler has written its field.
            if (EventPropertyChanged != null)
                EventPropertyChanged(DrawData);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public User_BD_GraphXYRulerGDI(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_Project m_Pdata)
        {
            InitializeComponent();

            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            Pdata = m_Pdata;

            // The text style editor is created here so it already exists when LoadData runs. It is
            // added to sp and loaded only when ShowText is true.
            TextStyle = new User_BD_CharSetting(FrmMain, drawEditor, m_Pdata);
        }

        /// <summary>
        /// UI 변경 시 이벤트 
        /// </summary>
        public Action<User_BD_GraphXYRulerGDI> UIChange = null;

        /// <summary>
        /// Text Style
        /// </summary>
        public User_BD_CharSetting TextStyle;

        /// <summary>
        /// isRulerShow
        /// </summary>
        public TextBoxEx isRulerShow = new TextBoxEx();
        /// <summary>
        /// Ruler Count
        /// </summary>
        public TextBoxEx RulerCount = new TextBoxEx();
        /// <summary>
        /// Ruler Length
        /// </summary>
        public TextBoxEx RulerLength = new TextBoxEx();
        /// <summary>
        /// Ruler Color
        /// </summary>
        public TextBoxEx RulerColor = new TextBoxEx();
        /// <summary>
        /// Ruler Width
        /// </summary>
        public TextBoxEx RulerWidth = new TextBoxEx();
        /// <summary>
        /// Ruler DashStyle
        /// </summary>
        public TextBoxEx RulerDashStyle = new TextBoxEx();
        /// <summary>
        /// Ruler Offset
        /// </summary>
        public TextBoxEx RulerOffset = new TextBoxEx();
        /// <summary>
        /// Ruler Align
        /// </summary>
        public TextBoxEx RulerXAlign = new TextBoxEx();
        /// <summary>
        /// Ruler Align
        /// </summary>
        public TextBoxEx RulerYAlign = new TextBoxEx();

        /// <summary>
        /// 글자
        /// </summary>
        public TextBoxEx isText = new TextBoxEx();
        /// <summary>
        /// 격자
        /// </summary>
        public TextBoxEx isRulerSnapGrid = new TextBoxEx();
        /// <summary>
        /// RulerSnap Color
        /// </summary>
        public TextBoxEx RulerSnapGridColor = new TextBoxEx();
        /// <summary>
        /// RulerSnap Width
        /// </summary>
        public TextBoxEx RulerSnapGridWidth = new TextBoxEx();
        /// <summary>
        /// Snapbox DashStyle
        /// </summary>
        public TextBoxEx RulerSnapDashStyle = new TextBoxEx();

        /// <summary>
        /// 표시
        /// </summary>
        public TextBoxEx DisplayType = new TextBoxEx();
        /// <summary>
        /// Number Up Count
        /// </summary>
        public TextBoxEx UpCount = new TextBoxEx();
        /// <summary>
        /// Number Down Count
        /// </summary>
        public TextBoxEx DownCount = new TextBoxEx();
        /// <summary>
        /// 0으로 채우기
        /// </summary>
        public TextBoxEx UsedFillZero = new TextBoxEx();
        /// <summary>
        /// 천단위 표시
        /// </summary>
        public TextBoxEx UsedComma = new TextBoxEx();
        /// <summary>
        /// Up Count
        /// </summary>
        public TextBoxEx Exp_UpCount = new TextBoxEx();
        /// <summary>
        /// Down Count
        /// </summary>
        public TextBoxEx Exp_DownCount = new TextBoxEx();

        /// <summary>
        /// Ruler 격자(SnapGrid) Show
        /// </summary>
        public bool ShowRulerSnap = true;
        /// <summary>
        /// 단위표시 Show
        /// </summary>
        public bool ShowDisplayType = true;
        /// <summary>
        /// Align Show
        /// </summary>
        public bool ShowAlign = true;
        /// <summary>
        /// DashAlign Show
        /// </summary>
        public bool ShowDashAlign = true;
        /// <summary>
        /// Text Show
        /// </summary>
        public bool ShowText = true;

        /// <summary>
        /// 눈금 Show
        /// </summary>
        public bool ShowisRulerShow = true;


        /// <summary>
        /// Builds the whole panel for one axis and binds it to m_DrawData. isX picks the X align
        /// box, which uses BD_VAlign, over the Y align box, which uses BD_HAlign. The Show flags
        /// are read here, so they must be set before the call. Children are appended to sp without
        /// clearing it, so each call adds another full set of groups and rebinds every handler.
        /// </summary>
        public void LoadData(BD_GraphXYRulerGDI m_DrawData, bool isX)
        {
            // Must be assigned before any box's Text is set below, because every handler writes
            // into DrawData.
            DrawData = m_DrawData;

            //1. 눈금 카테고리
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "눈금"), DrawEditorStyle.Style_SettingTitleSize + 1,
                           ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleColor), ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, new Thickness(0, 0, 0, 5)));

            // When ShowisRulerShow is false the visibility row is not placed. isRulerShow is still
            // styled and filled further down.
            if (ShowisRulerShow)
            {
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                    1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), isRulerShow));
            }
            // Count, length and offset share one row group kept in rulerlc, so the tick visibility
            // handler can dim all three at once.
            rulerlc = DrawEditorStyle.GroupitemCreate(true, false, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, 25, new Thickness(5, 0, 0, 0), RulerCount, RulerLength, RulerOffset);

            sp.Children.Add(rulerlc);

            // The second flag is the inverse of ShowDashAlign, so it is true only when no
            // dash/align row follows this colour/width row.
            rulercw = DrawEditorStyle.GroupitemCreate(true, !ShowDashAlign, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), RulerColor, RulerWidth);
            sp.Children.Add(rulercw);

            // Only one of the two align boxes is placed in the panel. The other one is never
            // styled and is never added to sp.
            TextBoxEx align = isX ? RulerXAlign : RulerYAlign;

            // When ShowDashAlign is false, rulerwd is not created here, and the dash and align
            // boxes are not configured further down either.
            if (ShowDashAlign)
            {
                rulerwd = DrawEditorStyle.GroupitemCreate(true, true, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), RulerDashStyle, align);
                sp.Children.Add(rulerwd);
            }

            if (ShowText)
            {
                //2. 문자 카테고리
                sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "문자"), DrawEditorStyle.Style_SettingTitleSize + 1,
                    ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleColor), ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, new Thickness(0, 10, 0, 5)));

                //문자 보이기
                sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "보이기"), DrawEditorStyle.Style_SettingTitleSize,
                               ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleColor), ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, new Thickness(10, 0, 0, 5)));

                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                    1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(15, 0, 0, 0), isText));


                ///Text Style
                TextStyle.Margin = new Thickness(10, 0, 0, 0);
                // TextStyle is placed directly in sp as its own element, so the isText handler can
                // dim it together with the number display groups.
                sp.Children.Add(TextStyle);

                // ShowAlign is set on TextStyle here, before TextStyle.LoadData is called further
                // down.
                TextStyle.ShowAlign = ShowAlign; //정렬 Show
            }

            if (ShowDisplayType)
            {
                sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "표시"), DrawEditorStyle.Style_SettingTitleSize + 1,
                    ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleColor), ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, new Thickness(10, 10, 0, 5)));

                // grDisplay, grNormal, grExp and grZeroComa are kept in fields because the isText
                // handler dims them and the DisplayType handler switches their visibility.
                grDisplay = DrawEditorStyle.GroupitemCreate(true, false, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                    1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(15, 0, 0, 0), DisplayType);
                sp.Children.Add(grDisplay);

                grNormal = DrawEditorStyle.GroupitemCreate(true, false, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                    1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(15, 0, 0, 0), UpCount, DownCount);
                sp.Children.Add(grNormal);

                // grExp is created before grZeroComa but added after it. The panel order is
                // therefore: data type, integer/decimal counts, fill-zero/comma, then exponent
                // counts.
                grExp = DrawEditorStyle.GroupitemCreate(true, true, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                    1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(15, 0, 0, 0), Exp_UpCount, Exp_DownCount);

                grZeroComa = DrawEditorStyle.GroupitemCreate(true, true, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                    1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(15, 0, 0, 0), UsedFillZero, UsedComma);
                sp.Children.Add(grZeroComa);

                sp.Children.Add(grExp);
            }



            // The grid section, with its switch row, colour/width row and dash row, is built only
            // when ShowRulerSnap is true.
            if (ShowRulerSnap)
            {
                //3. 격자 카테고리
                sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "격자"), DrawEditorStyle.Style_SettingTitleSize + 1,
                               ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleColor), ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor), 1, new Thickness(0, 10, 0, 5)));


                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                    1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), isRulerSnapGrid));


                // The first flag is false for both grid style rows. Every other row in this method
                // passes true there.
                Snapstyle = DrawEditorStyle.GroupitemCreate(false, true, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                       1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), RulerSnapGridColor, RulerSnapGridWidth);
                sp.Children.Add(Snapstyle);

                Snapdash = DrawEditorStyle.GroupitemCreate(false, true, ExtensionColor.ToSolidColorBrush(DrawEditorStyle.Style_SettingTitleOutLineColor),
                       1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), RulerSnapDashStyle);
                sp.Children.Add(Snapdash);
            }

            // Boxes are styled only after all groups are in place. The handlers below refer to
            // rulerlc, rulercw and rulerwd, which must already be assigned.
            DrawEditorStyle.TextBoxExStyle(isRulerShow, iasm.Module.GetAppResource("", "표시여부"),
                       DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Char_CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
            isRulerShow.CheckBoxTitle = "";
            // Parses the checkbox text with ToBool and stores it. True restores the three tick
            // groups through OpacityEnable, false dims them, and then listeners are notified.
            isRulerShow.EventTextChanged = (TextBoxEx e) =>
            {
                DrawData.isRulerShow = e.Text.ToBool();

                if (DrawData.isRulerShow)
                    ixsaFen.Visual.OpacityEnable(rulerlc, rulercw, rulerwd);
                else
                    ixsaFen.Visual.OpacityDisable(rulerlc, rulercw, rulerwd);
                FireEventPropertyChanged();
            };
            // The handler is attached before the stored value is written into Text. If this
            // assignment raises EventTextChanged, the tick groups are dimmed or shown to match the
            // loaded value.
            isRulerShow.Text = DrawData.isRulerShow.ToString();
            

            DrawEditorStyle.TextBoxExStyle(RulerCount, iasm.Module.GetAppResource("", "개수"),
                      DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Int, 150);
            // Accepts 1 to 100 ticks. ToInteger reads the text back into RulerCount.
            RulerCount.NumberArea = new double[] { 1, 100 };
            RulerCount.EventTextChanged = (e) =>
            {
                DrawData.RulerCount = RulerCount.Text.ToInteger();
                FireEventPropertyChanged();
            };
            RulerCount.Text = DrawData.RulerCount.ToString();


            DrawEditorStyle.TextBoxExStyle(RulerLength, iasm.Module.GetAppResource("", "길이"),
                      DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Int, 150);
            RulerLength.NumberArea = new double[] { 0, 1000 };
            RulerLength.EventTextChanged = (e) =>
            {
                DrawData.RulerLength = RulerLength.Text.ToDouble();
                FireEventPropertyChanged();
            };
            RulerLength.Text = DrawData.RulerLength.ToString();
            

            DrawEditorStyle.TextBoxExStyle(RulerOffset, iasm.Module.GetAppResource("", "오프셋"),
                DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Int, 150);
            // The offset is bounded only by the float range and uses the Float number type.
            // Negative or fractional offsets such as -2.5 are therefore accepted, even though the
            // box was styled in Int mode.
            RulerOffset.NumberArea = new double[] { float.MinValue, float.MaxValue };
            RulerOffset.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Float;
            RulerOffset.EventTextChanged = (e) =>
            {
                DrawData.RulerOffset = RulerOffset.Text.ToDouble();
                FireEventPropertyChanged();
            };
            RulerOffset.Text = DrawData.RulerOffset.ToString();
            

            DrawEditorStyle.TextBoxExStyle(RulerColor, iasm.Module.GetAppResource("", "색상"),
                DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo_CommonCode, DrawEditorStyle.Style_SettingTextboxWidth);
            // The combo text is parsed as an ARGB string into RulerColor. Loading goes the other
            // way through ToSystemColorTransMediaColor.
            RulerColor.EventTextChanged = (e) =>
            {
                DrawData.RulerColor = RulerColor.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            RulerColor.Text = DrawData.RulerColor.ToSystemColorTransMediaColor();
            

            DrawEditorStyle.TextBoxExStyle(RulerWidth, iasm.Module.GetAppResource("", "두께"),
                DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Int, DrawEditorStyle.Style_SettingTextboxWidth);
            // Line thickness is limited to 1 through 20 and stored as a double.
            RulerWidth.NumberArea = new double[] { 1, 20 };
            RulerWidth.EventTextChanged = (e) =>
            {
                DrawData.RulerWidth = RulerWidth.Text.ToDouble();
                FireEventPropertyChanged();
            };
            RulerWidth.Text = DrawData.RulerWidth.ToString();
            

            // This one list of dash types feeds both the tick dash combo and the grid dash combo,
            // so both offer the same choices in the same order.
            List<NameValue> source = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_LineDashTypes));

            if (ShowDashAlign)
            {
                /// DashStyle
                DrawEditorStyle.TextBoxExStyle(RulerDashStyle, iasm.Module.GetAppResource("", "대시"),
                    DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo_Select, DrawEditorStyle.Style_SettingTextboxWidth);
                // Custom mode lets the combo hold Image items, so each dash type is shown as a
                // drawn preview rather than as text.
                RulerDashStyle.IsComboxCustomMode = true;
                RulerDashStyle.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;

                // Used only as a factory for WPF pens with a dash pattern.
                ItemPaintArgs item = new ItemPaintArgs();

                for (int i = 0; i < source.Count; i++)
                {
                    // Each entry's Value is parsed to an int and cast to the dash enum. That enum
                    // value later becomes the item's Tag.
                    BD_LineDashTypes bit = (BD_LineDashTypes)source[i].Value.ToInteger();

                    DrawingVisual visual = new DrawingVisual();

                    using (DrawingContext dc = visual.RenderOpen())
                    {
                        // Draws a black line, 1 wide and 30 long, with this type's dash pattern.
                        // The recorded drawing becomes the preview.
                        System.Windows.Media.Pen pen = item.GetWPFLineDashStyle(
                            System.Drawing.Color.Black, 1, bit);

                        dc.DrawLine(pen, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                    }

                    DrawingImage drawingImage = new DrawingImage(visual.Drawing);

                    Image img = new Image();
                    img.Stretch = System.Windows.Media.Stretch.Uniform;
                    img.Source = drawingImage;
                    // The item is the drawing's own height plus 5. With a 1-wide horizontal line
                    // the drawing is about 1 high, so each item is about 6 high.
                    img.Height = drawingImage.Height + 5;
                    // Tag keeps the enum value, so both the selection handler and the initial
                    // lookup read the dash type without depending on item position.
                    img.Tag = bit;

                    RulerDashStyle.Control_ComboBox.Items.Add(img);
                }

                // A change with nothing selected is ignored. Otherwise the selected Image's Tag
                // becomes the ruler dash style.
                RulerDashStyle.EventTextChanged = (TextBoxEx e) =>
                {
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        DrawData.RulerDashStyle = (BD_LineDashTypes)((e.Control_ComboBox.SelectedItem as Image).Tag);
                        FireEventPropertyChanged();
                    }
                };

                // Selects the first item whose Tag equals the stored dash style and stops there.
                for (int i = 0; i < RulerDashStyle.Control_ComboBox.Items.Count; i++)
                {
                    BD_LineDashTypes val = (BD_LineDashTypes)((RulerDashStyle.Control_ComboBox.Items[i] as Image).Tag);
                    if (val == DrawData.RulerDashStyle)
                    {
                        RulerDashStyle.Control_ComboBox.SelectedIndex = i;
                        break;
                    }
                }

                // When the stored value matches no item, the index stays -1 and the first item is
                // chosen instead. An empty list leaves nothing selected.
                if (RulerDashStyle.Control_ComboBox.SelectedIndex == -1)
                {
                    if (RulerDashStyle.Control_ComboBox.Items.Count > 0)
                        RulerDashStyle.Control_ComboBox.SelectedIndex = 0;
                }

                // The combo text holds the enum's int value. For example, a stored value of 2 is
                // written as "2" and read back with ToInteger.
                if (isX)
                {
                    //X
                    /// Align
                    DrawEditorStyle.TextBoxExStyle(RulerXAlign, iasm.Module.GetAppResource("", "정렬"),
                        DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo_Select, DrawEditorStyle.Style_SettingTextboxWidth);
                    // The X ruler's align choices come from the BD_VAlign code list.
                    RulerXAlign.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_VAlign));
                    RulerXAlign.EventTextChanged = (TextBoxEx e) =>
                    {
                        DrawData.RulerXAlign = (BD_VAlign)(e.Text.ToInteger());
                        FireEventPropertyChanged();
                    };

                    RulerXAlign.Text = ((int)DrawData.RulerXAlign).ToString();
                }
                else
                {
                    //Y
                    DrawEditorStyle.TextBoxExStyle(RulerYAlign, iasm.Module.GetAppResource("", "정렬"),
                        DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo_Select, DrawEditorStyle.Style_SettingTextboxWidth);
                    // The Y ruler uses the BD_HAlign code list and stores the result in
                    // RulerYAlign instead.
                    RulerYAlign.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_HAlign));
                    RulerYAlign.EventTextChanged = (TextBoxEx e) =>
                    {
                        DrawData.RulerYAlign = (BD_HAlign)(e.Text.ToInteger());
                        FireEventPropertyChanged();
                    };

                    RulerYAlign.Text = ((int)DrawData.RulerYAlign).ToString();
                }
            }

            if (ShowText)
            {
                //Text
                DrawEditorStyle.TextBoxExStyle(isText, iasm.Module.GetAppResource("", "표시 여부"),
                          DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Char_CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
                isText.CheckBoxTitle = "";
                // The text switch dims or restores the text style editor and all four number
                // display groups together. Turning text off greys out the number format settings
                // as well.
                isText.EventTextChanged = (TextBoxEx e) =>
                {
                    DrawData.isText = e.Text.ToBool();

                    if (DrawData.isText)
                        ixsaFen.Visual.OpacityEnable(TextStyle, grDisplay, grZeroComa, grNormal, grExp);
                    else
                        ixsaFen.Visual.OpacityDisable(TextStyle, grDisplay, grZeroComa, grNormal, grExp);


                    FireEventPropertyChanged();
                };
                isText.Text = DrawData.isText.ToString();
                

                ///Text Style
                TextStyle.ShowMarginGroup = false;
                // The margin group, other options and back colour box of TextStyle are turned off
                // before its data is loaded.
                TextStyle.ShowOthers = false;
                TextStyle.BackColor.Visibility = Visibility.Collapsed;
                // Binds the nested editor to the text style held inside DrawData, so its edits
                // land in the same object this panel edits.
                TextStyle.LoadData(DrawData.TextStyle);
                // Forwards the nested editor's change as this control's event. The argument is
                // DrawData, not the text style object that changed.
                TextStyle.EventPropertyChanged = (ee) => FireEventPropertyChanged();
            }

            if (ShowDisplayType)
            {
                //Number Format
                DrawEditorStyle.TextBoxExStyle(DisplayType, iasm.Module.GetAppResource("", "데이터 종류"),
                           120, InputMode.Combo_Select, DrawEditorStyle.Style_SettingTextboxWidth);
                // The data type list comes from BD_NumberFormatTypes. The box holds the enum's int
                // value as text.
                DisplayType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_NumberFormatTypes));
                DisplayType.EventTextChanged = (TextBoxEx e) =>
                {
                    DrawData.NumberFormat.DisplayType = (BD_NumberFormatTypes)(e.Text.ToInteger());

                    // Normal shows the integer/decimal counts and the fill-zero/comma options and
                    // hides the exponent counts. ExpType does the reverse. Any other type leaves
                    // the visibility unchanged.
                    switch (DrawData.NumberFormat.DisplayType)
                    {
                        case BD_NumberFormatTypes.Normal:
                            grNormal.Visibility = Visibility.Visible;
                            grZeroComa.Visibility = Visibility.Visible;
                            grExp.Visibility = Visibility.Collapsed;
                            break;
                        case BD_NumberFormatTypes.ExpType:
                            grNormal.Visibility = Visibility.Collapsed;
                            grZeroComa.Visibility = Visibility.Collapsed;
                            grExp.Visibility = Visibility.Visible;
                            break;
                    }

                    FireEventPropertyChanged();
                };
                DisplayType.Text = ((int)DrawData.NumberFormat.DisplayType).ToString();
                

                DrawEditorStyle.TextBoxExStyle(UpCount, iasm.Module.GetAppResource("", "정수 개수"),
                    120, InputMode.Int, DrawEditorStyle.Style_SettingTextboxWidth);
                // At least one integer digit, at most 100.
                UpCount.NumberArea = new double[] { 1, 100 };
                UpCount.EventTextChanged = (e) =>
                {
                    DrawData.NumberFormat.UpCount = UpCount.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                UpCount.Text = DrawData.NumberFormat.UpCount.ToString();
                

                DrawEditorStyle.TextBoxExStyle(DownCount, iasm.Module.GetAppResource("", "소수점 개수"),
                       120, InputMode.Int, DrawEditorStyle.Style_SettingTextboxWidth);
                // Zero decimals is allowed here, unlike the exponent digit counts below, which
                // start at 1.
                DownCount.NumberArea = new double[] { 0, 100 };
                DownCount.EventTextChanged = (e) =>
                {
                    DrawData.NumberFormat.DownCount = DownCount.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                DownCount.Text = DrawData.NumberFormat.DownCount.ToString();
                

                DrawEditorStyle.TextBoxExStyle(UsedFillZero, iasm.Module.GetAppResource("", "0으로 채우기"),
                      120, InputMode.Char_CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
                // Fill-zero turns the integer-count box on or off. When fill-zero is cleared, the
                // UpCount box is disabled, but NumberFormat.UpCount keeps its last value.
                UsedFillZero.EventTextChanged = (e) =>
                {
                    DrawData.NumberFormat.UsedFillZero = UsedFillZero.Text.ToBool();

                    if (DrawData.NumberFormat.UsedFillZero)
                    {
                        UpCount.IsEnabled = true;
                    }
                    else
                    {
                        UpCount.IsEnabled = false;
                    }
                    FireEventPropertyChanged();
                };
                UsedFillZero.Text = DrawData.NumberFormat.UsedFillZero.ToString();
                

                DrawEditorStyle.TextBoxExStyle(UsedComma, iasm.Module.GetAppResource("", "천단위 표시"),
                      120, InputMode.Char_CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
                UsedComma.EventTextChanged = (e) =>
                {
                    // Thousands separator flag, stored as parsed by ToBool.
                    DrawData.NumberFormat.UsedComma = UsedComma.Text.ToBool();
                    FireEventPropertyChanged();
                };
                UsedComma.Text = DrawData.NumberFormat.UsedComma.ToString();
                

                DrawEditorStyle.TextBoxExStyle(Exp_UpCount, iasm.Module.GetAppResource("", "앞자리 개수"),
                      120, InputMode.Int, DrawEditorStyle.Style_SettingTextboxWidth);
                // Digits before the exponent, limited to 1 through 100.
                Exp_UpCount.NumberArea = new double[] { 1, 100 };
                Exp_UpCount.EventTextChanged = (e) =>
                {
                    DrawData.NumberFormat.Exp_UpCount = Exp_UpCount.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                Exp_UpCount.Text = DrawData.NumberFormat.Exp_UpCount.ToString();
                

                DrawEditorStyle.TextBoxExStyle(Exp_DownCount, iasm.Module.GetAppResource("", "뒷자리 개수"),
                          120, InputMode.Int, DrawEditorStyle.Style_SettingTextboxWidth);
                // Digits after the point in exponent form, also limited to 1 through 100.
                Exp_DownCount.NumberArea = new double[] { 1, 100 };
                Exp_DownCount.EventTextChanged = (e) =>
                {
                    DrawData.NumberFormat.Exp_DownCount = Exp_DownCount.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                Exp_DownCount.Text = DrawData.NumberFormat.Exp_DownCount.ToString();
                
            }



            if (ShowRulerSnap)
            {
                DrawEditorStyle.TextBoxExStyle(isRulerSnapGrid, iasm.Module.GetAppResource("", "표시 여부"),
                      DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Char_CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
                isRulerSnapGrid.CheckBoxTitle = "";
                // The grid switch dims or restores the grid colour/width row and the grid dash
                // row, then notifies listeners.
                isRulerSnapGrid.EventTextChanged = (TextBoxEx e) =>
                {
                    DrawData.isRulerSnapGrid = e.Text.ToBool();

                    if (DrawData.isRulerSnapGrid)
                        ixsaFen.Visual.OpacityEnable(Snapstyle, Snapdash);
                    else
                        ixsaFen.Visual.OpacityDisable(Snapstyle, Snapdash);
                    FireEventPropertyChanged();
                };
                // Written after the handler is attached, like the tick switch, so Snapstyle and
                // Snapdash can reflect the loaded value.
                isRulerSnapGrid.Text = DrawData.isRulerSnapGrid.ToString();
                

                DrawEditorStyle.TextBoxExStyle(RulerSnapGridColor, iasm.Module.GetAppResource("", "색상"),
                    DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo_CommonCode, DrawEditorStyle.Style_SettingTextboxWidth);
                RulerSnapGridColor.EventTextChanged = (e) =>
                {
                    // Grid colour uses the same ARGB text conversion as the tick colour, in both
                    // directions.
                    DrawData.RulerSnapGridColor = RulerSnapGridColor.Text.ToStringARGBToColor();
                    FireEventPropertyChanged();
                };
                RulerSnapGridColor.Text = DrawData.RulerSnapGridColor.ToSystemColorTransMediaColor();
                

                DrawEditorStyle.TextBoxExStyle(RulerSnapGridWidth, iasm.Module.GetAppResource("", "두께"),
                    DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Int, DrawEditorStyle.Style_SettingTextboxWidth);
                // Grid line thickness is limited to 1 through 20, the same as the tick width.
                RulerSnapGridWidth.NumberArea = new double[] { 1, 20 };
                RulerSnapGridWidth.EventTextChanged = (e) =>
                {
                    DrawData.RulerSnapGridWidth = RulerSnapGridWidth.Text.ToDouble();
                    FireEventPropertyChanged();
                };
                RulerSnapGridWidth.Text = DrawData.RulerSnapGridWidth.ToString();
                

                // Built the same way as the tick dash combo, from the same source list, but bound
                // to RulerSnapDashStyle.
                DrawEditorStyle.TextBoxExStyle(RulerSnapDashStyle, iasm.Module.GetAppResource("", "대시"),
                    DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo_Select, DrawEditorStyle.Style_SettingTextboxWidth);
                RulerSnapDashStyle.IsComboxCustomMode = true;
                RulerSnapDashStyle.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;

                ItemPaintArgs item = new ItemPaintArgs();

                for (int i = 0; i < source.Count; i++)
                {
                    BD_LineDashTypes bit = (BD_LineDashTypes)source[i].Value.ToInteger();

                    DrawingVisual visual = new DrawingVisual();

                    using (DrawingContext dc = visual.RenderOpen())
                    {
                        System.Windows.Media.Pen pen = item.GetWPFLineDashStyle(
                            System.Drawing.Color.Black, 1, bit);

                        dc.DrawLine(pen, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                    }

                    DrawingImage drawingImage = new DrawingImage(visual.Drawing);

                    Image img = new Image();
                    img.Stretch = System.Windows.Media.Stretch.Uniform;
                    img.Source = drawingImage;
                    img.Height = drawingImage.Height + 5;
                    // The Tag again holds the dash enum value, used by the handler and by the
                    // lookup below.
                    img.Tag = bit;

                    RulerSnapDashStyle.Control_ComboBox.Items.Add(img);
                }

                RulerSnapDashStyle.EventTextChanged = (TextBoxEx e) =>
                {
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        // Only a non-null selection updates the grid dash style.
                        DrawData.RulerSnapDashStyle = (BD_LineDashTypes)((e.Control_ComboBox.SelectedItem as Image).Tag);
                        FireEventPropertyChanged();
                    }
                };

                for (int i = 0; i < RulerSnapDashStyle.Control_ComboBox.Items.Count; i++)
                {
                    BD_LineDashTypes val = (BD_LineDashTypes)((RulerSnapDashStyle.Control_ComboBox.Items[i] as Image).Tag);
                    if (val == DrawData.RulerSnapDashStyle)
                    {
                        RulerSnapDashStyle.Control_ComboBox.SelectedIndex = i;
                        break;
                    }
                }

                // Falls back to the first item when the stored grid dash style matches no item. An
                // empty list leaves nothing selected.
                if (RulerSnapDashStyle.Control_ComboBox.SelectedIndex == -1)
                {
                    if (RulerSnapDashStyle.Control_ComboBox.Items.Count > 0)
                        RulerSnapDashStyle.Control_ComboBox.SelectedIndex = 0;
                }
            }

            // Raised once, after every group exists and every box is filled, so a host can reach
            // rulerlc, grExp and the other group fields. On a first call, the groups of sections
            // that were turned off are still null here.
            if (UIChange != null)
                UIChange(this);
        }
    }
}
