/*
 * Builds a color palette in code when the control loads, with the layout chosen by Mode. Normal
 * mode gives six rows of theme shades, a row of standard colors, a transparency swatch and a
 * button that opens a dialog with a custom picker. BlackWhite mode gives just a white and a black
 * swatch. Each swatch is a Button whose Background brush holds its color; a left press stores that
 * color in SelectedColor and passes the brush to Action_ColorSelected with isBoxClick true. The
 * dialog reuses one CustomColorPicker across openings, lets it write into SelectedColor while
 * open, and reports with isBoxClick false only when OK closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// Interaction logic for ColorSelected.xaml
    /// </summary>
    public partial class ColorSelected : UserControl
    {
        /// <summary>색상 선택 액션</summary>
        public Action<SolidColorBrush, bool> Action_ColorSelected = null;

        /// <summary>
        /// 색상 선택 호출
        /// </summary>
        /// <param name="Value">선택한 색</param>
        /// <param name="isBoxClick">기본 색상 Box 클릭 유무</param>
        private void FireAction_ColorSelected(SolidColorBrush Value, bool isBoxClick)
        {
            // With no handler assigned, the selection goes nowhere. Because Action_ColorSelected
            // is a single delegate field, assigning it with = replaces any earlier handler.
            if(Action_ColorSelected != null)
            {
                Action_ColorSelected(Value, isBoxClick);
            }
        }

        /// <summary>
        /// These title and color properties are plain fields that only CreateColorSelected and
        /// CreateTitle read. Changing them after the control has loaded shows nothing until a later
        /// Loaded event rebuilds the content.
        /// </summary>
        private string m_ThemeColorsTitle = "Theme Colors";
        
        /// <summary>색상 타입 Title</summary>
        public string ThemeColorsTitle
        {
            get { return m_ThemeColorsTitle; }
            set { m_ThemeColorsTitle = value; }
        }

        private string m_StandardColorsTitle = "Standard Colors";
        /// <summary>표준 색 Title</summary>
        public string StandardColorsTitle
        {
            get { return m_StandardColorsTitle; }
            set { m_StandardColorsTitle = value; }
        }

        private Brush m_TitleBackColor = Brushes.White;
        /// <summary>Title BackColor</summary>
        public Brush TitleBackColor
        {
            get { return m_TitleBackColor; }
            set { m_TitleBackColor = value; }
        }
        
        private Brush m_TitleForeColor = Brushes.Black;
        /// <summary>TitleForeColor</summary>
        public Brush TitleForeColor
        {
            get { return m_TitleForeColor; }
            set { m_TitleForeColor = value; }
        }

        private Brush m_TitleUnderLineColor = Brushes.Black;
        /// <summary>Under Line Color</summary>
        public Brush TitleUnderLineColor
        {
            get { return m_TitleUnderLineColor; }
            set { m_TitleUnderLineColor = value; }
        }

        private string m_ColorOkayTitle = "OK";
        /// <summary>
        ///색상 선택창 '확인 버튼'
        /// </summary>
        public string ColorOkayTitle
        {
            get { return m_ColorOkayTitle; }
            set { m_ColorOkayTitle = value; }
        }

        private string m_ColorCancelTitle = "Cancel";
        /// <summary>
        ///색상 선택창 '취소 버튼'
        /// </summary>
        public string ColorCancelTitle
        {
            get { return m_ColorCancelTitle; }
            set { m_ColorCancelTitle = value; }
        }
        private string m_ColorTitle = "Color Select";
        /// <summary>
        ///색상 선택창 '타이틀바'
        /// </summary>
        public string ColorTitle
        {
            get { return m_ColorTitle; }
            set { m_ColorTitle = value; }
        }

        /// <summary>
        /// Written by a swatch press and by the picker's callback while the dialog is open.
        /// Btn_Click copies it into the picker before showing, so the picker opens on the last
        /// chosen color.
        /// </summary>
        System.Windows.Media.Color m_SelectedColor;
        /// <summary>선택된 색상</summary>
        public System.Windows.Media.Color SelectedColor
        {
            get { return m_SelectedColor; }
            set { m_SelectedColor = value; }
        }

        /// <summary>
        /// Created on the first dialog opening and kept for the life of this control, so picker
        /// state carries over between openings. Each dialog detaches it on close so the next dialog
        /// can parent it again.
        /// </summary>
        CustomColorPicker ColorSp;

        /// <summary>
        /// Text of the button that opens the dialog; it appears in Normal mode only.
        /// </summary>
        private string m_SelectedButtonTitle = "Other Colors..";
        /// <summary>OpenDlg 다른 색상 Title</summary>
        public string SelectedButtonTitle
        {
            get { return m_SelectedButtonTitle; }
            set { m_SelectedButtonTitle = value; }
        }

        /// <summary>색상 선택 모드</summary>
        public enum SelectModes
        {
            Normal,         // 기본 모드 : 레벨 별 색상 타입(10계열) + 표준 색상 + 기타 색상
            BlackWhite      // 흑색, 백색
        }
        /// <summary>색상 선택 모드</summary>
        public SelectModes Mode = SelectModes.Normal;

        /// <summary>색상 표시 UI</summary>
        public ColorSelected()
        {
            InitializeComponent();
            // The palette is built in the Loaded handler rather than here. That way Mode and the
            // title and color properties, set after construction by initializers or XAML
            // attributes, are already in place when the panel is created.
            this.Loaded += new RoutedEventHandler(ColorSelected_Loaded);
        }

        private void ColorSelected_Loaded(object sender, RoutedEventArgs e)
        {
            // Replaces whatever Content the XAML defined with the generated panel. Loaded can be
            // raised again when the control re-enters the visual tree, and each time a freshly
            // built panel replaces the previous one.
            this.Content = CreateColorSelected();
        }

        /// <summary>색상 목록 패널 생성</summary>
        /// <returns></returns>
        private StackPanel CreateColorSelected()
        {
            var MainSp = new StackPanel();
            MainSp.Orientation = System.Windows.Controls.Orientation.Vertical;
            MainSp.Background = Brushes.White;
            MainSp.SnapsToDevicePixels = true;
            // A Mode value other than the two cases below adds nothing, and the empty panel is
            // still returned.
            switch (Mode)
            {
                // Each FindResource call searches this control's resources, then the application's
                // resources, then themes; a missing key throws. The first theme row and the
                // standard row get vertical margins (4 and 3) so they stand apart. Rows two to six
                // use zero vertical margin, so the shades in each column touch and read as one
                // strip.
                case SelectModes.Normal :
                    // 색상 계열 타이틀
                    MainSp.Children.Add(CreateTitle(ThemeColorsTitle));
                    // 색상계열
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        { 
                                          "#FFFFFF",//white
                                          "#000000",//black
                                          "#EEECE1",//white, background 2
                                          "#1f497d",
                                          "#4f81bd",
                                          "#c0504d",
                                          "#9bbb59",
                                          "#8064a2",
                                          "#4bacc6",
                                          "#f79646"
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyleFirstRow"),
                        new Thickness(3, 4, 3, 4)
                        ));
                    // 2 번째 행
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        {
                                          "#f2f2f2",//			White, text 1, lighter 95%
                                          "#7f7f7f",//			Dark Gray, background 1, lighter 50%
                                          "#ddd9c3",//			Tan, Text 2, Lighter 80%
                                          "#c6d9f0",//          Blue Gray,Text 2, Lighter 80%
                                          "#dbe5f1",//			Blue, Accent 1, Lighter 80%
                                          "#f2dcdb",//			Red, Accent 2, Lighter 80%
                                          "#ebf1dd",//			Olive Green, Accent  3, Lighter 80%
                                          "#e5e0ec",//			Purple , Accent  4, Lighter 80%
                                          "#dbeef3",//			Aqua ,Accent  5, Lighter 80%
                                          "#fdeada"//			Orange , Accent 6, Lighter 80%
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyleSecondRow"),
                        new Thickness(3, 0, 3, 0)
                        ));
                    // 3 번째 행
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        {
                                          "#d8d8d8",//		White, Background 1, Darker 15%
                                          "#595959",//		Gray,Background 1, Lighter 35%
                                          "#c4bd97",//		Tan, Text 2, Lighter 60%
                                          "#8db3e2",//		Blue Gray, Text 2, Lighter 60%
                                          "#b8cce4",//		Blue, Accent 1, Lighter 60%
                                          "#e5b9b7",//		Red, Accent 2, Lighter 60%
                                          "#d7e3bc",//		Olive Green,Accent 3, Lighter 60%
                                          "#ccc1d9",//		Purple, Accent 4, Lighter 60%
                                          "#b7dde8",//		Aqua, Accent 5, Lighter 60%
                                          "#fbd5b5"//		Orange ,Accent 6, Lighter 40%
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyle"),
                        new Thickness(3, 0, 3, 0)
                        ));
                    // 4 번째 행
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        {
                                          "#bfbfbf",//		White ,  Background 1, Darker 25%
                                          "#3f3f3f",//		Dark Gray, Background 1, Lighter 25%
                                          "#938953",//	    Tan, Text 2, Darker 25% 
                                          "#548dd4",//		Blue Gray, Text 2, Darker 25%
                                          "#95b3d7",//		Blue, Accent 1, Darker 25%
                                          "#d99694",//		Red, Accent 2, darker 25%
                                          "#c3d69b",//		Olive Green, Accent 3, Darker 25%
                                          "#b2a2c7",//		Purple, Accent 4, Darker 25%
                                          "#92cddc",//		Aqua, accent 5, Darker 25%
                                          "#fac08f"//		Orange, Accent 6, Darker 25%
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyle"),
                        new Thickness(3, 0, 3, 0)
                        ));
                    // 5 번째 행
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        {
                                          "#a5a5a5",//		White, Background 1, Darker 35%
                                          "#262626",//		Dark Gray, Background 1, Lighter 50%
                                          "#494429",//		Tan, Text 2, Darker 50%
                                          "#17365d",//		Blue Gray, Text 2, Darker 50%
                                          "#366092",//		Blue, ccent 1, Darker 50%
                                          "#953734",//		Red, Accent 2, Darker 50%
                                          "#76923c",//		Olive Green, Accent 3, Darker 50%
                                          "#5f497a",//		Purple, Accent 4, Darker 50%
                                          "#31859b",//		Aqua, Accent 5, Darker 50%
                                          "#e36c09"//		Orange, Accent 6, Darker 50%
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyle"),
                        new Thickness(3, 0, 3, 0)
                        ));
                    // 6 번째 행
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        {
                                          "#7f7f7f",//		White, Background 1, Darker 50%
                                          "#0c0c0c",//		Dark Gray, Background 1, 25%
                                          "#1d1b10",//		Tan, Text 2, Darker 90%
                                          "#0f243e",//		Blue Gray, Text 2, Darker 80%
                                          "#244061",//		Blue, Accent 1, Darker 80%
                                          "#632423",//		Red, Accent 2, Darker 80%
                                          "#4f6128",//		Olive Green, Accent 3, Darker 80%
                                          "#3f3151",//		Purple, Accent 4, Darker 80%
                                          "#205867",//		Aqua, Accent 5, Darker 80%
                                          "#974806"//		Orange, Accent 6, Darker 80%
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyle"),
                        new Thickness(3, 0, 3, 0)
                        ));
                    // 일반 색상 타이틀
                    MainSp.Children.Add(CreateTitle(StandardColorsTitle));
                    // 일반색상 1 번째 행 표시
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        {
                                            "#c00000",
                                            "#ff0000",
                                            "#ffc000",
                                            "#ffff00",
                                            "#92d050",
                                            "#00b050",
                                            "#00b0f0",
                                            "#0070c0",
                                            "#002060",
                                            "#7030a0"
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyleFirstRow"),
                        new Thickness(3, 3, 3, 3)
                        ));

                    #region 하단
                    // 투명 색 적용
                    var Border1 = new Border();
                    // The top-only border draws a separator in the underline color between the
                    // standard colors and the transparency row.
                    Border1.BorderThickness = new Thickness(0, 1, 0, 0);
                    Border1.BorderBrush = TitleUnderLineColor;
                    Border1.SnapsToDevicePixels = true;

                    var gr = new Grid();
                    gr.Margin = new Thickness(3, 0, 0, 0);
                    // Column 0 is a fixed 20-pixel slot for the swatch; column 1 takes the
                    // remaining width for the label.
                    gr.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(20, GridUnitType.Pixel) });
                    gr.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    
                    var ColorButton2 = new Button();
                    // Brushes.Transparent is a SolidColorBrush, so the shared press handler's cast
                    // succeeds and reports a color with alpha 0.
                    ColorButton2.Background = Brushes.Transparent;
                    ColorButton2.Margin = new Thickness(0, 0, 3, 0);
                    ColorButton2.Style = (System.Windows.Style)FindResource("ColorButtonStyleFirstRow");
                    // Shares the palette handler, so choosing transparency sets SelectedColor and
                    // fires the action with isBoxClick true, like any other swatch.
                    ColorButton2.PreviewMouseDown += new MouseButtonEventHandler(Button_PreviewMouseDown);

                    gr.Children.Add(ColorButton2);
                    var lb = new Label();
                    lb.FontFamily = new FontFamily("Arial");
                    lb.Foreground = Brushes.DarkBlue;
                    lb.FontSize = 11;
                    lb.FontWeight = FontWeights.Bold;
                    lb.VerticalContentAlignment = VerticalAlignment.Center;
                    lb.VerticalAlignment = VerticalAlignment.Center;
                    // This label text is fixed rather than exposed as a property like the other
                    // titles.
                    lb.Content = "Transparency";
                    lb.HorizontalAlignment = HorizontalAlignment.Left;

                    gr.Children.Add(lb);
                    // The attached column is read at layout time, so setting it after Add still
                    // places the label in the star column.
                    Grid.SetColumn(lb, 1);

                    Border1.Child = gr;
                    MainSp.Children.Add(Border1);

                    /* 기타 색상 다이얼로그 Open *************/
                    var Border2 = new Border();
                    // Same separator as above, placed over the button that opens the dialog.
                    Border2.BorderThickness = new Thickness(0, 1, 0, 0);
                    Border2.BorderBrush = TitleUnderLineColor;
                    Border2.SnapsToDevicePixels = true;

                    var Btn = new Button();
                    Btn.Margin = new Thickness(2);
                    Btn.FontSize = 10;
                    Btn.Content = SelectedButtonTitle;
                    // No focus rectangle is drawn when this button gets keyboard focus.
                    Btn.FocusVisualStyle = null;
                    Btn.Height = 20;
                    Btn.Style = null;
                    // Unlike the swatches, this uses Click, so the dialog opens on release and can
                    // also be triggered from the keyboard.
                    Btn.Click += new RoutedEventHandler(Btn_Click);

                    Border2.Child = Btn;
                    MainSp.Children.Add(Border2);
                    #endregion
                    break;
                // BlackWhite mode has no transparency or dialog entries. Its two swatches still
                // sit in a ten-column grid, so each takes one tenth of the width and the other
                // eight cells stay empty.
                case SelectModes.BlackWhite:
                    // 색상 계열 타이틀
                    MainSp.Children.Add(CreateTitle(ThemeColorsTitle));
                    // 흑색, 백색
                    MainSp.Children.Add(CreateThemaColor(
                        new List<string>()
                                        { 
                                          "#FFFFFF",//white
                                          "#000000"//black
                                        },
                        (System.Windows.Style)FindResource("ColorButtonStyleFirstRow"),new Thickness(3, 4, 3, 4)
                        ));
                    break;
            }
            // The caller makes this panel the control's whole Content.
            return MainSp;
        }

        /// <summary>
        /// 타이틀
        /// </summary>
        /// <param name="Title">색상 타이틀</param>
        /// <returns></returns>
        private Border CreateTitle(string Title)
        {
            // Uses a bottom-only border as an underline beneath the title text, in
            // TitleUnderLineColor.
            var Border1 = new Border();
            Border1.Background = this.TitleBackColor;
            Border1.SnapsToDevicePixels = true;
            Border1.BorderThickness = new Thickness(0, 0, 0, 1);
            Border1.BorderBrush = this.TitleUnderLineColor;

            var lb = new Label();
            lb.FontFamily = new FontFamily("Arial");
            // Only the colors come from the properties; font family, size and weight are fixed
            // here and in the transparency label.
            lb.Foreground = this.TitleForeColor;
            lb.FontSize = 11;
            lb.FontWeight = FontWeights.Bold;
            lb.VerticalContentAlignment = VerticalAlignment.Center;
            lb.VerticalAlignment = VerticalAlignment.Center;
            lb.Content = Title;
            lb.HorizontalAlignment = HorizontalAlignment.Left;

            Border1.Child = lb;
            return Border1;
        }

        /// <summary>
        /// 색상 Row 생성
        /// </summary>
        /// <param name="Colors">표시할 색 목록</param>
        /// <param name="ButtonStyle">Style</param>
        /// <param name="Margin">버튼 여백</param>
        /// <returns></returns>
        private UniformGrid CreateThemaColor(List<string> Colors, System.Windows.Style ButtonStyle, Thickness Margin)
        {
            var ug = new UniformGrid();
            // UniformGrid derives its row count from the child count and the column count. For
            // example, 10 colors give one full row, 2 colors give one row with 8 empty cells, and
            // 12 colors would wrap into two rows.
            ug.Columns = 10;
            ug.SnapsToDevicePixels = true;
            foreach (string cd in Colors)
            {
                var Btn = new Button();
                Btn.Style = ButtonStyle;
                // The swatch keeps its color nowhere but in this Background brush. The press
                // handler reads it back from here, so it has to remain a SolidColorBrush.
                Btn.Background = cd.ToSolidColorBrush();
                Btn.Margin = Margin;
                // PreviewMouseDown tunnels before the button handles the press itself, so
                // selection happens on the press rather than on release.
                Btn.PreviewMouseDown += new MouseButtonEventHandler(Button_PreviewMouseDown);
                ug.Children.Add(Btn);
            }
            return ug;
        }

        /// <summary>
        /// Color Button Down
        /// </summary>
        void Button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The check is on the left button's state; a press made while the left button is not
            // down, such as a lone right click, passes through unhandled.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Button Btn = sender as Button;
                // The direct cast depends on the swatch background being a SolidColorBrush; any
                // other Brush type would throw InvalidCastException here.
                SolidColorBrush br = (SolidColorBrush)Btn.Background;
                
                // SelectedColor is updated before the action runs, so a handler can read either
                // the brush argument or the property and get the same color.
                this.SelectedColor = br.Color;
                
                FireAction_ColorSelected(br, true);
                // Marking the preview event handled keeps the bubbling MouseDown from reaching the
                // button's own logic, so no Click follows the selection.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 기타색상 버튼 클릭
        /// </summary>
        void Btn_Click(object sender, RoutedEventArgs e)
        {

            // A new window is built on every click because a closed WPF Window cannot be shown
            // again; only the picker is carried from one opening to the next.
            var diag = new ColorSelectedWindows(ColorTitle, ColorOkayTitle, ColorCancelTitle);
            diag.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // These settings run after the constructor, so SingleBorderWindow here overrides the
            // ToolWindow style the constructor set.
            diag.WindowStyle = WindowStyle.SingleBorderWindow;
            diag.ResizeMode = ResizeMode.NoResize;
            diag.ShowInTaskbar = false;
            diag.AllowsTransparency = false;
            if (ColorSp == null)
            {
                ColorSp = new CustomColorPicker();
                // The callback captures this control and overwrites SelectedColor each time the
                // picker reports a color, so SelectedColor follows the picker while the dialog is
                // open.
                ColorSp.Action_ColorSelected = delegate(System.Windows.Media.Color ex)
                {
                    this.SelectedColor = ex;
                };          // 기타 색상 생성
            }

            // The dialog size is derived from the picker's minimum size: 20 extra pixels of width,
            // and 85 extra of height for the 28-pixel button row and the window frame. For
            // example, a minimum of 300 by 250 gives a 320 by 335 window.
            diag.Width = ColorSp.MinWidth + 20;
            diag.Height = ColorSp.MinHeight + 85;
            // The window is new, so its host Border is empty and the setter accepts the picker.
            diag.ColorCotent = ColorSp;

            // Seeds the picker with the current color on each opening, including a color chosen
            // from a swatch since the last dialog.
            ColorSp.SelectedColor = SelectedColor;
            // ShowDialog blocks until the window closes. It returns true only through Okay_Click;
            // the Cancel button or Esc gives false.
            bool? result = diag.ShowDialog();
            if (result == true)
            {
                // Wraps whatever the picker last wrote into SelectedColor in a new brush.
                // isBoxClick false tells handlers the color came from the dialog rather than from
                // a swatch.
                FireAction_ColorSelected(new System.Windows.Media.SolidColorBrush(this.SelectedColor), false);
            }
        }

        /// <summary>
        /// 색상 선택창
        /// </summary>
        private class ColorSelectedWindows : Window
        {
            /// <summary>
            /// Styles를 조정하기 위한 값
            /// </summary>
            private const int GWL_STYLE = -16;
            /// <summary>
            /// GWL_STYLE is the Win32 index of a window's style bits, and WS_SYSMENU is the style
            /// flag for the system menu. Clearing that flag also removes the caption buttons.
            /// </summary>
            private const UInt32 WS_SYSMENU = 0x80000;

            /// <summary>
            /// These are the 32-bit user32 style accessors; the style value fits in a UInt32, which
            /// is why it is declared unsigned.
            /// </summary>
            [DllImport("user32.dll")]
            private static extern UInt32 GetWindowLong(IntPtr hWnd, int nIndex);
            [DllImport("user32.dll")]
            private static extern int SetWindowLong(IntPtr hWnd, int nIndex, UInt32 dwNewLong);

            /// <summary>
            /// Field initializers create the layout grid and the picker host before the constructor
            /// body fills them in.
            /// </summary>
            Grid gr = new Grid();
            Border ColorMain = new Border();
            
            public ColorSelectedWindows(string title,string okay,string cancel)
            {
                this.Title = title;                
                int padding = 10;
                Button Okay = new Button();
                Okay.Content = okay;
                Okay.Margin  = new Thickness(0, 0, 5, 0);
                Okay.Padding = new Thickness(padding,0,padding,0);
                // Both buttons use the same fixed width and padding so they match whatever their
                // captions are.
                Okay.Width   = 65;
                Okay.Click += new RoutedEventHandler(Okay_Click);

                Button Cancel = new Button();
                Cancel.Padding = new Thickness(padding, 0, padding, 0);
                Cancel.Content = cancel;
                // IsCancel lets Esc or this button close the modal dialog with a false result
                // without needing a Click handler.
                Cancel.IsCancel = true;
                Cancel.Width = 65;

                StackPanel DlgButton = new StackPanel();
                DlgButton.Margin = new Thickness(5, 2, 5, 2);
                DlgButton.Orientation = Orientation.Horizontal;
                DlgButton.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                DlgButton.VerticalAlignment = VerticalAlignment.Stretch;
                DlgButton.Children.Add(Okay);
                DlgButton.Children.Add(Cancel);

                gr.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                // The star row gives the picker all remaining height; the fixed 28-pixel row holds
                // the OK and Cancel buttons.
                gr.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(28, GridUnitType.Pixel) });


                gr.Children.Add(ColorMain);
                gr.Children.Add(DlgButton);

                Grid.SetRow(ColorMain, 0);
                Grid.SetRow(DlgButton, 1);

                // The caller sets WindowStyle again after construction, so this ToolWindow value
                // does not last when the window is opened from Btn_Click.
                WindowStyle = WindowStyle.ToolWindow;
                Style = null;
                this.Content = gr;
            }
            void Okay_Click(object sender, RoutedEventArgs e)
            {
                // Setting DialogResult on a window shown with ShowDialog makes ShowDialog return
                // true to Btn_Click.
                this.DialogResult = true;
                this.Close();
            }

            /// <summary>
            /// 색상 선택 창에 표시할 컨트롤
            /// </summary>
            public UIElement ColorCotent
            {
                set 
                {
                    // Any value assigned after the first is ignored. The shared picker can only be
                    // accepted here once the previous dialog's OnClosed has detached it.
                    if (ColorMain.Child == null) //이전에 추가한 컨트롤이 없을 때만 추가
                    { 
                        ColorMain.Child = value; 
                    }
                }
            }

            protected override void OnClosed(EventArgs e)
            {
                base.OnClosed(e);
                // A UIElement can have only one parent. If the shared picker stayed inside this
                // closed window's Border, placing it in the next dialog would throw.
                if (ColorMain.Child != null)
                {
                    ColorMain.Child = null; //닫힐 때 추가한 컨트롤을 제거
                }
            }

            /// <summary>
            /// 윈도우 소스가 초기화 됬을 때 우측 상단 버튼 변경
            /// </summary>
            protected override void OnSourceInitialized(EventArgs e)
            {
                // The native handle exists only once the source is initialized, so the style
                // change is made here rather than in the constructor.
                IconRemove(this);
            }

            /// <summary>
            /// 윈도우에서 시스템 메뉴를 제거한다
            /// </summary>
            /// <param name="window"></param>
            public void IconRemove(Window window)
            {
                IntPtr hwnd = new WindowInteropHelper(window).Handle;
                // Reads the current style, clears only the WS_SYSMENU bit and writes the rest back
                // unchanged. For example, 0x00CF0000 becomes 0x00C70000.
                SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
            }
        }
    }
}
