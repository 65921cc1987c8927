/*
 * Builds a WPF settings panel that edits a text element's content (BD_CharData) and its formatting
 * (BD_CharDisplay) by writing straight into the model objects it is given. Each LoadData overload
 * first runs an Init method, then the matching LayoutCreate method. The Init method styles the
 * shared TextBoxEx fields, attaches change handlers that update the model, and loads the current
 * values. The LayoutCreate method then appends group headers and rows of those same controls to
 * the panel sp. Most handlers end by raising EventPropertyChanged so the owner can react. The
 * public Show flags are read by both steps, so they must be set before LoadData.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_CharSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_CharSetting : UserControl
    {
        /// <summary>
        /// Becomes the owner of the language-table dialog opened from btnVectorTable.
        /// </summary>
        private FrmSet FrmMain = null;
        /// <summary>
        /// Only forwarded to the language-table dialog's Load call.
        /// </summary>
        private DrawEditor drawEditor = null;
        /// <summary>
        /// Kept so the table button's click handler can read and update the table keys of the
        /// loaded content model after Init has returned.
        /// </summary>
        private BD_CharData DrawDataCharData;
        private BD_CharDisplay DrawDataCharDisplay;
        /// <summary>
        /// Lets FindResourceData resolve table keys to display text, and supplies AllResource,
        /// whose table list decides whether the dialog opens at all.
        /// </summary>
        private BD_Project Project;

        /// <summary>
        /// Called at the end of almost every change handler, always with the argument 0; nothing is
        /// raised when no listener is attached.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(0);
        }

        /// <summary>
        /// The owner assigns this to learn that the model changed; it replaces any earlier listener
        /// rather than adding to it.
        /// </summary>
        public Action<int> EventPropertyChanged = null;

        /// <summary>
        /// These editors are created with the control but stay unstyled and empty until the
        /// matching Init method runs.
        /// </summary>
        public TextBoxEx CharType = new TextBoxEx();
        public TextBoxEx StaticText = new TextBoxEx();
        public TextBoxEx FontName = new TextBoxEx();
        public TextBoxEx FontSizes = new TextBoxEx();

        public TextBoxEx ForeColor = new TextBoxEx();
        public TextBoxEx BackColor = new TextBoxEx();

        public TextBoxEx Vertical = new TextBoxEx();
        public TextBoxEx Horizontal = new TextBoxEx();

        public TextBoxEx Bold = new TextBoxEx();
        public TextBoxEx Italic = new TextBoxEx();
        public TextBoxEx Strike = new TextBoxEx();
        public TextBoxEx Underline = new TextBoxEx();

        /// <summary>
        /// Built into the panel only when isisFullNotView and ShowOthers are both true; otherwise
        /// it is never styled or shown.
        /// </summary>
        public TextBoxEx isFull = new TextBoxEx();
        /// <summary>
        /// Guards the "기타" section in both Init_BD_CharDisplay and LayoutCreate_BD_CharDisplay, so
        /// the two checks must stay in step.
        /// </summary>
        private bool isisFullNotView = false;

        public TextBoxEx MarginTop = new TextBoxEx();
        public TextBoxEx MarginLeft = new TextBoxEx();
        public TextBoxEx MarginRight = new TextBoxEx();
        public TextBoxEx MarginBottom = new TextBoxEx();

        /// <summary>
        /// Opens the language-table picker; Init_BD_CharData turns it on or off as the content type
        /// changes and sets its size.
        /// </summary>
        private WindowButton btnVectorTable = new WindowButton
        {
            FontSize = 13,
            Text = Module.GetAppResource("","테이블","","","")
        };


        /// <summary>
        /// When false, the margin editors are neither wired nor laid out, and an empty Margin list
        /// is left unfilled.
        /// </summary>
        public Boolean ShowMarginGroup = true;

        /// <summary>
        /// When false, the alignment editors are skipped in both Init and layout, and the colour
        /// row takes over the second flag that the alignment row would have passed.
        /// </summary>
        public Boolean ShowAlign = true;

        public Boolean ShowOthers = true;

        /// <summary>
        /// InitializeComponent must run first so that the panel sp exists before any LoadData call
        /// appends to it.
        /// </summary>
        public User_BD_CharSetting(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_Project m_Project)
        {
            InitializeComponent();
            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            Project = m_Project;
        }

        /// <summary>
        /// Init runs before layout so each control is already styled and filled when it is placed
        /// in the panel.
        /// </summary>
        public void LoadData(BD_CharData m_DrawData)
        {
            Init_BD_CharData(m_DrawData);
            LayoutCreate_BD_CharData();
        }

        public void LoadData(BD_CharDisplay m_DrawData)
        {
            Init_BD_CharDisplay(m_DrawData);
            LayoutCreate_BD_CharDisplay();
        }

        /// <summary>
        /// Both Init calls run before both layout calls, so the content section appears above the
        /// formatting section in sp.
        /// </summary>
        public void LoadData(BD_CharSetting m_DrawData)
        {
            Init_BD_CharData(m_DrawData.Data);
            Init_BD_CharDisplay(m_DrawData.Display);
            LayoutCreate_BD_CharData();
            LayoutCreate_BD_CharDisplay();
        }


        /// <summary>
        /// Appends the "문자열" header, then a row for the type selector, then a row holding the text
        /// box beside the table button.
        /// </summary>
        private void LayoutCreate_BD_CharData()
        {
            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("","문자열","","",""),
                                               DrawEditorStyle.Style_SettingTitleSize,
                                               DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                               DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                               ));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                {
                    CharType
                }));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(false, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, 2, new Thickness(5, 5, 0, 5), new FrameworkElement[]
                {
                    StaticText,btnVectorTable
                }));
        }

        /// <summary>
        /// Appends the "서식" section (font, size, colours, optional alignment), then "스타일" with the
        /// four check boxes, then the optional "여백" and "기타" sections. Each optional section is
        /// controlled by the same flag that Init_BD_CharDisplay checked.
        /// </summary>
        private void LayoutCreate_BD_CharDisplay()
        {
            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("","서식","","",""),
                                               DrawEditorStyle.Style_SettingTitleSize,
                                               DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                               DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                               ));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                {
                    FontName
                }));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                {
                    FontSizes
                }));

            // mm is true only when the alignment row is left out. For example, with ShowAlign
            // false the colour row is created with (true, true), as the alignment row would have
            // been.
            var mm = false;
            if (!ShowAlign) mm = true;


            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, mm, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                 {
                    ForeColor,
                    BackColor
                 }));

            if (ShowAlign)
            {
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                {
                    Vertical,
                    Horizontal
                }));
            }

            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "스타일", "", "", ""),
                                               DrawEditorStyle.Style_SettingTitleSize,
                                               DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                               DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                               ));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                {
                    Bold,Italic,Strike,Underline
                }));

            if (ShowMarginGroup)
            {
                sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("","여백","","",""),
                                               DrawEditorStyle.Style_SettingTitleSize,
                                               DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                               DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                               ));

                // Unlike the other rows, this one passes the literal 10 where the others pass
                // Style_SettingTextboxLeftMargin.
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, 10, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                {
                    MarginTop,MarginLeft,MarginRight,MarginBottom
                }));
            }

            if (isisFullNotView)
            {
                if (ShowOthers)
                {
                    sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("","기타","","","")
                        ,
                                               DrawEditorStyle.Style_SettingTitleSize,
                                               DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                               DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                               ));

                    sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
                    {
                        isFull
                    }));
                }
            }
        }

        /// <summary>
        /// Wires the type selector, the text box and the table button to the given model. The text
        /// box shows either the fixed text or text looked up from the language table, depending on
        /// DataType.
        /// </summary>
        private void Init_BD_CharData(BD_CharData DrawData)
        {
            DrawDataCharData = DrawData;

            // The combo's list comes from the common code list for BD_CharDataType. Each entry's
            // Value holds the enum's integer as text, which the handler parses back into the enum.
            DrawEditorStyle.TextBoxExStyle(CharType, Module.GetAppResource("", "종류", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ComboBox, DrawEditorStyle.Style_SettingTextboxWidth);
            CharType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_CharDataType));
            // Switching the type changes which input is active. User enables free typing and
            // disables the table button, and shows the stored StaticText. MultiLanguage disables
            // typing, enables the button, and shows the text resolved from VectorTableKey and
            // VetorTableIndexKey. Any other type leaves the controls unchanged.
            CharType.EventTextChanged = (TextBoxEx ex) =>
            {
                DrawData.DataType = (BD_CharDataType)ex.Text.ToInteger();
                switch (DrawData.DataType)
                {
                    case BD_CharDataType.User: //고정 문자열
                        StaticText.IsEnabled = true;
                        StaticText.ControlBackGround = Brushes.Transparent;
                        StaticText.Text = DrawData.StaticText;
                        FontName.IsEnabled = true;
                        btnVectorTable.IsEnabled = false;
                        break;
                    case BD_CharDataType.MultiLanguage: //다국어 정보

                        StaticText.IsEnabled = false;
                        btnVectorTable.IsEnabled = true;
                        StaticText.ControlBackGround = Brushes.Transparent;
                        StaticText.Text = System_Drawing.FindResourceData(Project, DrawData.VectorTableKey, DrawData.VetorTableIndexKey);
                        break;
                }
            };

            // Chooses the model's type if it is in the list; otherwise the first entry's Value is
            // chosen. For example, a DataType whose integer matches no listed code makes the combo
            // show ListData[0].
            if (CharType.ListData != null)
            {
                if (CharType.ListData.Exists(data => data.Value.ToInteger() == DrawData.DataType.ToInteger()))
                    CharType.Text = DrawData.DataType.ToInteger().ToString();
                else
                    CharType.Text = CharType.ListData[0].Value;
            }

            // Uses an empty header with width 0 and a 450-wide box, and then hides the header
            // entirely, so only the text area is visible in its row.
            DrawEditorStyle.TextBoxExStyle(StaticText, "", 0, InputMode.TextBox, 450);
            StaticText.HeaderVisble = Visibility.Collapsed;
            StaticText.Height = 40;
            StaticText.ControllPadding = new Thickness(3);

            // This handler copies the box text into StaticText except in multilingual mode. There
            // the box shows the resolved table text, which is not stored in StaticText.
            StaticText.EventTextChanged = (TextBoxEx exx) =>
            {
                if (DrawData.DataType != BD_CharDataType.MultiLanguage)
                    DrawData.StaticText = exx.Text;
                FireEventPropertyChanged();
            };

            // Fills the box from the model at load time, by the same rule the type handler uses
            // when the selection changes later.
            if (DrawData.DataType == BD_CharDataType.User)
                StaticText.Text = DrawData.StaticText;
            else if (DrawData.DataType == BD_CharDataType.MultiLanguage)
            {
                StaticText.Text = System_Drawing.FindResourceData(Project, DrawDataCharData.VectorTableKey, DrawDataCharData.VetorTableIndexKey);
            }

            // Makes sure a resource container exists before reading its tables. When no vector
            // font tables are defined it only shows a warning; otherwise it opens the picker at
            // the current key and row.
            btnVectorTable.Click += (sender,e)=>
            {

                if(Project.AllResource==null)
                    Project.AllResource = new BD_ResourceSetting();

                if (Project.AllResource.VectorFontTables.Count == 0)
                {
                    MessageBoxEx.Show(Module.GetAppResource("", "다국어 테이블이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    var frm = new LanguageSelected();
                    frm.Owner = FrmMain;
                    frm.Load(drawEditor, Project, DrawDataCharData.VectorTableKey, DrawDataCharData.VetorTableIndexKey);
                    // The model changes only when the dialog returns true. Cancelling keeps both
                    // keys and the shown text as they were.
                    if (frm.ShowDialog() == true)
                    {
                        // Stores the chosen row and key, then shows the newly resolved text. This
                        // handler does not call FireEventPropertyChanged itself.
                        DrawDataCharData.VetorTableIndexKey = frm.CurrentRowIndex;
                        DrawDataCharData.VectorTableKey = frm.CurrentKey;
                        StaticText.Text = System_Drawing.FindResourceData(Project, DrawDataCharData.VectorTableKey, DrawDataCharData.VetorTableIndexKey);
                    }
                }
            };

            btnVectorTable.Width = 45;
            btnVectorTable.Height = 40;
        }

        /// <summary>
        /// Wires the font, size, colour, alignment, style and margin editors to the given display
        /// model. Each editor's handler is attached before its initial Text is set from the model.
        /// </summary>
        private void Init_BD_CharDisplay(BD_CharDisplay DrawData)
        {
            DrawDataCharDisplay = DrawData;

            DrawEditorStyle.TextBoxExStyle(FontName, Module.GetAppResource("", "종류", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FontSelect, 350);

            FontName.EventTextChanged = (e) =>
            {
                DrawData.FontName = e.Text;
                FireEventPropertyChanged();
            };

            // A model with no font name gets the first font from the selector's item list. The
            // name is written into the model here, before any user edit, and is left unset if the
            // list is missing or empty.
            if (DrawData.FontName.IsNullOrEmpty())
            {
                var lit = FontName.Control_FontSelect.ItemsSource as List<NameValue>;

                if (lit != null)
                {
                    if (lit.Count >= 1)
                        DrawData.FontName = lit[0].Name;
                }
            }


            FontName.Text = DrawData.FontName;



            DrawEditorStyle.TextBoxExStyle(FontSizes, Module.GetAppResource("", "크기", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.NumberBox, DrawEditorStyle.Style_SettingTextboxWidth);
            FontSizes.NumberArea = new double[2] { 1, 1000 };
            FontSizes.EventTextChanged = (e) =>
            {
                DrawData.FontSizes = e.Text.ToDouble();
                FireEventPropertyChanged();
            };
            FontSizes.Text = DrawData.FontSizes.ToString();


            DrawEditorStyle.TextBoxExStyle(ForeColor, Module.GetAppResource("", "글자색", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ColorSelect, DrawEditorStyle.Style_SettingTextboxWidth);
            ForeColor.EventTextChanged = (e) =>
            {
                // Colours make a round trip through text. The picker's ARGB string becomes the
                // model colour here, and the model colour is turned back into text when the box is
                // filled.
                DrawData.ForeColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            ForeColor.Text = DrawData.ForeColor.ToSystemColorTransMediaColor();


            DrawEditorStyle.TextBoxExStyle(BackColor, Module.GetAppResource("", "배경색", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ColorSelect, DrawEditorStyle.Style_SettingTextboxWidth);
            BackColor.EventTextChanged = (e) =>
             {
                 DrawData.BackColor = e.Text.ToStringARGBToColor();
                 FireEventPropertyChanged();
             };
            BackColor.Text = DrawData.BackColor.ToSystemColorTransMediaColor();

            if (ShowAlign)
            {
                // Like the type selector, the combo holds enum integers as text. The handler
                // parses them into BD_VAlign, and the initial value is the model's integer as a
                // string.
                DrawEditorStyle.TextBoxExStyle(Vertical, Module.GetAppResource("", "수직정렬", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ComboBox, DrawEditorStyle.Style_SettingTextboxWidth);
                Vertical.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_VAlign));
                Vertical.EventTextChanged = (e) =>
                {
                    DrawData.VertialAlign = (BD_VAlign)e.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                Vertical.Text = DrawData.VertialAlign.ToInteger().ToString();
            }

            if (ShowAlign)
            {
                DrawEditorStyle.TextBoxExStyle(Horizontal, Module.GetAppResource("", "수평정렬", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ComboBox, DrawEditorStyle.Style_SettingTextboxWidth);
                Horizontal.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_HAlign));
                Horizontal.EventTextChanged = (e) =>
                {
                    DrawData.HorizontalAlign = (BD_HAlign)e.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                Horizontal.Text = DrawData.HorizontalAlign.ToInteger().ToString();
            }

            // Each check box shows its bool as text, via ToString, and reads it back with ToBool.
            // The same pattern repeats for Italic, Strike and Underline, each bound to its own
            // model flag.
            DrawEditorStyle.TextBoxExStyle(Bold, "", 0, InputMode.CheckBox);
            Bold.CheckBoxTitle = Module.GetAppResource("","굵게","","","");
            Bold.FontSize = 12;
            Bold.EventTextChanged = (e) =>
            {
                DrawData.FontBold = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Bold.Text = DrawData.FontBold.ToString();

            DrawEditorStyle.TextBoxExStyle(Italic, "", 0, InputMode.CheckBox);
            Italic.CheckBoxTitle = Module.GetAppResource("","기울임꼴","","","");
            Italic.FontSize = 12;
            Italic.EventTextChanged = (e) =>
            {
                DrawData.FontItalic = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Italic.Text = DrawData.FontItalic.ToString();

            DrawEditorStyle.TextBoxExStyle(Strike, "", 0, InputMode.CheckBox);
            Strike.CheckBoxTitle = Module.GetAppResource("","취소선","","","");
            Strike.FontSize = 12;
            Strike.EventTextChanged = (e) =>
            {
                DrawData.StrikeThought = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Strike.Text = DrawData.StrikeThought.ToString();

            DrawEditorStyle.TextBoxExStyle(Underline, "", 0, InputMode.CheckBox);
            Underline.CheckBoxTitle = Module.GetAppResource("","밑줄","","","");
            Underline.FontSize = 12;
            Underline.EventTextChanged = (e) =>
            {
                DrawData.UnderLine = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Underline.Text = DrawData.UnderLine.ToString();

            if (ShowMarginGroup)
            {
                // An empty margin list is filled with four zeros so that the indexes 0 to 3 below
                // exist.
                if (DrawData.Margin.Count == 0)
                {
                    for (int i = 0; i < 4; i++)
                        DrawData.Margin.Add(0);
                }

                // Margin is stored in Thickness order: left, top, right, bottom. The list [4, 8,
                // 2, 6] therefore gives Left 4, Top 8, Right 2 and Bottom 6, and each handler
                // writes back to the matching index.
                var MarginValue = new Thickness(DrawData.Margin[0], DrawData.Margin[1], DrawData.Margin[2], DrawData.Margin[3]);

                DrawEditorStyle.TextBoxExStyle(MarginTop, Module.GetAppResource("", "위쪽", "", "", ""), 50, InputMode.NumberBox, 120);
                MarginTop.EventTextChanged = (e) =>
                {
                    // Besides updating index 1 (top), this marks "margin" as changed on the model
                    // before notifying the owner; the other three margin handlers do the same.
                    DrawData.Margin[1] = e.Text.ToDouble();
                    DrawData.SetChanged("margin");
                    FireEventPropertyChanged();
                };
                MarginTop.Text = MarginValue.Top.ToString();

                DrawEditorStyle.TextBoxExStyle(MarginBottom, Module.GetAppResource("", "아래쪽", "", "", ""), 50, InputMode.NumberBox, 120);
                MarginBottom.EventTextChanged = (e) =>
                {
                    DrawData.Margin[3] = e.Text.ToDouble();
                    DrawData.SetChanged("margin");
                    FireEventPropertyChanged();
                };
                MarginBottom.Text = MarginValue.Bottom.ToString();

                DrawEditorStyle.TextBoxExStyle(MarginRight, Module.GetAppResource("", "오른쪽", "", "", ""), 50, InputMode.NumberBox, 120);
                MarginRight.EventTextChanged = (e) =>
                {
                    DrawData.Margin[2] = e.Text.ToDouble();
                    DrawData.SetChanged("margin");
                    FireEventPropertyChanged();
                };
                MarginRight.Text = MarginValue.Right.ToString();

                DrawEditorStyle.TextBoxExStyle(MarginLeft, Module.GetAppResource("", "왼쪽", "", "", ""), 50, InputMode.NumberBox, 120);
                MarginLeft.EventTextChanged = (e) =>
                {
                    DrawData.Margin[0] = e.Text.ToDouble();
                    DrawData.SetChanged("margin");
                    FireEventPropertyChanged();
                };
                MarginLeft.Text = MarginValue.Left.ToString();
            }

            if (isisFullNotView)
            {
                if (ShowOthers)
                {
                    // Uses a wider header of 200 for the long label and an empty check box title,
                    // so the header alone describes the option.
                    DrawEditorStyle.TextBoxExStyle(isFull, Module.GetAppResource("","화면 확대시 일정 비율 유지 여부","","","")
                        , 200, InputMode.CheckBox, DrawEditorStyle.Style_SettingTextboxWidth);
                    isFull.CheckBoxTitle = "";
                    isFull.FontSize = 12;
                    isFull.EventTextChanged = (e) =>
                    {
                        DrawData.isFull = e.Text.ToBool();
                        FireEventPropertyChanged();
                    };
                    isFull.Text = DrawData.isFull.ToString();
                }
            }

        }
    }
}
