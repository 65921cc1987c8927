/*
 * Draws the control's read-only and print appearance and holds the designer-facing settings for
 * the inner controls each input mode builds. When `PrintType` is set, `OnRender` fills the area
 * beside the header with `ReadOnlyBackground`, draws each non-zero border side and lays out
 * `PrintData` by the read-only alignment and margin settings. Changing any read-only dependency
 * property reaches `ReadOnlyCallback`, which re-applies `ReadOnly` for `IsReadOnly` and always
 * invalidates the visual so `OnRender` runs again. Most mode settings store a backing field first
 * and forward it to the inner control only if that control already exists. `EnableRefresh` colours
 * the header: print mode wins over read-only, and read-only wins over the enabled or disabled
 * colours.
 */
#region

using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Xceed.Wpf.Toolkit;
using Brushes = System.Windows.Media.Brushes;
using Point = System.Windows.Point;
using TextBox = System.Windows.Controls.TextBox;
using TreeView = System.Windows.Controls.TreeView;
using System.Windows.Documents;
using ComboBox = System.Windows.Controls.ComboBox;

#endregion

namespace sydetro.Wpf.Tool.UI;

/// <summary>
///     TextBoxEx.xaml에 대한 상호 작용 논리.
/// </summary>
public partial class TextBoxEx
{
    /// <summary>
    /// Custom drawing runs before `base.OnRender`, and only when a print type is set. Every shape
    /// is placed inside `drawDiv`, the part of the control not covered by the header.
    /// </summary>
    protected override void OnRender(DrawingContext gr)
    {
        #region 인쇄 모드일 경우

        // With no print type nothing is drawn here, and the base render is skipped as well,
        // because this return comes before the call at the end.
        if (PrintType == DrawingTextData.None)
            return;

        //지금 곡스실 예외가 있어 사이즈 잡기
        if (ActualWidth - HeaderControl.ActualWidth < 0)
            return;

        // `drawDiv` stays an empty rect if `HeaderLocation` matches none of the four cases, so the
        // fill and borders below then collapse to a point at the origin.
        var drawDiv = new Rect();
        switch (HeaderLocation)
        {
            case HeaderLocations.Left:
                // Example: `ActualWidth` 200, header width 60 and height 30 give `Rect(60, 0, 140,
                // 30)`, so drawing starts just right of the header.
                drawDiv = new Rect(new Point(HeaderControl.ActualWidth, 0), new Size(ActualWidth - HeaderControl.ActualWidth, ActualHeight));
                break;
            case HeaderLocations.Right:
                // The header sits on the right, so the area starts at the left edge and stops
                // where the header begins, at x = `ActualWidth` minus the header width.
                drawDiv = new Rect(new Point(0, 0), new Size(ActualWidth - HeaderControl.ActualWidth, ActualHeight));
                break;
            case HeaderLocations.Top:
                // For Top and Bottom, the height is reduced by the header's height, but only the
                // width was checked earlier. The height is clamped at zero so a header taller than
                // the control leaves an empty area.
                drawDiv = new Rect(new Point(0, HeaderControl.ActualHeight), new Size(ActualWidth, Math.Max(0, ActualHeight - HeaderControl.ActualHeight)));
                break;
            case HeaderLocations.Bottom:
                drawDiv = new Rect(new Point(0, 0), new Size(ActualWidth, Math.Max(0, ActualHeight - HeaderControl.ActualHeight)));
                break;
        }


        Brush reSetFillBack = null;
        // `isTotalView`, `isReadOnly` and `isPrint` all fill with the same `ReadOnlyBackground`;
        // any other value leaves the fill null, so only borders and text are drawn.
        switch (PrintType)
        {
            case DrawingTextData.isTotalView:
            case DrawingTextData.isReadOnly:
            case DrawingTextData.isPrint:
                reSetFillBack = ReadOnlyBackground;
                break;
            case DrawingTextData.None:
                break;
        }

        //브러시가 완료됬는지 확인하여 자원 기능 더 끌어올림
        if (reSetFillBack != null)
            if (reSetFillBack.CanFreeze)
                reSetFillBack.Freeze();

        // A null pen draws no outline; a null brush leaves the rectangle unfilled.
        gr.DrawRectangle(reSetFillBack, null, drawDiv);


        // Collects snap guidelines at each border that is drawn, so the edges can be aligned to
        // device pixels.
        var guidelineSet = new GuidelineSet();


        // Each side is drawn only when its thickness is non-zero, with its own pen width, so the
        // four sides can differ.
        if (ReadOnlyBorderThickness.Top != 0)
        {
            var top = ReadOnlyBorderThickness.Top;
            var topHalf = top / 2;
            // Freezing a pen or brush makes it immutable, so WPF can skip change tracking during
            // rendering. The brush instance itself is frozen, so later code must assign a new
            // brush rather than modify this one.
            var topPen = new Pen(ReadOnlyBoarderColor, top);

            if (topPen.CanFreeze)
                topPen.Freeze();

            // Moving the line half its thickness inward keeps the whole stroke inside `drawDiv`.
            // Example: thickness 2 puts the centre line at `drawDiv.Y + 1`, so the stroke covers
            // `Y` to `Y + 2`.
            var pointTopLeft = drawDiv.TopLeft + new Vector(0, topHalf);
            var pointTopRight = drawDiv.TopRight + new Vector(0, topHalf);
            //드로잉 선 스냅
            guidelineSet.GuidelinesX.Add(pointTopLeft.X + topHalf);
            guidelineSet.GuidelinesY.Add(pointTopLeft.Y + topHalf);
            guidelineSet.GuidelinesX.Add(pointTopRight.X + topHalf);
            guidelineSet.GuidelinesY.Add(pointTopRight.Y + topHalf);
            gr.DrawLine(topPen, pointTopLeft, pointTopRight);
        }

        if (ReadOnlyBorderThickness.Right != 0)
        {
            var right = ReadOnlyBorderThickness.Right;
            var rightHalf = right / 2;
            var rightPen = new Pen(ReadOnlyBoarderColor, right);

            if (rightPen.CanFreeze)
                rightPen.Freeze();

            // The right edge is moved left by half the thickness, so the stroke ends exactly on
            // `drawDiv.Right` instead of spilling past it.
            var pointRightTop = drawDiv.TopRight + new Vector(-rightHalf, 0);
            var pointRightBottom = drawDiv.BottomRight + new Vector(-rightHalf, 0);
            //드로잉 선 스냅
            guidelineSet.GuidelinesX.Add(pointRightTop.X + rightHalf);
            guidelineSet.GuidelinesY.Add(pointRightTop.Y + rightHalf);
            guidelineSet.GuidelinesX.Add(pointRightBottom.X + rightHalf);
            guidelineSet.GuidelinesY.Add(pointRightBottom.Y + rightHalf);
            gr.DrawLine(rightPen, pointRightTop, pointRightBottom);
        }


        if (ReadOnlyBorderThickness.Bottom != 0)
        {
            var bottom = ReadOnlyBorderThickness.Bottom;
            var bottomHalf = bottom / 2;
            var bottomPen = new Pen(ReadOnlyBoarderColor, bottom);

            if (bottomPen.CanFreeze)
                bottomPen.Freeze();

            // The bottom line is lifted by half its thickness, so the stroke's lower edge lies on
            // `drawDiv.Bottom`.
            var pointtBottomRight = drawDiv.BottomRight + new Vector(0, -bottomHalf);
            var pointtBottomLeft = drawDiv.BottomLeft + new Vector(0, -bottomHalf);
            //드로잉 선 스냅
            guidelineSet.GuidelinesX.Add(pointtBottomRight.X + bottomHalf);
            guidelineSet.GuidelinesY.Add(pointtBottomRight.Y + bottomHalf);
            guidelineSet.GuidelinesX.Add(pointtBottomLeft.X + bottomHalf);
            guidelineSet.GuidelinesY.Add(pointtBottomLeft.Y + bottomHalf);
            gr.DrawLine(bottomPen, pointtBottomRight, pointtBottomLeft);
        }

        if (ReadOnlyBorderThickness.Left != 0)
        {
            var left = ReadOnlyBorderThickness.Left;
            var leftHalf = left / 2;
            // The pen width is the same value as `left`, read again from the property. The line is
            // moved right by `leftHalf`, so a header on the left is not overdrawn.
            var leftPen = new Pen(ReadOnlyBoarderColor, ReadOnlyBorderThickness.Left);

            //브러시가 완료됬는지 확인하여 자원 기능 더 끌어올림
            if (leftPen.CanFreeze)
                leftPen.Freeze();

            var pointLeftTop = drawDiv.TopLeft + new Vector(leftHalf, 0);
            var pointLeftBottom = drawDiv.BottomLeft + new Vector(leftHalf, 0);
            //드로잉 선 스냅
            guidelineSet.GuidelinesX.Add(pointLeftTop.X + leftHalf);
            guidelineSet.GuidelinesY.Add(pointLeftTop.Y + leftHalf);
            guidelineSet.GuidelinesX.Add(pointLeftBottom.X + leftHalf);
            guidelineSet.GuidelinesY.Add(pointLeftBottom.Y + leftHalf);
            gr.DrawLine(leftPen, pointLeftTop, pointLeftBottom);
        }

        gr.PushGuidelineSet(guidelineSet);
        gr.Pop();


        // Text is drawn only when `PrintData` has content; the background and borders above are
        // drawn either way.
        if (!PrintData.IsNullOrEmpty())
        {
            // The typeface is always Normal style, weight and stretch. Only the family, size and
            // brush come from the read-only properties, and the text always flows left to right.
            FormattedText text = new(PrintData,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(ReadOnlyFontType,
                    FontStyles.Normal,
                    FontWeights.Normal,
                    FontStretches.Normal),
                ReadOnlyFontSize,
                ReadOnlyForeground);

            //가로 세로 정렬
            double textX = 0;
            // `ReadOnlyFontMargin` applies only to the edge the text is aligned to; centred text
            // ignores the margin. An alignment outside these cases leaves `textX` at 0, the
            // control's own left edge rather than `drawDiv`'s.
            switch (ReadOnlyTextHorizontalAlignment)
            {
                case HorizontalAlignment.Center:
                case HorizontalAlignment.Stretch:
                    // Centre example: `drawDiv.X` 60, width 140 and text width 40 give 60 + 70 −
                    // 20 = 110.
                    textX = drawDiv.X + drawDiv.Width / 2 - text.Width / 2;
                    break;
                case HorizontalAlignment.Left:
                    textX = ReadOnlyFontMargin.Left + drawDiv.X;
                    break;
                case HorizontalAlignment.Right:
                    // Right example: `drawDiv.Right` 200, text width 40 and right margin 5 give
                    // 155. Text wider than the area starts left of `drawDiv` and is not clipped
                    // here.
                    textX = drawDiv.Right - text.Width - ReadOnlyFontMargin.Right;
                    break;
            }

            double textY = 0;
            // Works like the horizontal case. Bottom subtracts the text height and the bottom
            // margin from `drawDiv.Bottom`; Top adds the top margin to `drawDiv.Y`.
            switch (ReadOnlyTextVerticalAlignment)
            {
                case VerticalAlignment.Bottom:
                    textY = drawDiv.Bottom - text.Height - ReadOnlyFontMargin.Bottom;
                    break;
                case VerticalAlignment.Center:
                case VerticalAlignment.Stretch:
                    // Stretch is treated as Center. Example: `drawDiv.Y` 0, height 30 and text
                    // height 16 give 15 − 8 = 7.
                    textY = drawDiv.Y + drawDiv.Height / 2 - text.Height / 2;
                    break;
                case VerticalAlignment.Top:
                    textY = drawDiv.Y + ReadOnlyFontMargin.Top;
                    break;
            }

            gr.DrawText(text, new Point(textX, textY));
        }

        #endregion

        // Called after the custom drawing, and only on paths that did not return early.
        base.OnRender(gr);
    }

