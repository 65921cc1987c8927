/*
 * Exposes the designer-visible settings of the TextBoxEx user control and routes each one to the
 * child editor that the current input mode has placed inside InputControl. Most setters first
 * store the value in a backing field and then push it to the live child, such as the combo box,
 * multi-check list, radio list, number spinner, slider or date and time pickers, so the field
 * keeps a value even when the matching child does not exist yet. The appearance properties are
 * dependency properties whose static change callbacks forward the new value to InputControl or its
 * hosted child. TextInputModeData builds the child for a mode and then reapplies the read-only
 * state. The list, range and alignment setters reach only a child that the current mode has
 * already built, so the mode is normally chosen before these values are set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using sydetro.Type;
using Xceed.Wpf.Toolkit;

namespace sydetro.Wpf.Tool.UI
{
    public partial class TextBoxEx : System.Windows.Controls.UserControl
    {
        [System.ComponentModel.Description("ToolTip에 사용되는 자세한 설명 내용을 나타냅니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string DescText
        {
            // Returns the stored text, not whatever the tooltip currently shows.
            get { return _DescText; }
            set
            {
                _DescText = value;
                // The tooltip content is replaced only when IsNullOrEmpty returns false; otherwise
                // the tooltip keeps its earlier content.
                if (!_DescText.IsNullOrEmpty()) TextBoxExToolTip.Content = _DescText;
            }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("단위값을 넣습니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string Unit
        {
            get { return _Unit; }
            set
            {
                _Unit = value;
                // Every assignment forwards the unit to SetText under the GETType.Unit selector,
                // even when the value has not changed.
                SetText(GETType.Unit, _Unit);
            }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("최대 입력 길이.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public int MaxLength
        {
            get { return _MaxLength; }
            set
            {
                _MaxLength = value;
                // The length is passed to SetText as text, so 20 is sent as "20" under the
                // GETType.MaxLength selector.
                SetText(GETType.MaxLength, _MaxLength.ToString());
            }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("단위값을 넣습니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public List<NameValue> ListData
        {
            // The getter reads the list back from a different source depending on the mode. Modes
            // without a case, such as the text-box modes, fall through and return the freshly
            // created empty list.
            get
            {
                var starr = new List<NameValue>();
                switch (TextInputMode)
                {
                    case InputMode.Donw:
                        // The drop-down modes read the child's ItemsSource through an "as" cast,
                        // so anything other than a List<NameValue> comes back as null rather than
                        // throwing.
                        starr = Control_ComboBox.ItemsSource as List<NameValue>;
                        break;
                    case InputMode.MultiCheckDown:
                        starr = Control_MultiCheckComboBox.ItemsSource as List<NameValue>;
                        break;
                    case InputMode.GPSToolkit:
                        // The GPS and list modes return the stored copy in _ListData, which the
                        // setter filled.
                        starr = _ListData;
                        break;

                    case InputMode.GPSDegreeTextBox:
                        starr = _ListData;
                        break;

                    case InputMode.MultiList:
                        starr = _ListData;
                        break;

                    case InputMode.MultiRadioList:
                        starr = _ListData;
                        break;

                    // These modes keep no list in a child, so the getter returns the empty list
                    // created above.
                    case InputMode.Control_NumberUpDown:
                        break;

                    case InputMode.Control_External:
                        break;

                    case InputMode.Slider:
                        break;
                }

                return starr;
            }


            // The setter stores a copy, may switch an unset mode to the drop-down, and then loads
            // the copy into the child of the current mode.
            set
            {
                // A new list is built so that _ListData never shares the caller's list instance.
                var starr = new List<NameValue>();

                if (value != null)
                {
                    isListDataAdd = true;
                    // Each item is rebuilt as a new NameValue, so adding, removing or replacing
                    // entries in the caller's list later does not change the stored list.
                    foreach (var s in value) starr.Add(new NameValue(s.Name, s.Value));
                    _ListData = starr;
                }
                else
                {
                    // A null value clears the stored list. The child branches below then only
                    // clear their items and bind nothing.
                    _ListData = null;
                }

                // A field that is handed a list and no mode of its own (the views set none) is a
                // drop-down of that list, whose Text is the chosen item's Value.
                if (value != null && _TextInputMode == InputMode.NotSelect) TextInputMode = InputMode.Donw;

                // The switch uses the mode as it stands after the possible switch to the drop-down
                // above.
                switch (TextInputMode)
                {
                    case InputMode.Donw:
                        // The return leaves the whole setter when the combo box has not been
                        // created yet. The copy in _ListData stays stored.
                        if (Control_ComboBox is null) return;

                        if (Control_ComboBox.ItemsSource != null)
                            Control_ComboBox.ItemsSource = null;

                        // Clearing Items after unbinding removes any entries that were added
                        // directly rather than through ItemsSource.
                        if (Control_ComboBox.Items.Count != 0) Control_ComboBox.Items.Clear();

                        if (_ListData != null)
                        {
                            // An empty list is not bound, so the combo box stays unbound with no
                            // items. The editable state below is still applied.
                            if (_ListData.Count != 0)
                            {
                                isListDataAdd = true;
                                Control_ComboBox.ItemsSource = _ListData;
                            }

                            // _isComboxTextMode decides between a combo box that accepts typed
                            // text and a read-only pick list that only offers the bound items.
                            if (_isComboxTextMode)
                            {
                                Control_ComboBox.IsEditable = true;
                                Control_ComboBox.IsReadOnly = false;
                            }
                            else
                            {
                                Control_ComboBox.IsEditable = false;
                                Control_ComboBox.IsReadOnly = true;
                            }
                        }

                        break;


                    case InputMode.MultiCheckDown:
                        if (Control_MultiCheckComboBox is null) return;
                        // ItemsSource is reset before Items.Clear() runs, the same order as the
                        // drop-down branch, because WPF throws from Clear() while an ItemsSource
                        // is bound.
                        if (Control_MultiCheckComboBox.ItemsSource != null) Control_MultiCheckComboBox.ItemsSource = null;
                        if (Control_MultiCheckComboBox.Items.Count != 0) Control_MultiCheckComboBox.Items.Clear();

                        // Unlike the drop-down branch, an empty list is bound here as well, so the
                        // child ends up with an empty ItemsSource rather than none.
                        if (_ListData != null)
                        {
                            isListDataAdd = true;
                            Control_MultiCheckComboBox.ItemsSource = _ListData;
                        }

                        break;

                    // The GPS modes only keep the stored copy, which the getter returns; no child
                    // is touched.
                    case InputMode.GPSToolkit:
                        break;

                    case InputMode.GPSDegreeTextBox:
                        break;

                    case InputMode.MultiList:
                        // As with the other list modes, the return leaves the setter when the list
                        // has not been created yet.
                        if (Control_MultiCheckList is null) return;
                        // The same order as the multi-check drop-down: the previous ItemsSource is
                        // reset before Items is cleared.
                        if (Control_MultiCheckList.ItemsSource != null) Control_MultiCheckList.ItemsSource = null;

                        if (Control_MultiCheckList.Items.Count != 0) Control_MultiCheckList.Items.Clear();

                        if (_ListData != null)
                        {
                            isListDataAdd = true;
                            Control_MultiCheckList.ItemsSource = _ListData;
                        }

                        break;


                    case InputMode.MultiRadioList:
                        // The radio list follows the same steps: unbind, clear the items, then
                        // bind the stored copy if it is not null.
                        if (Control_RadioList is null) return;
                        // The same order as the multi-check list: the previous ItemsSource is
                        // reset before Items is cleared.
                        if (Control_RadioList.ItemsSource != null) Control_RadioList.ItemsSource = null;

                        if (Control_RadioList.Items.Count != 0) Control_RadioList.Items.Clear();

                        if (_ListData != null)
                        {
                            isListDataAdd = true;
                            Control_RadioList.ItemsSource = _ListData;
                        }

                        break;

                    // For the remaining modes the setter only stores the copy.
                    case InputMode.Control_NumberUpDown:
                        break;

                    case InputMode.Control_External:
                        break;

                    case InputMode.Slider:
                        break;
                }
            }
        }

        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Description("특정 포커스가 발생 할 경우 tooltip을 띄울지 결정합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool FocusShowToolTip
        {
            // The flag is only stored here, and nothing in this part of the class reads it.
            get => _FocusShowToolTip;
            set
            {
                // The comparison only skips a redundant write; the result is the same as a plain
                // assignment.
                if (_FocusShowToolTip != value)
                    _FocusShowToolTip = value;
            }
        }

        [System.ComponentModel.Description("필수 입력해야 하는지 여부")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public bool MustInput
        {
            // A plain wrapper over m_MustInput; no check is made when the value is set.
            get { return m_MustInput; }
            set { m_MustInput = value; }
        }


        [System.ComponentModel.Description("특수한 포맷 경우에 사용됩니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public string Mask
        {
            // Mask reads and writes _FormatString, the same field that is used as the spinner's
            // format.
            get => _FormatString;
            set
            {
                if (_FormatString != value) _FormatString = value;

                // The format is pushed to the spinner whenever it exists, whatever the current
                // mode. TextInputModeData also reads Mask when it builds the
                // MaskTextBox_CarSerialNumber editor, so Mask has to be set before switching to
                // that mode.
                if (Control_NumberUpDown != null) Control_NumberUpDown.FormatString = _FormatString;
            }
        }

        /// <summary>
        ///     NumberArea(Min Max)
        /// </summary>
        [System.ComponentModel.Description("NumberArea(Min,Max)")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(BindableSupport.Yes)]
        [System.ComponentModel.ListBindable(BindableSupport.Yes)]
        public double[] NumberArea
        {
            // The array is interpreted by length. One element is a maximum only, and two elements
            // are a minimum and a maximum; any further elements are ignored.
            get => _NumberArea;
            set
            {
                if (_NumberArea != value)
                    _NumberArea = value;

                // For the spinner, {100} changes only Maximum to 100 and keeps its current
                // Minimum, while {-10, 10} sets Minimum to -10 and Maximum to 10.
                if (TextInputMode == InputMode.Control_NumberUpDown)
                {
                    if (_NumberArea != null)
                        if (_NumberArea.Length == 1)
                        {
                            Control_NumberUpDown.Maximum = _NumberArea[0]; // 최소값과 최대값을 변경 가능하도록
                        }
                        else
                        {
                            Control_NumberUpDown.Minimum = _NumberArea[0]; // 최소값과 최대값을 변경 가능하도록
                            Control_NumberUpDown.Maximum = _NumberArea[1]; // 최소값과 최대값을 변경 가능하도록
                        }
                }

                // In the text-box mode only a single-element array has an effect: {40} sets
                // TextMaxInputByte to 40. A two-element array is ignored in this mode.
                if (TextInputMode == InputMode.MaskTextBoxString)
                {
                    if (_NumberArea != null)
                        if (_NumberArea.Length == 1)
                            TextMaxInputByte = _NumberArea[0].ToInteger();
                }

                // Unlike the spinner, the slider's Minimum is reset to 0 for a single element, so
                // {100} gives a range of 0 to 100, and {5, 50} gives a range of 5 to 50.
                if (TextInputMode == InputMode.Slider)
                {
                    if (_NumberArea != null)
                        if (_NumberArea.Length == 1)
                        {
                            Control_Slider.Minimum = 0; // 최소값
                            Control_Slider.Maximum = _NumberArea[0]; // 최대값
                        }
                        else
                        {
                            Control_Slider.Minimum = _NumberArea[0]; // 최소값
                            Control_Slider.Maximum = _NumberArea[1]; // 최대값
                        }
                }
            }
        }

        [System.ComponentModel.Description("컨트롤 뒤쪽의 배경색 입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Media.Brush ControlBackGround
        {
            // The brush is stored and applied to the host InputControl, not to the child editor
            // inside it.
            get => _ControlBackGround;
            set
            {
                _ControlBackGround = value;
                InputControl.Background = _ControlBackGround;
            }
        }


        [System.ComponentModel.Description("컨트롤의 텍스트 정렬 합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public TextAlignment ControllTextAlignment
        {
            // A dependency property; changes reach the child through
            // ControllTextAlignmentCallback.
            get => (TextAlignment)GetValue(ControllTextAlignmentProperty);
            set => SetValue(ControllTextAlignmentProperty, value);
        }

        private static void ControllTextAlignmentCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // A null or unchanged value does nothing.
            if (e.NewValue is null) return;
            if (e.NewValue == e.OldValue) return;

            // The "as" cast combined with the "?." below skips any object that is not a TextBoxEx.
            var user = d as TextBoxEx;

            user?.SETControllTextAlignment((TextAlignment)e.NewValue);
        }

        /// <summary>
        /// Applies the alignment to the child of the mode that is current when the method is
        /// called. Modes whose case is empty ignore alignment.
        /// </summary>
        private void SETControllTextAlignment(TextAlignment _ControllTextAlignment)
        {
            switch (TextInputMode)
            {
                case InputMode.PressButton:
                    break;

                // The plain text-box mode sets TextAlignment on Control_TextBox directly.
                case InputMode.MaskTextBoxString:
                    if (Control_TextBox != null) Control_TextBox.TextAlignment = _ControllTextAlignment;

                    break;

                case InputMode.MaskTextBox_FixString:
                    break;

                case InputMode.MaskTextBox_PhoneNumber:
                    break;

                case InputMode.MaskTextBox_Tel:

                    break;

                case InputMode.MaskTextBox_Certification:
                    break;

                case InputMode.MaskTextBoxNum:
                    // The number text box is aligned through HorizontalContentAlignment instead,
                    // with Justify mapped to Stretch. The return here has the same effect as a
                    // break, because nothing follows the outer switch.
                    if (Control_TextBox is null) return;
                    switch (_ControllTextAlignment)
                    {
                        case TextAlignment.Center:
                            Control_TextBox.HorizontalContentAlignment = HorizontalAlignment.Center;
                            break;
                        case TextAlignment.Justify:
                            Control_TextBox.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                            break;
                        case TextAlignment.Left:
                            Control_TextBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                            break;
                        case TextAlignment.Right:
                            Control_TextBox.HorizontalContentAlignment = HorizontalAlignment.Right;
                            break;
                    }

                    break;

                case InputMode.MaskTextBox_Bands:
                    break;

                case InputMode.GPSNumberTextBox:
                    break;

                // All four date-picker modes share Control_DatePicker and set the same
                // TextAlignment.
                case InputMode.DateTimePicker:
                    if (Control_DatePicker != null) Control_DatePicker.TextAlignment = _ControllTextAlignment;

                    break;

                case InputMode.DatePickerHour:
                    if (Control_DatePicker != null) Control_DatePicker.TextAlignment = _ControllTextAlignment;

                    break;

                case InputMode.DatePickerMinite:
                    if (Control_DatePicker != null) Control_DatePicker.TextAlignment = _ControllTextAlignment;

                    break;

                case InputMode.DatePickerSecond:
                    if (Control_DatePicker != null) Control_DatePicker.TextAlignment = _ControllTextAlignment;

                    break;

                // All three time-picker modes share Control_DatePickerTime.
                case InputMode.TimePickerHour:
                    if (Control_DatePickerTime != null) Control_DatePickerTime.TextAlignment = _ControllTextAlignment;

                    break;

                case InputMode.TimePickerMinite:
                    if (Control_DatePickerTime != null) Control_DatePickerTime.TextAlignment = _ControllTextAlignment;

                    break;

                case InputMode.TimePickerSecond:
                    if (Control_DatePickerTime != null) Control_DatePickerTime.TextAlignment = _ControllTextAlignment;

                    break;

                case InputMode.MaskTextBox_HTelNum:
                    break;

                case InputMode.MaskTextBox_CarNumber:
                    break;

                case InputMode.MaskTextBox_CarSerialNumber:
                    break;

                case InputMode.MaskTextBox_CarPastNumber:
                    break;

                case InputMode.ColorPicker:
                    break;

                case InputMode.CheckBox:
                    break;

                case InputMode.Donw:
                    // The combo box has no TextAlignment, so the value is mapped to
                    // HorizontalContentAlignment, and Justify is shown as Center.
                    if (Control_ComboBox is null) return;
                    switch (_ControllTextAlignment)
                    {
                        case TextAlignment.Center:
                            Control_ComboBox.HorizontalContentAlignment = HorizontalAlignment.Center;
                            break;
                        case TextAlignment.Justify:
                            Control_ComboBox.HorizontalContentAlignment = HorizontalAlignment.Center;
                            break;
                        case TextAlignment.Left:
                            Control_ComboBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                            break;
                        case TextAlignment.Right:
                            Control_ComboBox.HorizontalContentAlignment = HorizontalAlignment.Right;
                            break;
                    }

                    break;

                case InputMode.MultiCheckDown:
                    break;

                case InputMode.MultiLine:
                    break;

                case InputMode.Image:
                    break;

                case InputMode.ImageList:
                    break;

                case InputMode.Control_Tree:
                    break;

                case InputMode.Control_Array:
                    break;

                case InputMode.Control_Array_Num:
                    break;

                case InputMode.Control_Array_Double:
                    break;

                case InputMode.GPSToolkit:
                    break;

                case InputMode.GPSDegreeTextBox:
                    break;

                case InputMode.Control_NumberUpDown:
                    // The spinner takes the TextAlignment value directly.
                    if (Control_NumberUpDown is null) return;
                    Control_NumberUpDown.TextAlignment = _ControllTextAlignment;
                    break;

                case InputMode.Control_External:
                    break;

                case InputMode.HexTextBox:
                    break;

                case InputMode.Control_FontSelect:
                    // The font selector uses the same mapping as the combo box, again with Justify
                    // shown as Center.
                    if (Control_FontSelect is null) return;
                    switch (_ControllTextAlignment)
                    {
                        case TextAlignment.Center:
                            Control_FontSelect.HorizontalContentAlignment = HorizontalAlignment.Center;
                            break;
                        case TextAlignment.Justify:
                            Control_FontSelect.HorizontalContentAlignment = HorizontalAlignment.Center;
                            break;
                        case TextAlignment.Left:
                            Control_FontSelect.HorizontalContentAlignment = HorizontalAlignment.Left;
                            break;
                        case TextAlignment.Right:
                            Control_FontSelect.HorizontalContentAlignment = HorizontalAlignment.Right;
                            break;
                    }

                    break;
            }
        }

        [System.ComponentModel.Description("컨트롤의 마진을 설정 합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Thickness ControllMargin
        {
            // The margin is applied to the host InputControl, not to its child.
            get => (Thickness)GetValue(ControllMarginProperty);
            set => SetValue(ControllMarginProperty, value);
        }

        private static void ControllMarginCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // The callback forwards any changed margin to InputControl.
            var user = d as TextBoxEx;

            if (e.NewValue == e.OldValue) return;

            user.InputControl.Margin = (Thickness)e.NewValue;
        }


        [System.ComponentModel.Description("컨트롤의 테두리 배경색 입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Brush ControlBorderBrush
        {
            // The border brush goes to the host InputControl, so it outlines whichever child
            // editor is hosted.
            get => (Brush)GetValue(ControlBorderBrushProperty);
            set => SetValue(ControlBorderBrushProperty, value);
        }

        private static void ControlBorderBrushCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var user = d as TextBoxEx;

            if (e.NewValue == e.OldValue) return;

            // The brush is applied as it is, including null.
            user.InputControl.BorderBrush = (Brush)e.NewValue;
        }

        [System.ComponentModel.Description("컨트롤의 테두리 두께를 설정 합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Thickness ControllBorderThickness
        {
            // The border thickness is applied to the host InputControl rather than to the child.
            get => (Thickness)GetValue(ControllBorderThicknessProperty);
            set => SetValue(ControllBorderThicknessProperty, value);
        }

        private static void ControllBorderThicknessCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var user = d as TextBoxEx;

            if (e.NewValue == e.OldValue) return;

            user.InputControl.BorderThickness = (Thickness)e.NewValue;
        }


        [System.ComponentModel.Description("컨트롤의 패딩을 설정 합니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public Thickness ControllPadding
        {
            // Unlike margin, border and background, padding goes to the hosted child, not to
            // InputControl.
            get => (Thickness)GetValue(ControllPaddingProperty);
            set => SetValue(ControllPaddingProperty, value);
        }

        private static void ControllPaddingCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var user = d as TextBoxEx;

            // An unchanged value is skipped before the child is inspected.
            if (e.NewValue == e.OldValue) return;

            // Padding is applied only when the hosted child is a Control; the cast yields null for
            // other UIElements such as panels, and then padding is not applied.
            if (user.InputControl.Child == null) return;
            var UC = user.InputControl.Child as System.Windows.Controls.Control;
            if (UC != null) UC.Padding = (Thickness)e.NewValue;
        }


        [System.ComponentModel.Description("리스트의 열의 개수 입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Localizable(true)]
        public int ListArrayColum
        {
            // The value is the column count of the UniformGrid used as the items panel of the list
            // modes.
            get => _ListArrayColum;
            set
            {
                // Negative values are clamped to 0. A UniformGrid treats 0 columns as a count it
                // works out from the number of items.
                if (value <= 0)
                    value = 0;

                _ListArrayColum = value;
                // Each assignment builds a new panel template from both the current column field
                // and the current row field, so setting the columns keeps the rows set earlier.
                // For example, 3 columns, 0 rows and 7 items give 3 columns and 3 rows.
                var factory = new FrameworkElementFactory(typeof(System.Windows.Controls.Primitives.UniformGrid));
                factory.SetValue(System.Windows.Controls.Primitives.UniformGrid.ColumnsProperty, _ListArrayColum);
                factory.SetValue(System.Windows.Controls.Primitives.UniformGrid.RowsProperty, _ListArrayRow);

                // The template is applied only in the radio-list and multi-check-list modes, and
                // only if that child exists. In any other mode the value is only stored.
                if (_TextInputMode == InputMode.MultiRadioList)
                {
                    if (Control_RadioList != null) Control_RadioList.ItemsPanel = new ItemsPanelTemplate(factory);
                }
                else if (_TextInputMode == InputMode.MultiList)
                {
                    if (Control_MultiCheckList != null) Control_MultiCheckList.ItemsPanel = new ItemsPanelTemplate(factory);
                }
            }
        }

        [System.ComponentModel.Description("리스트의행의 개수 입니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Localizable(true)]
        public int ListArrayRow
        {
            // The value is the row count of the same UniformGrid, mirroring ListArrayColum.
            get => _ListArrayRow;
            set
            {
                // Negative values are clamped to 0, which leaves the row count to UniformGrid.
                if (value <= 0)
                    value = 0;

                _ListArrayRow = value;

                // As in ListArrayColum, the template combines both stored counts, so setting the
                // rows keeps the columns set earlier.
                var factory = new FrameworkElementFactory(typeof(System.Windows.Controls.Primitives.UniformGrid));
                factory.SetValue(System.Windows.Controls.Primitives.UniformGrid.ColumnsProperty, _ListArrayColum);
                factory.SetValue(System.Windows.Controls.Primitives.UniformGrid.RowsProperty, _ListArrayRow);

                // The template is applied only to an existing radio list or multi-check list.
                if (_TextInputMode == InputMode.MultiRadioList)
                {
                    if (Control_RadioList != null) Control_RadioList.ItemsPanel = new ItemsPanelTemplate(factory);
                }
                else if (_TextInputMode == InputMode.MultiList)
                {
                    if (Control_MultiCheckList != null) Control_MultiCheckList.ItemsPanel = new ItemsPanelTemplate(factory);
                }
            }
        }

        /// <summary>
        ///     사용자 정의 컨트롤 넣습니다.
        /// </summary>
        [System.ComponentModel.Description("사용자 정의 컨트롤 넣습니다.")]
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.UIElement CustomControl
        {
            // Returns whatever child InputControl hosts, whether a mode created it or this setter
            // placed it.
            get { return InputControl.Child; }
            // Assigning swaps the hosted child directly without going through TextInputModeData,
            // so ReadOnly is not reapplied to the new element. Null empties the host.
            set
            {
                if (InputControl.Child != value)
                    InputControl.Child = value;
            }
        }

        #region 함수

        /// <summary>
        /// Builds the child editor for a mode by calling one creator method for each case, and then
        /// applies the current read-only state. Several modes share a creator: both text modes use
        /// CreateTextBox, and both GPS modes other than GPSNumberTextBox use
        /// CreateGPSTextBox(false).
        /// </summary>
        private void TextInputModeData(InputMode mode)
        {
            switch (mode)
            {
                case InputMode.PressButton:
                    // PressButton hosts no editor at all, so InputControl is left empty.
                    InputControl.Child = null;
                    break;

                case InputMode.MaskTextBoxString:
                    CreateTextBox();
                    break;

                case InputMode.MaskTextBox_FixString:
                    // The fixed-pattern modes pass their mask string to CreateMaskTextBox.
                    CreateMaskTextBox("000000-0000000");
                    break;

                case InputMode.MaskTextBox_PhoneNumber:
                    CreateMaskTextBox("(999)9000-0000");
                    break;

                case InputMode.MaskTextBox_Tel:
                    CreateMaskTextBox("000-9000-0000");
                    break;

                case InputMode.MaskTextBox_Certification:
                    CreateTextBox();
                    break;

                case InputMode.MaskTextBoxNum:
                    CreateNumberTextBox();
                    break;

                case InputMode.MaskTextBox_Bands:
                    CreateMaskTextBox("000-000");
                    break;

                case InputMode.GPSNumberTextBox:
                    // The GPS number mode differs from the other GPS modes only in the true
                    // argument.
                    CreateGPSTextBox(true);
                    break;

                case InputMode.DateTimePicker:
                    // DateTimePicker is the only date mode that uses the LongTime format. The mode
                    // is also passed, so the hour, minute and second variants reach
                    // CreateDatePicker with the same format but different modes.
                    CreateDatePicker(mode, DateTimeFormat.LongTime);
                    break;

                case InputMode.DatePickerHour:
                    CreateDatePicker(mode, DateTimeFormat.ShortTime);
                    break;

                case InputMode.DatePickerMinite:
                    CreateDatePicker(mode, DateTimeFormat.ShortTime);
                    break;

                case InputMode.DatePickerSecond:
                    CreateDatePicker(mode, DateTimeFormat.ShortTime);
                    break;

                case InputMode.TimePickerHour:
                    // The three time-picker modes pass only their mode to CreateDatePickerTime.
                    CreateDatePickerTime(mode);
                    break;

                case InputMode.TimePickerSecond:
                    CreateDatePickerTime(mode);
                    break;

                case InputMode.TimePickerMinite:
                    CreateDatePickerTime(mode);
                    break;

                case InputMode.MaskTextBox_HTelNum:
                    CreateMaskTextBox("900.0%");
                    break;

                case InputMode.MaskTextBox_CarNumber:
                    CreateControl_NumberMask();
                    break;

                case InputMode.MaskTextBox_CarSerialNumber:
                    // This mode takes its mask from the Mask property as it stands when the mode
                    // is built.
                    CreateMaskTextBox(Mask);
                    break;

                case InputMode.MaskTextBox_CarPastNumber:
                    CreateButton();
                    break;

                case InputMode.ColorPicker:
                    CreateColorPicker();
                    break;

                case InputMode.ColorPickerWB:
                    CreateColorPickerWB();
                    break;
                case InputMode.CheckBox:
                    CreateCheckBox();
                    break;

                case InputMode.Donw:
                    CreateComboBox();
                    break;

                case InputMode.MultiCheckDown:
                    CrateMultiCheckComboBox();
                    break;

                case InputMode.MultiLine:
                    CreateControl_MultiLine();
                    break;

                // Image, ImageList and Control_Tree build nothing, so whatever child is already
                // hosted stays in place.
                case InputMode.Image:

                    break;

                case InputMode.ImageList:

                    break;

                case InputMode.Control_Tree:

                    break;

                case InputMode.HexTextBox:
                    CreateHexTextBox();
                    break;

                case InputMode.Control_Array:
                    // The three array modes share one creator and differ only in the element type
                    // they pass.
                    CreateControl_Array(typeof(string));
                    break;

                case InputMode.Control_Array_Num:
                    CreateControl_Array(typeof(int));
                    break;

                case InputMode.Control_Array_Double:
                    CreateControl_Array(typeof(double));
                    break;

                case InputMode.GPSToolkit:
                    CreateGPSTextBox(false);
                    break;

                case InputMode.GPSDegreeTextBox:
                    CreateGPSTextBox(false);
                    break;
                case InputMode.Control_NumberUpDown:
                    CreateControl_NumberUpDown();
                    break;

                case InputMode.Control_External:
                    // The Control_External mode is built by CreateIPAddressTextBox.
                    CreateIPAddressTextBox();
                    break;

                case InputMode.Slider:
                    CreateSlider();
                    break;

                case InputMode.MultiList:
                    // The list modes build their child here; ListData and the row and column
                    // settings reach it only after it exists.
                    CreateMultiCheckList();
                    break;

                case InputMode.MultiRadioList:
                    CreateRadioList();
                    break;

                case InputMode.Control_FontSelect:
                    CreateFontSelect();
                    break;
                case InputMode.PasswordBox:
                    CreatePasswordBox();
                    break;
            }

            // This runs after every case, including those that build nothing, so a newly created
            // child always takes on the current IsReadOnly value.
            ReadOnly(IsReadOnly);
        }

        #endregion
    }
}
