/*
 * Hosts a labelled input field as a WPF user control, where a header element and an input share a
 * three-by-three grid. The header's font, colors, background, alignment, visibility, text, margin,
 * border, size and placement are dependency properties, and their change callbacks push each new
 * value onto HeaderControl. Placement goes through HeaderLocationMove, which resizes the grid's
 * rows and columns and then calls CoreHeaderSizeCheck so that HeaderSize lands on the matching
 * axis. The color and background callbacks each serve several properties and choose the brush from
 * IsEnabled and IsReadOnly. Public Control_ fields hold the possible input widgets, Action fields
 * carry notifications to the owner, and the constructor starts the control with a plain text box.
 */
using Xceed.Wpf.Toolkit;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Windows.Media.Effects;
using InputMode = sydetro.Type.InputMode;
namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// TextBoxEx.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TextBoxEx : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Nullable, so each of these numeric bounds can be left without any value at all.
        /// </summary>
        private double? _NumerUpDownMAX;
        private double? _NumerUpDownMIN;
        private double? _NumerUpDownIncrement;
        private InputMode _TextInputMode;
        private string _DescText;
        private List<NameValue> _ListData;
        private System.Windows.Media.Brush _ControlBackGround;
        private DrawingTextData PrintType;

         
    #region Type 

        /// <summary>
        /// Display text is paired with stored data for a yes/no input: "Yes" is shown for data "1"
        /// and "No" for data "0".
        /// </summary>
        string _CheckYesDisplay = "Yes";
        string _CheckYesData = "1";
        string _CheckNoDisplay = "No";
        string _CheckNoData = "0";
        #endregion

        #region[Dependency Header]

        #region[Title Font]

        /// <summary>
        /// Description, Category and Browsable only shape how the property appears in a designer's
        /// property grid; they have no effect at run time.
        /// </summary>
        [Description("헤더 타이틀 폰트 종류"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.FontFamily HeaderFontFamily
        {
            get { return (System.Windows.Media.FontFamily)GetValue(HeaderFontFontFamilyProperty); }
            set { SetValue(HeaderFontFontFamilyProperty, value); }
        }
        /// <summary>
        /// The 'as' cast turns a value that is not a FontFamily into null instead of throwing, and
        /// that null is what HeaderControl receives.
        /// </summary>
        static void HeaderFontCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            control_data.HeaderControl.FontFamily = e.NewValue as System.Windows.Media.FontFamily;
        }

        [Description("헤더 타이틀 폰트 크기"), Category("Header")
        , Browsable(true)
        ]
        public Double HeaderFontSize
        {
            get { return (Double)GetValue(HeaderFontSizeProperty); }
            set { SetValue(HeaderFontSizeProperty, value); }
        }
        static void HeaderFontSizeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value is ignored, so the header keeps whatever size it already had.
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;
            TextBoxEx control_data = d as TextBoxEx;
            Double Data = (Double)e.NewValue;
            // Only sizes above zero are copied: setting 14 makes the header text 14, while 0 or a
            // negative number leaves the previous size in place.
            if (Data > 0) control_data.HeaderControl.FontSize = Data;
        }

        [Description("헤더 타이틀 폰트 스타일"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.FontStyle HeaderFontStyle
        {
            get { return (System.Windows.FontStyle)GetValue(HeaderFontStyleProperty); }
            set { SetValue(HeaderFontStyleProperty, value); }
        }
        static void HeaderFontStyleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            // The unboxing cast requires a FontStyle; a value of any other type throws
            // InvalidCastException.
            control_data.HeaderControl.FontStyle = (FontStyle)e.NewValue;
        }

        [Description("헤더 타이틀 폰트 굵기"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.FontWeight HeaderFontWeight
        {
            get { return (System.Windows.FontWeight)GetValue(HeaderFontWeightProperty); }
            set { SetValue(HeaderFontWeightProperty, value); }
        }
        static void HeaderFontWeightCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            control_data.HeaderControl.FontWeight = (FontWeight)e.NewValue;
        }

        /// <summary>
        /// Serves the default, disabled and read-only color properties together; e.Property says
        /// which one changed, and each branch decides whether the new brush should be visible right
        /// now.
        /// </summary>
        static void HeaderFontColorCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            if (e.Property == HeaderFontColorProperty)
            {
                // The default brush is applied immediately, whatever the enabled or read-only
                // state is.
                control_data.HeaderControl.Foreground = control_data.HeaderFontColor;
            }
            else if (e.Property == HeaderFontColorDisableProperty)
            {
                // Changing the disabled brush reapplies whichever brush matches IsEnabled, so an
                // enabled control keeps its default color.
                if (control_data.IsEnabled) control_data.HeaderControl.Foreground = control_data.HeaderFontColor;
                else control_data.HeaderControl.Foreground = control_data.HeaderFontColorDisable;
            }
            else if (e.Property == HeaderFontColorReadOnlyProperty)
            {
                // The read-only brush is shown only while IsReadOnly is true; otherwise the
                // current foreground is left untouched.
                if (control_data.IsReadOnly) control_data.HeaderControl.Foreground = control_data.HeaderFontColorReadOnly;
            }
        }
        [Description("헤더 타이틀 기본 색상"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderFontColor
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderFontColorProperty); }
            set { SetValue(HeaderFontColorProperty, value); }
        }
        [Description("헤더 타이틀 비활성화 색상"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderFontColorDisable
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderFontColorDisableProperty); }
            set { SetValue(HeaderFontColorDisableProperty, value); }
        }
        [Description("헤더 타이틀 유효성검사시 에러 색상"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderFontColorError
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderFontColorErrorProperty); }
            set { SetValue(HeaderFontColorErrorProperty, value); }
        }
        [Description("헤더 타이틀 포커스가 있을때 색상"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderFontColorFocus
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderFontColorFocusProperty); }
            set { SetValue(HeaderFontColorFocusProperty, value); }
        }
        [Description("헤더 타이틀 읽기 전용 색상"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderFontColorReadOnly
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderFontColorReadOnlyProperty); }
            set { SetValue(HeaderFontColorReadOnlyProperty, value); }
        }

        #endregion

        #region[Background]

        /// <summary>
        /// Uses the same three-way dispatch as HeaderFontColorCallback, but sets the header
        /// background instead of its foreground.
        /// </summary>
        static void HeaderBackCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            if (e.Property == HeaderBackProperty)
            {
                control_data.HeaderControl.Background = control_data.HeaderBack;
            }
            else if (e.Property == HeaderBackDisableProperty)
            {
                // When only the disabled brush changes on an enabled control, the default
                // background is put back rather than the new brush.
                if (control_data.IsEnabled) control_data.HeaderControl.Background = control_data.HeaderBack;
                else control_data.HeaderControl.Background = control_data.HeaderBackDisable;
            }
            else if (e.Property == HeaderBackReadOnlyProperty)
            {
                // The read-only background appears only while IsReadOnly is true; otherwise the
                // existing background stays.
                if (control_data.IsReadOnly) control_data.HeaderControl.Background = control_data.HeaderBackReadOnly;
            }
        }
        [Description("읽기전용 일때 배경색"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderBackReadOnly
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderBackReadOnlyProperty); }
            set { SetValue(HeaderBackReadOnlyProperty, value); }
        }
        [Description("헤더의 기본 배경색"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderBack
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderBackProperty); }
            set { SetValue(HeaderBackProperty, value); }
        }
        [Description("헤더의 Diable 일때 배경색"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderBackDisable
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderBackDisableProperty); }
            set { SetValue(HeaderBackDisableProperty, value); }
        }
        [Description("유효성검사에서 Error 일때 헤더 배경색"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderBackError
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderBackErrorProperty); }
            set { SetValue(HeaderBackErrorProperty, value); }
        }
        [Description("포커스가 있을때 배경색"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderBackFocus
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderBackFocusProperty); }
            set { SetValue(HeaderBackFocusProperty, value); }
        }
        #endregion

        #region[Text Align]

        [Description("헤더 가로 텍스트 정렬"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.HorizontalAlignment TextHorizontalAlignment
        {
            // The stored value is unboxed back to HorizontalAlignment, and changes reach
            // HeaderControl through HeaderTextAlignmentCallback.
            get { return (System.Windows.HorizontalAlignment)GetValue(HeaderTextHorizontalAlignment); }
            set { SetValue(HeaderTextHorizontalAlignment, value); }
        }

        [Description("헤더 가로 텍스트 정렬"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.VerticalAlignment TextVerticalAlignment
        {
            get { return (System.Windows.VerticalAlignment)GetValue(HeaderTextVerticalAlignment); }
            set { SetValue(HeaderTextVerticalAlignment, value); }
        }
        /// <summary>
        /// Serves both alignment properties and forwards to HeaderControl's own
        /// TextHorizontalAlignment and TextVerticalAlignment.
        /// </summary>
        static void HeaderTextAlignmentCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            if (e.NewValue == e.OldValue) return;
            // Any property other than the horizontal one is treated as the vertical one, so the
            // unboxing cast in the else branch only holds while just these two properties register
            // this callback.
            if (e.Property == HeaderTextHorizontalAlignment)
            {
                control_data.HeaderControl.TextHorizontalAlignment = (HorizontalAlignment)e.NewValue;
            }
            else
            {
                control_data.HeaderControl.TextVerticalAlignment = (VerticalAlignment)e.NewValue;
            }
        }

        #endregion

        #region[Header Visible]

        [Description("헤더 Visble"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Visibility HeaderVisble
        {
            get { return (System.Windows.Visibility)GetValue(HeaderVisbleProperty); }
            set { SetValue(HeaderVisbleProperty, value); }
        }
        static void HeaderVisbleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            var Data = (Visibility)e.NewValue;
            if (e.NewValue == e.OldValue) return;

            // Each of the three Visibility values is copied to HeaderControl. With Hidden the
            // header keeps its space in its Auto row or column; with Collapsed it measures as
            // zero, so that row or column shrinks away.
            switch (Data)
            {
                case Visibility.Collapsed:
                    control_data.HeaderControl.Visibility = Visibility.Collapsed; break;
                case Visibility.Hidden:
                    control_data.HeaderControl.Visibility = Visibility.Hidden; break;
                case Visibility.Visible:
                    control_data.HeaderControl.Visibility = Visibility.Visible; break;
            }
        }

        #endregion

        #region[Header Text]
        [Description("헤더 텍스트"), Category("Header")
        , Browsable(true)
        ]
        public string HeaderTitle
        {
            get { return (System.String)GetValue(HeaderTitleProperty); }
            set { SetValue(HeaderTitleProperty, value); }
        }
        static void HeaderTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            // A null title is shown as an empty string; any other value is shown through ToString.
            if (e.NewValue != null) control_data.HeaderControl.Text = e.NewValue.ToString();
            else control_data.HeaderControl.Text = "";
        }
        #endregion

        #region[Header Location]

        [Description("헤더 위치"), Category("Header")
        , Browsable(true)
        ]
        public HeaderLocations HeaderLocation
        {
            get { return (HeaderLocations)GetValue(HeaderLocationProperty); }
            set { SetValue(HeaderLocationProperty, value); }
        }
        static void HeaderLocationCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            var Data = (HeaderLocations)e.NewValue;
            // WPF stores the new value before this callback runs, so HeaderLocation already
            // matches Data when CoreHeaderSizeCheck reads it inside HeaderLocationMove.
            control_data.HeaderLocationMove(Data);
            // Read-only controls also call InvalidateVisual so their rendering is redone after the
            // move.
            if (control_data.IsReadOnly) control_data.InvalidateVisual();
        }

        /// <summary>
        /// Keeps the input's cell at row 1, column 1 sized by Star and puts the header in an Auto
        /// row or column on the chosen side, setting every unused row and column to zero. Example:
        /// Top makes row 0 Auto and rows 2, column 0 and column 2 zero, then places HeaderControl
        /// at row 0, column 1. The grid needs at least three row and three column definitions.
        /// </summary>
        public void HeaderLocationMove(HeaderLocations Type)
        {
            // Nothing is changed while HeaderControl is null, not even the grid lengths.
            if (HeaderControl == null) return;
            switch (Type)
            {
                // Left: column 0 becomes Auto and holds the header in the middle row; column 2 and
                // rows 0 and 2 collapse to zero.
                case HeaderLocations.Left:
                    {
                        grid.RowDefinitions[0].Height = new GridLength(0);
                        grid.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Star);
                        grid.RowDefinitions[2].Height = new GridLength(0);
                        grid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);
                        grid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
                        grid.ColumnDefinitions[2].Width = new GridLength(0);
                        Grid.SetRow(HeaderControl, 1);
                        Grid.SetColumn(HeaderControl, 0);
                    }
                    break;
                // Right mirrors Left, with the header in Auto column 2 and column 0 set to zero.
                case HeaderLocations.Right:
                    {
                        grid.RowDefinitions[0].Height = new GridLength(0);
                        grid.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Star);
                        grid.RowDefinitions[2].Height = new GridLength(0);
                        grid.ColumnDefinitions[0].Width = new GridLength(0);
                        grid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
                        grid.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Auto);
                        Grid.SetRow(HeaderControl, 1);
                        Grid.SetColumn(HeaderControl, 2);
                    }
                    break;
                case HeaderLocations.Top:
                    {
                        grid.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Auto);
                        grid.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Star);
                        grid.RowDefinitions[2].Height = new GridLength(0);
                        grid.ColumnDefinitions[0].Width = new GridLength(0);
                        grid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
                        grid.ColumnDefinitions[2].Width = new GridLength(0);
                        Grid.SetRow(HeaderControl, 0);
                        Grid.SetColumn(HeaderControl, 1);
                    }
                    break;
                // Bottom mirrors Top, with the header in Auto row 2 under the input and row 0 set
                // to zero.
                case HeaderLocations.Bottom:
                    {
                        grid.RowDefinitions[0].Height = new GridLength(0);
                        grid.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Star);
                        grid.RowDefinitions[2].Height = new GridLength(1, GridUnitType.Auto);
                        grid.ColumnDefinitions[0].Width = new GridLength(0);
                        grid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
                        grid.ColumnDefinitions[2].Width = new GridLength(0);
                        Grid.SetRow(HeaderControl, 2);
                        Grid.SetColumn(HeaderControl, 1);
                    }
                    break;
            }
            #region[VerticalAlignment, HorizontalAlignment]
            // Re-applies HeaderSize to the axis the header now sits on. Sizing follows the
            // HeaderLocation property, not the Type argument, so a direct call with a different
            // Type moves the header without changing which axis gets the size.
            CoreHeaderSizeCheck(HeaderSize);
            #endregion
        }
        #endregion

        #region[Header Margin]
        [Description("헤더 마진"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Thickness HeaderMargin
        {
            get { return (System.Windows.Thickness)GetValue(HeaderMarginProperty); }
            set { SetValue(HeaderMarginProperty, value); }
        }
        static void HeaderMarginCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            if (e.NewValue == e.OldValue) return;
            control_data.HeaderControl.Margin = (System.Windows.Thickness)e.NewValue;
        }
        [Description("헤더 텍스트 마진"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Thickness HeaderTextPadding
        {
            get { return (System.Windows.Thickness)GetValue(HeaderTextPaddingProperty); }
            set { SetValue(HeaderTextPaddingProperty, value); }
        }
        static void HeaderTextPaddingCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            if (e.NewValue == e.OldValue) return;
            // HeaderTextPadding is written to HeaderControl.TextMargin, not to a Padding property.
            control_data.HeaderControl.TextMargin = (System.Windows.Thickness)e.NewValue;
        }
        #endregion

        #region[Header Size]

        [Description("헤더 크기"), Category("Header")
        , Browsable(true)
        ]
        public Double HeaderSize
        {
            get { return (Double)GetValue(HeaderSizeProperty); }
            set { SetValue(HeaderSizeProperty, value); }
        }
        static void HeaderSizeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            // Any size change is applied at once, along the axis chosen by the current
            // HeaderLocation.
            if (e.NewValue != e.OldValue) control_data.CoreHeaderSizeCheck((double)e.NewValue);
        }
        /// <summary>
        /// Gives the header its depth along the side it is on: Left or Right sets Width to the
        /// value, and Top or Bottom sets Height. A fixed size left on the other axis from an
        /// earlier placement is cleared to NaN (auto) and that axis is stretched. Example: with
        /// HeaderSize 40, Top sets Height 40; switching to Left sets Width 40 and turns Height back
        /// to NaN, so the header fills its row. Any other HeaderLocations value changes nothing.
        /// </summary>
        public void CoreHeaderSizeCheck(Double ValueData)
        {
            switch (HeaderLocation)
            {
                case HeaderLocations.Left:
                case HeaderLocations.Right:
                    if (!double.IsNaN(HeaderControl.Height))
                    {
                        HeaderControl.Height = double.NaN;
                        HeaderControl.VerticalAlignment = VerticalAlignment.Stretch;
                    }
                    HeaderControl.Width = ValueData;
                    break;
                case HeaderLocations.Top:
                case HeaderLocations.Bottom:
                    if (!double.IsNaN(HeaderControl.Width))
                    {
                        HeaderControl.Width = double.NaN;
                        HeaderControl.HorizontalAlignment = HorizontalAlignment.Stretch;
                    }
                    HeaderControl.Height = ValueData;
                    break;
            }
        }
        #endregion

        #region[Header Border]

        [Description("헤더 테두리 굵기"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Thickness HeaderBorderThickness
        {
            get { return (System.Windows.Thickness)GetValue(HeaderBorderThicknessProperty); }
            set { SetValue(HeaderBorderThicknessProperty, value); }
        }
        static void HeaderBorderThicknesCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            if (e.NewValue == e.OldValue) return;
            // The new thickness is unboxed to Thickness and copied to the header's own border.
            control_data.HeaderControl.BorderThickness = (System.Windows.Thickness)e.NewValue;
        }

        [Description("헤더 테두리 색상"), Category("Header")
        , Browsable(true)
        ]
        public System.Windows.Media.Brush HeaderBorderBrush
        {
            get { return (System.Windows.Media.Brush)GetValue(HeaderBorderBrushProperty); }
            set { SetValue(HeaderBorderBrushProperty, value); }
        }
        static void HeaderBorderBrushCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxEx control_data = d as TextBoxEx;
            if (e.NewValue == e.OldValue) return;
            control_data.HeaderControl.BorderBrush = (System.Windows.Media.Brush)e.NewValue;
        }

        #endregion
        #endregion
        #region[Event]
        /// <summary>
        /// These are public delegate fields, not C# events. They are null until the owner assigns
        /// one, so they must be null-checked before being invoked, and a plain assignment replaces
        /// any handler already set.
        /// </summary>
        public Action<TextBoxEx> EventTextChanged = null;
        public Action<TextBoxEx> EventLostFoucs = null;
        public Action<TextBoxEx> EventGotFoucs = null;
        /// <summary>
        /// The button callback receives a NameValue instead of the control itself.
        /// </summary>
        public Action<NameValue> EventButtonClick = null;
        #endregion



        private NumberTypes _NumberType = NumberTypes.Int;
        #region[Control-Set]
        /// <summary>
        /// 기본 TextboxEX 사용 Public으로 필요기능 점검시 사용
        /// </summary>
        public NormalTextbox Control_TextBox = null;
        /// <summary>
        /// Public references to the possible input widgets, all starting as null, so code that
        /// reads one should check for null first.
        /// </summary>
        public PasswordBox Control_Password = null;
        public HexTextbox Control_HexTextBox = null;
        public ComboBox Control_ComboBox = null;
        public CheckBox Control_CheckBox = null;
        public DateTimePicker Control_DatePicker = null;
        public TimePicker Control_DatePickerTime = null;
        public MaskedTextBox Control_MaskTextbox = null;
        public ColorPickerCombox Control_ColorPicker = null;
        public CheckComboBox Control_MultiCheckComboBox = null;
        /// <summary>
        /// Control_MultiLine has the same type as Control_TextBox but is a separate reference, so
        /// setting one does not fill the other.
        /// </summary>
        public NormalTextbox Control_MultiLine = null;
        public DoubleUpDown Control_NumberUpDown = null;
        public ArrayCombobox Control_Array = null;
        public IPTextBox Control_IPTextBox = null;
        public Slider Control_Slider = null;
        public ListBox Control_MultiCheckList= null;
        public ListBox Control_RadioList = null;
        public ComboBox Control_FontSelect = null;
        public Button Control_Btn = null;
        #endregion

        private bool _isComboxTextMode = false;


        private bool _IsCustomMode = false;

        private double _LargeChange = 1;
        private double _SmallChange = 0.1;

        private Boolean _IsMoveToPointEnabled = false;

        private Boolean _IsDirectionReversed = false;

        private AutoToolTipPlacement _AutoToolTipPlacement = AutoToolTipPlacement.TopLeft;

        private int _AutoToolTipPrecision = 0;

        private Boolean _IsSnapToTickEnabled = true;

        private Orientation _SilderOrientation = Orientation.Horizontal;

        private double _SilderTickFrequency = 1;

        private TickPlacement _SilderTickPlacement = TickPlacement.None;

        /// <summary>
        /// A new DoubleCollection is made for each instance, so no two TextBoxEx controls share one
        /// tick list.
        /// </summary>
        private DoubleCollection _SilderTicks = new DoubleCollection();

        private int _SilderDelay = 500;

        private int _SilderInterval = 33;

        private Boolean _IsSelectionRangeEnabled = false;

        private double _SelectionStart = 0;

        private double _SelectionEnd = 0;

        /// <summary>
        /// Each instance gets its own list, so entries added for one control never appear in
        /// another.
        /// </summary>
        private List<String> _OnlyFontListView = new List<string>();
        /// <summary>
        /// Each control owns its own ToolTip object instead of sharing a static one.
        /// </summary>
        private ToolTip TextBoxExToolTip = new ToolTip();
          
        #region[Public - General property]

        private Boolean _PrintMode = false; 

        public string _Default = "";
        public string _Unit = "";
        /// <summary>
        /// int.MaxValue is the starting limit, so no ordinary text length is cut until a smaller
        /// value is set.
        /// </summary>
        public int _MaxLength = int.MaxValue;
        private string PrintData = "";

        private bool isListDataAdd = false;
        private bool _FocusShowToolTip = false;
        private bool m_MustInput = false;
        public string _FormatString = "";

        double[] _NumberArea = null;
        #endregion

        #region[Limit Input Byte]
        private int TextMaxInputByte = -1;

        #endregion

        #region[MultiLine List Type Temp]
        private int _ListArrayColum = 1;

        private int _ListArrayRow = 0;
        #endregion


        private bool isErrorValid = false;
        #region[ComboxMode]
        private bool _isComboxTextModeChange = false;
        private string isComboxTextModeData = "";
        #endregion

        #region Property

        private string _Delimiter = ",";
        #endregion
        #region allbt

        /// <summary>
        /// Null until it is assigned. As a SortedList it keeps its keys ordered by the default
        /// string comparer; Add throws on a duplicate key, while the indexer overwrites the
        /// existing entry.
        /// </summary>
        public System.Collections.Generic.SortedList<string, object> TagLists = null;
        #endregion

        public TextBoxEx()
        {
            // Builds the named XAML elements, including grid and HeaderControl, that the header
            // callbacks and HeaderLocationMove write to, so it has to run before anything else
            // here.
            InitializeComponent();
            // Until a TextInputMode builds another input, the field is a plain text box: views
            // that set no mode read and write Control_TextBox through Text and EventTextChanged.
            CreateTextBox();
            // Loaded fires each time the control joins a loaded visual tree, which is always after
            // the constructor has returned; IsEnabledChanged fires on every later enable or
            // disable.
            this.Loaded += TextBoxEx_Loaded;
            this.IsEnabledChanged += TextBoxEx_IsEnabledChanged;
        }
    }
}