    #region _EVENT 텍스트 변경 이벤트처리

    /// <summary>
    /// Raises `EventTextChanged` with this control as sender; with no subscribers the
    /// null-conditional call does nothing.
    /// </summary>
    private void FireEventTextChangedAction()
    {
        EventTextChanged?.Invoke(this);
    }

    /// <summary>
    /// A second change event, raised right after `EventTextChanged` by `FireTextTotalEvent`, with
    /// the same handler type and the same sender.
    /// </summary>
    public event EventTextChangedHandler EventTextChangedExtend;

    private void FireEventTextChanged()
    {
        EventTextChangedExtend?.Invoke(this);
    }

    /// <summary>
    ///     텍스트 변경 이벤트
    /// </summary>
    private void FireTextTotalEvent()
    {
        // Order is fixed: `EventTextChanged` subscribers are invoked before
        // `EventTextChangedExtend` subscribers.
        FireEventTextChangedAction();
        FireEventTextChanged();
    }

    #endregion

    #region RegionFunction

    /// <summary>
    /// Applies the header colours and header placement once the control has loaded, so values set
    /// before that take effect.
    /// </summary>
    private void TextBoxEx_Loaded(object sender, RoutedEventArgs e)
    {
        EnableRefresh(IsEnabled);
        HeaderLocationMove(HeaderLocation);
    }

    private void TextBoxEx_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // The new `IsEnabled` value comes boxed in the event args and is converted before the
        // header colours are refreshed.
        EnableRefresh(e.NewValue.ToBool());
    }

    /// <summary>
    /// Returns at once when `HeaderControl` is null, so calling this before the header exists does
    /// nothing.
    /// </summary>
    private void EnableRefresh(bool isEnable)
    {
        if (HeaderControl is null) return;
        // Print mode forces a white background and black text and ignores both the enabled and the
        // read-only state.
        if (IsPrintMode)
        {
            HeaderControl.Background = Brushes.White;
            HeaderControl.Foreground = Brushes.Black;
            return;
        }

        if (isEnable)
        {
            HeaderControl.Background = HeaderBack;
            HeaderControl.Foreground = HeaderFontColor;
        }
        else
        {
            HeaderControl.Background = HeaderBackDisable;
            HeaderControl.Foreground = HeaderFontColorDisable;
        }

        // Read-only runs after the enabled or disabled colours and overwrites them, so a read-only
        // header looks the same whether enabled or not.
        if (IsReadOnly)
        {
            HeaderControl.Background = HeaderBackReadOnly;
            HeaderControl.Foreground = HeaderFontColorReadOnly;
            return;
        }
    }

    #endregion

    #region 텍스트 타입 설정

    #region _T 숫자 타입

    /// <summary>
    /// Stores the number type only; setting the same value again returns early, and no inner
    /// control is updated here.
    /// </summary>
    [Description("숫자 타입을 정의 합니다.")]
    [Category("DESC_NumberInputMode")]
    [Browsable(true)]
    public NumberTypes NumberInputMode_NumberType
    {
        get => _NumberType;

        set
        {
            if (_NumberType == value)
                return;
            _NumberType = value;
        }
    }

    #endregion

    #region _T ComboCheckBoxText

    /// <summary>
    /// The four check settings are plain fields read elsewhere. Setting them does not change an
    /// inner checkbox that already exists.
    /// </summary>
    [Description("CheckBox일때 체크되었을때 표시 텍스트입니다")]
    [Category("DESC_CheckBox")]
    [Browsable(true)]
    [Localizable(true)]
    public string CheckYesDisplay
    {
        get => _CheckYesDisplay;
        set => _CheckYesDisplay = value;
    }

    [Description("CheckBox일때 체크되었을때 Data입니다")]
    [Category("DESC_CheckBox")]
    [Browsable(true)]
    public string CheckYesData
    {
        get => _CheckYesData;
        set => _CheckYesData = value;
    }

    [Description("CheckBox일때 미체크되었을때 표시 텍스트입니다")]
    [Category("DESC_CheckBox")]
    [Browsable(true)]
    [Localizable(true)]
    public string CheckNoDisplay
    {
        get => _CheckNoDisplay;
        set => _CheckNoDisplay = value;
    }

    [Description("CheckBox일때 미체크되었을때 Data입니다")]
    [Category("DESC_CheckBox")]
    [Browsable(true)]
    public string CheckNoData
    {
        get => _CheckNoData;
        set => _CheckNoData = value;
    }

    [Description("CheckBox일때 체크박스 타이틀을 나타냅니다.")]
    [Category("DESC_CheckBox")]
    [Browsable(true)]
    public string CheckBoxTitle
    {
        get => (string)GetValue(CheckTitleProperty);
        set => SetValue(CheckTitleProperty, value);
    }

    /// <summary>
    /// Property-changed callback for `CheckBoxTitle`; the new title is pushed into the checkbox
    /// content only if the checkbox has been created.
    /// </summary>
    private static void CheckTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var core = d as TextBoxEx;

        if (e.NewValue == e.OldValue)
            return;
        if (core.Control_CheckBox is not null)
            core.Control_CheckBox.Content = e.NewValue;
    }

    #endregion

    #region _T ComboBoxText

    /// <summary>
    /// The flag is always stored, but the combo box is changed only if it already exists.
    /// </summary>
    [Description("True(복사 가능한 텍스트 형식입니다. / false(복사불가능한 기본형식입니다.))")]
    [Category("DESC_ComBox")]
    [Browsable(true)]
    [Localizable(true)]
    public bool isComboxTextMode
    {
        get => _isComboxTextMode;
        set
        {
            _isComboxTextMode = value;
            if (Control_ComboBox is null)
                return;
            // Text mode makes the combo editable and keeps its drop-down open while typing; the
            // default mode is non-editable and read-only.
            if (_isComboxTextMode)
            {
                Control_ComboBox.IsEditable = true;
                Control_ComboBox.IsReadOnly = false;
                Control_ComboBox.StaysOpenOnEdit = true;
            }
            else
            {
                Control_ComboBox.IsEditable = false;
                Control_ComboBox.IsReadOnly = true;
                Control_ComboBox.StaysOpenOnEdit = false;
            }

            //번역기 모드일경우 
            if (_isComboxTextMode)
            {
                // 임의로 수정 불가능
                Control_ComboBox.ItemTemplate = null;
                //리스팅 할 key값
                Control_ComboBox.DisplayMemberPath = "Name";
            }
            else
            {
                // WPF does not allow `DisplayMemberPath` and `ItemTemplate` to be set together, so
                // the path is cleared before the template is restored; the text-mode branch clears
                // the template first for the same reason.
                if (Control_ComboBox.DisplayMemberPath != null)
                    Control_ComboBox.DisplayMemberPath = null;

                // An existing template is kept. `TryFindResource` returns null when the key is not
                // found, which leaves the combo without a template.
                if (Control_ComboBox.ItemTemplate is null)
                    Control_ComboBox.ItemTemplate = (DataTemplate)TryFindResource("ComboBoxDataTemp");
            }
        }
    }

    /// <summary>
    /// Setting true calls `NormalCreateComboBox` each time, even if the value was already true;
    /// setting false only stores the flag.
    /// </summary>
    [Description("True(iasm규격의 형태가 아닌 개발자가 임의로 수정하여 개발 할 수 있습니다. / false(iasm형식의 콤보박스를 구현합니다.))")]
    [Category("DESC_ComBox")]
    [Browsable(true)]
    [Localizable(true)]
    public bool IsComboxCustomMode
    {
        get => _IsCustomMode;
        set
        {
            _IsCustomMode = value;
            if (_IsCustomMode)
                //콤보박스 생성
                NormalCreateComboBox();
        }
    }

    #endregion

    #region _T ConutUpDown

    [Description("최대값을 설정합니다.")]
    [Category("DESC_NumberUpDown")]
    [Browsable(true)]
    [Localizable(true)]
    public double? NumerUpDownMAX
    {
        get { return _NumerUpDownMAX; }
        set
        {
            // Stores the nullable bound and copies it to the up-down control if that control
            // exists. The minimum and increment setters below follow the same pattern.
            _NumerUpDownMAX = value;
            if (Control_NumberUpDown is not null)
                Control_NumberUpDown.Maximum = _NumerUpDownMAX;
        }
    }

    [Description("최소값을 설정합니다.")]
    [Category("DESC_NumberUpDown")]
    [Browsable(true)]
    [Localizable(true)]
    public double? NumerUpDownMIN
    {
        get { return _NumerUpDownMIN; }
        set
        {
            _NumerUpDownMIN = value;
            if (Control_NumberUpDown is not null)
                Control_NumberUpDown.Minimum = _NumerUpDownMIN;
        }
    }

    [Description("증가 및 감소값을 설정합니다.")]
    [Category("DESC_NumberUpDown")]
    [Browsable(true)]
    [Localizable(true)]
    public double? NumerUpDownIncrement
    {
        get { return _NumerUpDownIncrement; }
        set
        {
            _NumerUpDownIncrement = value;
            if (Control_NumberUpDown is not null)
                Control_NumberUpDown.Increment = _NumerUpDownIncrement;
        }
    }

    #endregion

    #region _T Slider

    /// <summary>
    /// Every slider setting stores its field first and copies it to `Control_Slider` only when the
    /// slider exists, so the fields keep the values that are set.
    /// </summary>
    [Description("IsMoveToPointEnabled false 상태에서 마우스로 다른 구간 클릭시 증가하는 값")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public double LargeChange
    {
        get => _LargeChange;
        set
        {
            _LargeChange = value;
            if (Control_Slider is not null)
                Control_Slider.LargeChange = _LargeChange;
        }
    }

    [Description("IsMoveToPointEnabled false 키보드로 조절 할 경우 증가하는 값")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public double SmallChange
    {
        get => _SmallChange;
        set
        {
            _SmallChange = value;
            if (Control_Slider is not null)
                Control_Slider.SmallChange = _SmallChange;
        }
    }


    [Description(
        "Slider 트랙 위에 마우스 포인터를 올려 놓고 클릭하면 Slider의 Thumb이 해당 위치로 즉시 이동하는지 여부를 나타내는 값을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public bool IsMoveToPointEnabled
    {
        get => _IsMoveToPointEnabled;
        set
        {
            _IsMoveToPointEnabled = value;
            if (Control_Slider is not null)
                Control_Slider.IsMoveToPointEnabled = _IsMoveToPointEnabled;
        }
    }

    [Description("값이 변하는 방향을 가져오거나 설정합니다. ")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public bool IsDirectionReversed
    {
        get => _IsDirectionReversed;
        set
        {
            _IsDirectionReversed = value;
            if (Control_Slider is not null)
                Control_Slider.IsDirectionReversed = _IsDirectionReversed;
        }
    }

    [Description(
        "Thumb을 누를 때 Slider의 현재 값이 들어 있는 도구 설명을 표시할지 여부를 가져오거나 설정합니다. 도구 설명이 표시되는 경우 이 속성은 도구 설명의 위치도 지정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public AutoToolTipPlacement AutoToolTipPlacement
    {
        get => _AutoToolTipPlacement;
        set
        {
            _AutoToolTipPlacement = value;
            if (Control_Slider is not null)
                Control_Slider.AutoToolTipPlacement = _AutoToolTipPlacement;
        }
    }

    [Description("도구 설명에서 Slider의 Value에서 소수점 오른쪽에 표시되는 자릿수를 가져오거나 설정합니다. ")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public int AutoToolTipPrecision
    {
        get => _AutoToolTipPrecision;
        set
        {
            _AutoToolTipPrecision = value;
            if (Control_Slider is not null)
                Control_Slider.AutoToolTipPrecision = _AutoToolTipPrecision;
        }
    }

    [Description("Slider에서 Thumb을 자동으로 가장 가까운 눈금으로 옮길지 여부를 나타내는 값을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public bool IsSnapToTickEnabled
    {
        get => _IsSnapToTickEnabled;
        set
        {
            _IsSnapToTickEnabled = value;
            if (Control_Slider is not null)
                Control_Slider.IsSnapToTickEnabled = _IsSnapToTickEnabled;
        }
    }

    [Description("Slider의 방향을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public Orientation SilderOrientation
    {
        get => _SilderOrientation;
        set
        {
            // Forwards through the property getter, which returns the field just set, so the
            // slider gets the same value.
            _SilderOrientation = value;
            if (Control_Slider is not null)
                Control_Slider.Orientation = SilderOrientation;
        }
    }

    [Description("눈금 사이의 간격을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public double SilderTickFrequency
    {
        get => _SilderTickFrequency;
        set
        {
            _SilderTickFrequency = value;
            if (Control_Slider is not null)
                Control_Slider.TickFrequency = _SilderTickFrequency;
        }
    }

    [Description("Slider의 Track을 기준으로 눈금의 위치를 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public TickPlacement SilderTickPlacement
    {
        get => _SilderTickPlacement;
        set
        {
            _SilderTickPlacement = value;
            if (Control_Slider is not null)
            {
                Control_Slider.TickPlacement = _SilderTickPlacement;
            }
        }
    }

    [Description("SliderSlider에 표시할 눈금의 위치를 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public DoubleCollection SilderTicks
    {
        get => _SilderTicks;
        set
        {
            // The collection instance itself is stored and handed to the slider, so the slider and
            // this property share one `DoubleCollection`.
            _SilderTicks = value;
            if (Control_Slider is not null)
                Control_Slider.Ticks = _SilderTicks;
        }
    }

    [Description("RepeatButton을 누른 후 Thumb을 이동하는 DecreaseLarge 등의 명령이 실행될 때까지 대기하는 시간(밀리초)을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public int SilderDelay
    {
        get => _SilderDelay;
        set
        {
            _SilderDelay = value;
            if (Control_Slider is not null)
                Control_Slider.Delay = _SilderDelay;
        }
    }

    [Description("사용자가 Slider의 RepeatButton을 클릭할 때 늘리기 또는 줄이기 명령 사이에 적용되는 시간(밀리초)을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public int SilderInterval
    {
        get => _SilderInterval;
        set
        {
            _SilderInterval = value;
            if (Control_Slider is not null)
                Control_Slider.Interval = _SilderInterval;
        }
    }


    [Description("Slider에서 Slider를 따라 선택 범위를 표시할지 여부를 나타내는 값을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public bool IsSelectionRangeEnabled
    {
        get => _IsSelectionRangeEnabled;
        set
        {
            _IsSelectionRangeEnabled = value;
            if (Control_Slider is not null)
                Control_Slider.IsSelectionRangeEnabled = _IsSelectionRangeEnabled;
        }
    }

    [Description("Slider에 지정된 선택 범위에서 가장 작은 값을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public double SelectionStart
    {
        get => _SelectionStart;
        set
        {
            _SelectionStart = value;
            if (Control_Slider is not null)
                Control_Slider.SelectionStart = _SelectionStart;
        }
    }

    [Description("Slider에 지정된 선택 범위에서 가장 큰 값을 가져오거나 설정합니다.")]
    [Category("DESC_Silder")]
    [Browsable(true)]
    [Localizable(true)]
    public double SelectionEnd
    {
        get => _SelectionEnd;
        set
        {
            _SelectionEnd = value;
            if (Control_Slider is not null)
                Control_Slider.SelectionEnd = _SelectionEnd;
        }
    }

    #endregion

    #region _T fontType

    [Description("특정 폰트만 보여주고자 할 경우에만 선택 합니다.")]
    [Category("DESC_FONT")]
    [Browsable(true)]
    [Localizable(true)]
    public List<string> OnlyFontListView
    {
        // Keeps the caller's list instance, not a copy, so later changes to that list are seen
        // through this property.
        get { return _OnlyFontListView; }
        set { _OnlyFontListView = value; }
    }

    #endregion

    #endregion

    #region 읽기모드 설정

    #region _T 읽기모드

    [Description("읽기 모드 여부")]
    [Category("READONLY")]
    [Browsable(true)]
    public bool IsReadOnly
    {
        // Backed by a dependency property. Changes reach `ReadOnlyCallback`, which calls
        // `ReadOnly` and redraws the control.
        get => (bool)GetValue(IsReadOnlyProperty);
        set => SetValue(IsReadOnlyProperty, value);
    }

    #endregion

    #region _T 읽기모드 폰트 종류

    [Description("읽기 모드 폰트 종류")]
    [Category("READONLY")]
    [Browsable(true)]
    public FontFamily ReadOnlyFontType
    {
        get => (FontFamily)GetValue(ReadOnlyFontTypeProperty);
        set => SetValue(ReadOnlyFontTypeProperty, value);
    }

    #endregion

    #region _T 읽기모드 배경색

    [Description("읽기 모드 배경색")]
    [Category("READONLY")]
    [Browsable(true)]
    public Brush ReadOnlyBackground
    {
        get => (Brush)GetValue(ReadOnlyBackgroundProperty);
        set => SetValue(ReadOnlyBackgroundProperty, value);
    }

    #endregion

    #region _T 읽기모드 전경색

    [Description("읽기 모드 전경색")]
    [Category("READONLY")]
    [Browsable(true)]
    public Brush ReadOnlyForeground
    {
        get => (Brush)GetValue(ReadOnlyForegroundProperty);
        set => SetValue(ReadOnlyForegroundProperty, value);
    }

    #endregion

    #region _T 테두리 배경색

    [Description("읽기 모드 테두리 배경색")]
    [Category("READONLY")]
    [Browsable(true)]
    public Brush ReadOnlyBoarderColor
    {
        get => (Brush)GetValue(ReadOnlyBoarderColorProperty);
        set => SetValue(ReadOnlyBoarderColorProperty, value);
    }

    #endregion

    #region _T 테두리 두께

    [Description("읽기 모드 테두리 두께")]
    [Category("READONLY")]
    [Browsable(true)]
    public Thickness ReadOnlyBorderThickness
    {
        get => (Thickness)GetValue(ReadOnlyBorderThicknessProperty);
        set => SetValue(ReadOnlyBorderThicknessProperty, value);
    }

    #endregion

    #region _T 읽기모드 폰트 크기

    [Description("읽기 모드 폰트 크기")]
    [Category("READONLY")]
    [Browsable(true)]
    public double ReadOnlyFontSize
    {
        get => (double)GetValue(ReadOnlyFontSizeProperty);
        set => SetValue(ReadOnlyFontSizeProperty, value);
    }

    #endregion

    #region _T 읽기모드 텍스트 마진

    [Description("읽기 모드 텍스트 마진")]
    [Category("READONLY")]
    [Browsable(true)]
    public Thickness ReadOnlyFontMargin
    {
        get => (Thickness)GetValue(ReadOnlyFontMarginProperty);
        set => SetValue(ReadOnlyFontMarginProperty, value);
    }

    #endregion

    #region _T 읽기모드 입력 텍스트 가로 정렬

    [Description("가로 텍스트 정렬")]
    [Category("READONLY")]
    [Browsable(true)]
    public HorizontalAlignment ReadOnlyTextHorizontalAlignment
    {
        get => (HorizontalAlignment)GetValue(ReadOnlyTextHorizontalAlignmentProperty);
        set => SetValue(ReadOnlyTextHorizontalAlignmentProperty, value);
    }

    #endregion

    #region _T 읽기모드 입력 텍스트 세로 정렬

    [Description("가로 텍스트 정렬")]
    [Category("READONLY")]
    [Browsable(true)]
    public VerticalAlignment ReadOnlyTextVerticalAlignment
    {
        get => (VerticalAlignment)GetValue(ReadOnlyTextVerticalAlignmentProperty);
        set => SetValue(ReadOnlyTextVerticalAlignmentProperty, value);
    }

    /// <summary>
    /// Shared change callback for the read-only properties that register it. Only an `IsReadOnly`
    /// change calls `ReadOnly`, but every change invalidates the visual, so `OnRender` redraws with
    /// the new font, colours, border or alignment.
    /// </summary>
    private static void ReadOnlyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var core = d as TextBoxEx;

        if (IsReadOnlyProperty == e.Property)
            core.ReadOnly(e.NewValue.ToBool());

        core.InvalidateVisual();
    }

    #endregion

    #endregion

    #region _T 인쇄모드 설정

    [Localizable(true)]
    [Description("인쇄 모드를 설정합니다.")]
    [Category("VELRANIA")]
    [Browsable(true)]
    public bool IsPrintMode
    {
        get => _PrintMode;

        set
        {
            // The field is set before `ReadOnly` runs, so the current read-only state is
            // re-applied under the new print setting.
            _PrintMode = value;
            ReadOnly(IsReadOnly);
        }
    }

    #endregion

    #region _T 텍스트 모드 설정

    [Description("입력 모드")]
    [Category("VELRANIA")]
    [Browsable(true)]
    [Bindable(BindableSupport.Yes)]
    [ListBindable(BindableSupport.Yes)]
    public Type.InputMode TextInputMode
    {
        // Returns the masked value, so qualifier flags set with the mode are not read back.
        // Example: setting `Combo | Label` stores and returns `Combo`.
        get => _TextInputMode;

        set
        {
            // Label, Language, Calcator, MultiColor, DEC, Eng and Removable only qualify the mode
            // they are combined with (Combo | Language): the input built and read is that mode's.
            _TextInputMode = value & ~(Type.InputMode.Label | Type.InputMode.Language | Type.InputMode.Calcator | Type.InputMode.MultiColor | Type.InputMode.DEC | Type.InputMode.Eng | Type.InputMode.Removable);
            // The mode is applied right away, using only the masked value.
            TextInputModeData(_TextInputMode);
        }
    }

    #endregion

    #region _T 입력 텍스트

    [Localizable(true)]
    [Description("텍스트값을 넣습니다.")]
    [Category("VELRANIA")]
    [Browsable(true)]
    public string Text
    {
        // Both directions go through `GetText`/`SetText` with `GETType.Text`, so what they return
        // or write depends on the current input mode.
        get => GetText(GETType.Text);
        set => SetText(GETType.Text, value);
    }

    //꺼낼때 Text값으로 가져옴
    public string DisPlay => GetText(GETType.Display);

    #endregion

    #region _T 디폴트 텍스트

    [Description("아무것도 입력이 안되어 있을경우 기본값 지정합니다.")]
    [Category("VELRANIA")]
    [Browsable(true)]
    public string Default
    {
        get => _Default;

        set
        {
            // The default is applied only when the current text is exactly the empty string; any
            // other value, null included, is left unchanged.
            _Default = value;
            //텍스트가 비어 있을경우 디폴트 값을 던진다.
            if (GetText(GETType.Text) == "")
                SetText(GETType.Text, _Default);
        }
    }

    #endregion
}
