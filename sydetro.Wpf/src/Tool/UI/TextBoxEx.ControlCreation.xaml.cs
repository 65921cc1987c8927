/*
 * Builds the editor that TextBoxEx shows inside InputControl, with one creator method for each
 * kind of input such as combo box, date or time picker, masked or numeric text, colour picker,
 * slider, lists and font chooser. Each creator follows the same order: clear the field, detach
 * InputControl.Child, build and configure a new control, wire handlers, then make it the single
 * child. The creators share Control_GotFocus, Control_LostFocus and TextboxEx_KeyUp, and send
 * value changes to a per-control handler or to FireTextTotalEvent. Several creators read the
 * shared ControllTextAlignment, and CreateNumberTextBox writes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Forms.Integration;
using System.Windows.Ink;
using Xceed.Wpf.Toolkit;
using sydetro.Type;
using System.IO.Ports;
using System.Windows.Documents.DocumentStructures;
using System.ComponentModel.Design;
using System.Windows.Media.Effects;
using sydetro.Win;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.UI
{
    public partial class TextBoxEx
    {
        /// <summary>
        /// Puts a new plain ComboBox into InputControl. No items or ItemsSource are set here, so
        /// the box starts empty until something fills it.
        /// </summary>
        public void NormalCreateComboBox()
        {
            // Clearing the field makes the null check below always pass, so every call builds a
            // new ComboBox. Detaching the child first takes the old control out of the visual tree
            // before the new one is attached.
            Control_ComboBox = null;
            InputControl.Child = null;
            if (Control_ComboBox == null)
            {
                Control_ComboBox = new ComboBox();
                // FindResource throws when the key cannot be found, unlike the TryFindResource
                // calls elsewhere, so "ComboBoxStyle" must be reachable from this control.
                Control_ComboBox.Style = FindResource("ComboBoxStyle") as Style;
                // Keeps SelectedItem in step with the current item of the collection view over
                // ItemsSource, so moving the view's current position also moves the selection.
                Control_ComboBox.IsSynchronizedWithCurrentItem = true;

                // ComboBox content has no justify setting, so Justify is shown centred. Any other
                // value leaves the default content alignment.
                switch (ControllTextAlignment)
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
                    default:
                        break;
                }
                Control_ComboBox.VerticalContentAlignment = VerticalAlignment.Center;

                // Every created editor sends KeyUp to TextboxEx_KeyUp, and most send focus changes
                // to the shared Control_GotFocus and Control_LostFocus handlers.
                Control_ComboBox.SelectionChanged += Control_ComboBox_SelectionChanged;
                Control_ComboBox.GotFocus += Control_GotFocus;
                Control_ComboBox.LostFocus += Control_LostFocus;
                Control_ComboBox.KeyUp += TextboxEx_KeyUp;
            }
            InputControl.Child = Control_ComboBox;
        }
        /// <summary>
        /// Unlike the other creators, this one carries the current value across the rebuild. A date
        /// chosen before a change of mode or time format stays chosen, while a null value leaves
        /// the new picker at its default.
        /// </summary>
        private void CreateDatePicker(InputMode mode, DateTimeFormat TimeFormats)
        {
            DateTime? tempSelect = null;
            // The old value has to be read before the next line drops the only reference to the
            // old picker.
            if (Control_DatePicker != null) tempSelect = Control_DatePicker.Value;
            this.Control_DatePicker = null;
            InputControl.Child = null;
            if (Control_DatePicker == null)
            {
                this.Control_DatePicker = new DateTimePicker();
                this.Control_DatePicker.BorderBrush = null;
                this.Control_DatePicker.BorderThickness = new Thickness(0);
                this.Control_DatePicker.Style = TryFindResource("DateTimePickerStyleCustom") as Style;
                // With Custom format the picker shows its value through FormatString, which here
                // comes from SettingPicker for the given mode.
                this.Control_DatePicker.Format = DateTimeFormat.Custom;
                this.Control_DatePicker.FormatString = SettingPicker(mode);
                this.Control_DatePicker.TimeFormat = TimeFormats;
                this.Control_DatePicker.CultureInfo = CultureInfo.CurrentCulture;
                this.Control_DatePicker.ShowButtonSpinner = false;
                this.Control_DatePicker.ValueChanged += Control_DatePicker_ValueChanged;
                this.Control_DatePicker.GotFocus += Control_GotFocus;
                this.Control_DatePicker.LostFocus += Control_LostFocus;
                // The date picker is always left-aligned and ignores ControllTextAlignment, unlike
                // the time picker.
                Control_DatePicker.TextAlignment = TextAlignment.Left;
                this.Control_DatePicker.KeyUp += TextboxEx_KeyUp;
            }
            // ValueChanged is already wired at this point, so any change event raised by restoring
            // the value reaches Control_DatePicker_ValueChanged.
            if (tempSelect.HasValue) this.Control_DatePicker.Value = tempSelect;
            InputControl.Child = this.Control_DatePicker;
        }
        /// <summary>
        /// Time-only editor. No earlier value is kept, so a rebuild starts the picker empty.
        /// </summary>
        private void CreateDatePickerTime(InputMode mode)
        {
            this.Control_DatePickerTime = null;
            InputControl.Child = null;
            if (Control_DatePickerTime == null)
            {
                this.Control_DatePickerTime = new TimePicker();
                this.Control_DatePickerTime.BorderBrush = null;
                this.Control_DatePickerTime.BorderThickness = new Thickness(0);
                this.Control_DatePickerTime.Format = DateTimeFormat.Custom;
                this.Control_DatePickerTime.FormatString = SettingPicker(mode);
                // Sets Xceed's TimeInterval, the spacing of times in the drop-down list, to one
                // second.
                this.Control_DatePickerTime.TimeInterval = new TimeSpan(0, 0, 1);
                this.Control_DatePickerTime.TextAlignment = TextAlignment.Left;
                this.Control_DatePickerTime.ValueChanged += Control_DatePickerTime_ValueChanged;
                this.Control_DatePickerTime.GotFocus += Control_GotFocus;
                this.Control_DatePickerTime.LostFocus += Control_LostFocus;
                // This assignment overrides the Left alignment set a few lines above, so
                // ControllTextAlignment is the value that holds.
                this.Control_DatePickerTime.TextAlignment = ControllTextAlignment;
                this.Control_DatePickerTime.KeyUp += TextboxEx_KeyUp;
            }
            InputControl.Child = this.Control_DatePickerTime;
        }
        /// <summary>
        /// Builds the same NormalTextbox whatever the flag is. When isGps is false the box is
        /// read-only; when it is true the box can be edited.
        /// </summary>
        private void CreateGPSTextBox(bool isGps)
        {
            this.Control_TextBox = null;
            InputControl.Child = null;
            if (Control_TextBox == null)
            {
                this.Control_TextBox = new NormalTextbox() ;
                this.Control_TextBox.TextChanged += Control_TextBox_TextChanged;
                this.Control_TextBox.GotFocus += Control_GotFocus;
                this.Control_TextBox.LostFocus += Control_LostFocus;
                // FindResource throws when "TextBoxStylebtn" is missing, so the style must be
                // defined.
                this.Control_TextBox.Style = FindResource("TextBoxStylebtn") as Style;
                this.Control_TextBox.TextAlignment = ControllTextAlignment;
                this.Control_TextBox.KeyUp += TextboxEx_KeyUp;
                if (!isGps) Control_TextBox.IsReadOnly = true;
            }
            InputControl.Child = Control_TextBox;
        }
        /// <summary>
        /// Numeric text editor that always ends up right-aligned.
        /// </summary>
        private void CreateNumberTextBox()
        {
            this.Control_TextBox = null;
            InputControl.Child = null;
            if (Control_TextBox == null)
            {
                this.Control_TextBox = new NumberTextbox();
                this.Control_TextBox.TextChanged += Control_TextBox_TextChanged;
                this.Control_TextBox.GotFocus += Control_GotFocus;
                this.Control_TextBox.LostFocus += Control_LostFocus;
                this.Control_TextBox.KeyUp += TextboxEx_KeyUp;
                this.Control_TextBox.Padding = new Thickness(0);
                // Writing the shared field means the switch below always takes the Right branch.
                // Any creator that runs later and reads ControllTextAlignment (time picker, masks,
                // up-down, combo boxes) also sees Right.
                ControllTextAlignment = TextAlignment.Right;
                switch (ControllTextAlignment)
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
                    default:
                        break;
                }
                // Turns the input method off for this box, so keystrokes arrive as plain
                // characters and are not composed by an IME.
                System.Windows.Input.InputMethod.SetIsInputMethodEnabled(Control_TextBox, false);
            }
            InputControl.Child = Control_TextBox;

        }
        /// <summary>
        /// The mask comes from the caller. Text edits go to the same Control_TextBox_TextChanged
        /// handler as the plain text boxes.
        /// </summary>
        private void CreateMaskTextBox(string Mask)
        {
            Control_MaskTextbox = null;
            InputControl.Child = null;
            if (Control_MaskTextbox == null)
            {
                this.Control_MaskTextbox = new MaskedTextBox();
                this.Control_MaskTextbox.BorderBrush = null;
                this.Control_MaskTextbox.BorderThickness = new Thickness(0);
                // When text is copied, the mask's literal characters are included along with the
                // typed ones.
                this.Control_MaskTextbox.ClipboardMaskFormat = MaskFormat.IncludeLiterals;
                this.Control_MaskTextbox.VerticalContentAlignment = VerticalAlignment.Center;
                this.Control_MaskTextbox.Mask = Mask;
                this.Control_MaskTextbox.TextChanged += Control_TextBox_TextChanged;
                this.Control_MaskTextbox.GotFocus += Control_GotFocus;
                this.Control_MaskTextbox.LostFocus += Control_LostFocus; ;
                this.Control_MaskTextbox.KeyUp += TextboxEx_KeyUp;
                // The content is right-aligned, while the text itself follows
                // ControllTextAlignment, set below.
                this.Control_MaskTextbox.HorizontalContentAlignment = HorizontalAlignment.Right;
                // Positions in the mask that are not yet filled are shown as underscores.
                this.Control_MaskTextbox.PromptChar = '_';
                this.Control_MaskTextbox.TextAlignment = ControllTextAlignment;
            }
            InputControl.Child = Control_MaskTextbox;
        }
        /// <summary>
        /// Same as CreateMaskTextBox except that it applies the number style and sets no Mask, so
        /// the mask is whatever the style or the control default supplies.
        /// </summary>
        private void CreateControl_NumberMask()
        {
            Control_MaskTextbox = null;
            InputControl.Child = null;
            if (Control_MaskTextbox == null)
            {
                this.Control_MaskTextbox = new MaskedTextBox();
                this.Control_MaskTextbox.BorderBrush = null;
                this.Control_MaskTextbox.BorderThickness = new Thickness(0);
                // FindResource throws when "MaskedTextBoxStyleNumber" is not defined.
                this.Control_MaskTextbox.Style = FindResource("MaskedTextBoxStyleNumber") as Style;
                this.Control_MaskTextbox.ClipboardMaskFormat = MaskFormat.IncludeLiterals;
                this.Control_MaskTextbox.VerticalContentAlignment = VerticalAlignment.Center;
                this.Control_MaskTextbox.TextChanged += Control_TextBox_TextChanged;
                this.Control_MaskTextbox.GotFocus += Control_GotFocus;
                this.Control_MaskTextbox.LostFocus += Control_LostFocus; ;
                this.Control_MaskTextbox.KeyUp += TextboxEx_KeyUp;
                this.Control_MaskTextbox.HorizontalContentAlignment = HorizontalAlignment.Right;
                this.Control_MaskTextbox.PromptChar = '_';
                this.Control_MaskTextbox.TextAlignment = ControllTextAlignment;
            }
            InputControl.Child = Control_MaskTextbox;
        }
        /// <summary>
        /// Full-colour picker. The colour canvas keeps its default selection mode.
        /// </summary>
        private void CreateColorPicker()
        {
            this.Control_ColorPicker = null;
            InputControl.Child = null;
            if (Control_ColorPicker == null)
            {
                this.Control_ColorPicker = new ColorPickerCombox();
                this.Control_ColorPicker.VerticalContentAlignment = VerticalAlignment.Stretch;

                this.Control_ColorPicker.GotFocus += Control_GotFocus;
                this.Control_ColorPicker.LostFocus += Control_LostFocus;
                this.Control_ColorPicker.KeyUp += TextboxEx_KeyUp;
                // Colour changes arrive through the picker's own EventColorChanged and not through
                // a standard WPF event.
                this.Control_ColorPicker.EventColorChanged += Control_ColorPicker_EventColorChanged;
            }
            InputControl.Child = Control_ColorPicker;
        }
        private void CreateColorPickerWB()
        {
            this.Control_ColorPicker = null;
            InputControl.Child = null;
            if (Control_ColorPicker == null)
            {
                this.Control_ColorPicker = new ColorPickerCombox();
                // The only difference from CreateColorPicker: the inner canvas is switched to
                // BlackWhite selection mode before the picker is shown.
                this.Control_ColorPicker.ControlColorCanvas.Mode = ColorSelected.SelectModes.BlackWhite;
                this.Control_ColorPicker.VerticalContentAlignment = VerticalAlignment.Stretch;
                this.Control_ColorPicker.GotFocus += Control_GotFocus;
                this.Control_ColorPicker.LostFocus += Control_LostFocus;
                this.Control_ColorPicker.KeyUp += TextboxEx_KeyUp;
                this.Control_ColorPicker.EventColorChanged += Control_ColorPicker_EventColorChanged;
            }
            InputControl.Child = Control_ColorPicker;
        }
        /// <summary>
        /// Checked and Unchecked go to separate handlers. No GotFocus or LostFocus handlers are
        /// wired here, so focus on the check box does not reach Control_GotFocus or
        /// Control_LostFocus.
        /// </summary>
        private void CreateCheckBox()
        {
            this.Control_CheckBox = null;
            InputControl.Child = null;
            if (Control_CheckBox == null)
            {
                this.Control_CheckBox = new CheckBox();
                this.Control_CheckBox.VerticalAlignment = VerticalAlignment.Center;
                this.Control_CheckBox.HorizontalAlignment = HorizontalAlignment.Center;
                this.Control_CheckBox.HorizontalContentAlignment = HorizontalAlignment.Center;
                this.Control_CheckBox.VerticalContentAlignment = VerticalAlignment.Center;
                this.Control_CheckBox.KeyUp += TextboxEx_KeyUp;
                this.Control_CheckBox.Checked += Control_CheckBox_Checked;
                this.Control_CheckBox.Unchecked += Control_CheckBox_Unchecked;
            }
            InputControl.Child = Control_CheckBox;
        }
        /// <summary>
        /// Read only when CrateMultiCheckComboBox builds its control, so it must be set before that
        /// call. Assigning it afterwards does not reach an existing CheckComboBox through this
        /// setter.
        /// </summary>
        public string Delimiter
        {
            get { return _Delimiter; }
            set { _Delimiter = value; }
        }
        /// <summary>
        /// Items are expected to expose Name and Value properties. Name is what the list shows, and
        /// the selected Value entries are joined with Delimiter into the box's value text.
        /// </summary>
        private void CrateMultiCheckComboBox()
        {
            this.Control_MultiCheckComboBox = null;
            InputControl.Child = null;
            if (Control_MultiCheckComboBox == null)
            {
                this.Control_MultiCheckComboBox = new CheckComboBox();
                this.Control_MultiCheckComboBox.BorderBrush = null;
                this.Control_MultiCheckComboBox.BorderThickness = new Thickness(0);
                Control_MultiCheckComboBox.DisplayMemberPath = "Name";
                Control_MultiCheckComboBox.ValueMemberPath = "Value";

                this.Control_MultiCheckComboBox.VerticalContentAlignment = VerticalAlignment.Center;
                // Repeats the zero border thickness already set above and has no further effect.
                this.Control_MultiCheckComboBox.BorderThickness = new Thickness(0);
                Control_MultiCheckComboBox.Delimiter = Delimiter;
                this.Control_MultiCheckComboBox.ItemSelectionChanged += Control_MultiCheckComboBox_ItemSelectionChanged;
                this.Control_MultiCheckComboBox.GotFocus += Control_GotFocus;
                this.Control_MultiCheckComboBox.LostFocus += Control_LostFocus;
                this.Control_MultiCheckComboBox.KeyUp += TextboxEx_KeyUp;
            }
            InputControl.Child = Control_MultiCheckComboBox;
        }
        /// <summary>
        /// The given type is passed to ArrayCombobox as ItemsSourceType.
        /// </summary>
        private void CreateControl_Array(System.Type type)
        {

            this.Control_Array = null;
            InputControl.Child = null;
            if (Control_Array == null)
            {
                this.Control_Array = new ArrayCombobox();
                this.Control_Array.Background = System.Windows.Media.Brushes.White;
                this.Control_Array.ItemsSourceType = type;
                // WPF formats bound values by the element's Language, which defaults to en-US
                // whatever the system culture is. Taking it from CurrentCulture makes numbers and
                // dates follow the user's settings.
                this.Control_Array.Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
                this.Control_Array.GotFocus += Control_GotFocus;
                this.Control_Array.LostFocus += Control_LostFocus;
                this.Control_Array.KeyUp += TextboxEx_KeyUp;
                // Text changes come through this callback and go straight to FireTextTotalEvent,
                // with no separate handler method.
                this.Control_Array.EventOnTextChanged = (e) =>
                {
                    FireTextTotalEvent();
                };
            }
            InputControl.Child = Control_Array;
        }
        /// <summary>
        /// Numeric up-down editor for doubles, with spinner buttons shown and the IME turned off.
        /// </summary>
        private void CreateControl_NumberUpDown()
        {
            this.Control_NumberUpDown = null;
            InputControl.Child = null;
            if (Control_NumberUpDown == null)
            {
                this.Control_NumberUpDown = new DoubleUpDown();
                // TryFindResource returns null when the template is missing, and a null Template
                // leaves the box with nothing drawn; the view defines it.
                this.Control_NumberUpDown.Template = (ControlTemplate)TryFindResource("ControlControlTemplate1");
                this.Control_NumberUpDown.BorderBrush = null;
                this.Control_NumberUpDown.BorderThickness = new Thickness(0);
                // The numeric text follows ControllTextAlignment, which is Right if
                // CreateNumberTextBox has run earlier.
                this.Control_NumberUpDown.TextAlignment = this.ControllTextAlignment;
                this.Control_NumberUpDown.ValueChanged += Control_NumberUpDown_ValueChanged;
                this.Control_NumberUpDown.GotFocus += Control_GotFocus;
                this.Control_NumberUpDown.LostFocus += Control_LostFocus;
                // Unit is copied into Tag only when the control is built, so a later change to
                // Unit is not carried onto this instance here.
                this.Control_NumberUpDown.Tag = Unit;
                Control_NumberUpDown.ShowButtonSpinner = true;
                this.Control_NumberUpDown.KeyUp += TextboxEx_KeyUp;
                this.Control_NumberUpDown.Padding = new Thickness(0);
                // A value outside Minimum and Maximum is clamped to the nearest bound and not
                // rejected. For example, with Maximum 100, typing 150 leaves 100. No bounds are
                // set here, so the control defaults apply.
                this.Control_NumberUpDown.ClipValueToMinMax = true;


                System.Windows.Input.InputMethod.SetIsInputMethodEnabled(Control_NumberUpDown, false);


            }
            InputControl.Child = Control_NumberUpDown;
        }
        /// <summary>
        /// The style is passed into IPTextBox's constructor. It is null when "IPTextBoxStyle"
        /// cannot be found, because TryFindResource does not throw.
        /// </summary>
        private void CreateIPAddressTextBox()
        {
            this.Control_IPTextBox = null;
            InputControl.Child = null;
            if (Control_IPTextBox == null)
            {
                this.Control_IPTextBox = new IPTextBox(TryFindResource("IPTextBoxStyle") as Style);
                this.Control_IPTextBox.BorderBrush = null;
                this.Control_IPTextBox.BorderThickness = new Thickness(0);
                // Edits are reported through the TextEvent callback, which triggers
                // FireTextTotalEvent.
                this.Control_IPTextBox.TextEvent = (e) =>
                {
                    FireTextTotalEvent();
                };
                this.Control_IPTextBox.GotFocus += Control_GotFocus;
                this.Control_IPTextBox.LostFocus += Control_LostFocus;
                this.Control_IPTextBox.KeyUp += TextboxEx_KeyUp;
                System.Windows.Input.InputMethod.SetIsInputMethodEnabled(Control_IPTextBox, false);
            }
            InputControl.Child = Control_IPTextBox;
        }
        /// <summary>
        /// Each slider setting is copied from this class's fields when the slider is built. Later
        /// changes to those fields do not reach the slider through this method.
        /// </summary>
        private void CreateSlider()
        {
            Control_Slider = null;
            InputControl.Child = null;
            if (Control_Slider == null)
            {
                Control_Slider = new System.Windows.Controls.Slider();
                Control_Slider.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.Control_Slider.VerticalAlignment = VerticalAlignment.Center;
                Control_Slider.SmallChange = _SmallChange;
                Control_Slider.LargeChange = _LargeChange;
                Control_Slider.IsMoveToPointEnabled = _IsMoveToPointEnabled;
                Control_Slider.IsDirectionReversed = _IsDirectionReversed;
                Control_Slider.AutoToolTipPlacement = this._AutoToolTipPlacement;
                Control_Slider.AutoToolTipPrecision = this._AutoToolTipPrecision;
                Control_Slider.IsSnapToTickEnabled = this._IsSnapToTickEnabled;
                // Orientation is read through the SilderOrientation property, while the other
                // settings come straight from backing fields.
                Control_Slider.Orientation = this.SilderOrientation;
                Control_Slider.TickFrequency = _SilderTickFrequency;
                Control_Slider.TickPlacement = _SilderTickPlacement;
                Control_Slider.Delay = _SilderDelay;
                Control_Slider.Interval = _SilderInterval;
                // SelectionStart and SelectionEnd are only drawn when the selection range is
                // enabled.
                Control_Slider.IsSelectionRangeEnabled = _IsSelectionRangeEnabled;
                Control_Slider.SelectionStart = _SelectionStart;
                Control_Slider.SelectionEnd = _SelectionEnd;
                this.Control_Slider.KeyUp += TextboxEx_KeyUp;
                this.Control_Slider.GotFocus += Control_GotFocus;
                this.Control_Slider.LostFocus += Control_LostFocus;
                this.Control_Slider.ValueChanged += Control_Slider_ValueChanged;
            }
            InputControl.Child = Control_Slider;
        }
        /// <summary>
        /// Check list that allows many items to be selected. A missing resource gives null from
        /// TryFindResource, and the list then uses the default item style or template.
        /// </summary>
        private void CreateMultiCheckList()
        {
            this.Control_MultiCheckList = null;
            InputControl.Child = null;
            if (Control_MultiCheckList == null)
            {
                this.Control_MultiCheckList = new ListBox();
                this.Control_MultiCheckList.BorderBrush = null;
                this.Control_MultiCheckList.BorderThickness = new Thickness(0);
                this.Control_MultiCheckList.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.Control_MultiCheckList.VerticalAlignment = VerticalAlignment.Stretch;
                this.Control_MultiCheckList.ItemContainerStyle = (Style)TryFindResource("MultiCheckListItemStyle");
                // In Multiple mode each click toggles its item without needing Ctrl, which is what
                // lets the items behave as check boxes.
                this.Control_MultiCheckList.SelectionMode = SelectionMode.Multiple;
                this.Control_MultiCheckList.ItemTemplate = (DataTemplate)TryFindResource("MultiCheckListDataTemplate");
                this.Control_MultiCheckList.KeyUp += TextboxEx_KeyUp;
                this.Control_MultiCheckList.GotFocus += Control_GotFocus;
                this.Control_MultiCheckList.LostFocus += Control_LostFocus;
            }
            InputControl.Child = Control_MultiCheckList;
        }
        /// <summary>
        /// Single-choice list shown as radio items. Selecting one item deselects the previous one.
        /// </summary>
        private void CreateRadioList()
        {
            this.Control_RadioList = null;
            InputControl.Child = null;
            if (Control_RadioList == null)
            {
                this.Control_RadioList = new ListBox();
                this.Control_RadioList.BorderBrush = null;
                this.Control_RadioList.BorderThickness = new Thickness(0);
                this.Control_RadioList.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.Control_RadioList.VerticalAlignment = VerticalAlignment.Stretch;
                this.Control_RadioList.ItemContainerStyle = (Style)TryFindResource("RadioListstyle");
                this.Control_RadioList.SelectionMode = SelectionMode.Single;
                this.Control_RadioList.ItemTemplate = (DataTemplate)TryFindResource("RadioListDataTemplate");
                this.Control_RadioList.KeyUp += TextboxEx_KeyUp;
                this.Control_RadioList.GotFocus += Control_GotFocus;
                this.Control_RadioList.LostFocus += Control_LostFocus;
            }
            InputControl.Child = Control_RadioList;
        }
        /// <summary>
        /// Font chooser: a ComboBox filled with font family names, shown by name and valued by
        /// position.
        /// </summary>
        private void CreateFontSelect()
        {
            this.Control_FontSelect = null;
            InputControl.Child = null;
            if (Control_FontSelect == null)
            {
                this.Control_FontSelect = new ComboBox();
                this.Control_FontSelect.VerticalAlignment = VerticalAlignment.Stretch;
                this.Control_FontSelect.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.Control_FontSelect.IsSynchronizedWithCurrentItem = true;
                this.Control_FontSelect.VerticalContentAlignment = VerticalAlignment.Center;
                // Same alignment mapping as NormalCreateComboBox, with Justify shown centred.
                switch (ControllTextAlignment)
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
                    default:
                        break;
                }
                this.Control_FontSelect.Style = (Style)TryFindResource("FontSelectStyle");
                this.Control_FontSelect.ItemsPanel = (ItemsPanelTemplate)TryFindResource("FontSelectItemsPanelTemplate");
                this.Control_FontSelect.ItemContainerStyle = (Style)TryFindResource("FontComboBoxItemStyle");

                // The font list is rebuilt on every call.
                List<NameValue> UniqueFonts = new List<NameValue>();

                // The counter only advances when a font is added, so values run 0, 1, 2 … without
                // gaps even when fonts are filtered out.
                Int32 i = 0;

                // Without a cached ALLFONTS, the installed families are listed in the order
                // Families returns them, and OnlyFontListView is not applied.
                if (sydetro.Type.Var.ALLFONTS == null)
                {
                    InstalledFontCollection installedFontCollection;
                    installedFontCollection = new InstalledFontCollection();
                    foreach (System.Drawing.FontFamily oneFontFamily in installedFontCollection.Families)
                    {
                        // GetName(0) asks for the family name in language 0, the same call the
                        // filter and sort below use.
                        UniqueFonts.Add(new NameValue(oneFontFamily.GetName(0), i++));
                    }
                }
                else
                {
                    // Cached fonts are sorted by name before any filtering, so the numbers follow
                    // alphabetical order.
                    foreach (System.Drawing.FontFamily oneFontFamily in sydetro.Type.Var.ALLFONTS.OrderBy(data => { return data.GetName(0); }))
                    {
                        // A non-empty OnlyFontListView acts as an allow-list. With fonts Verdana,
                        // Arial and Courier and an allow-list of Arial and Verdana, the list
                        // becomes Arial=0 and Verdana=1.
                        if (OnlyFontListView.Count != 0)
                        {
                            if (OnlyFontListView.Contains(oneFontFamily.GetName(0)))
                            {
                                UniqueFonts.Add(new NameValue(oneFontFamily.GetName(0), i++));
                            }
                        }
                        else
                        {
                            UniqueFonts.Add(new NameValue(oneFontFamily.GetName(0), i++));
                        }

                    }
                }

                Control_FontSelect.DisplayMemberPath = "Name";
                // WPF refuses to have both DisplayMemberPath and ItemTemplate set. A local null
                // overrides any ItemTemplate a style might supply, so "Name" can be used for
                // display.
                Control_FontSelect.ItemTemplate = null;
                Control_FontSelect.ItemsSource = UniqueFonts;
                // In text mode the user can type a font name as well as pick one from the list.
                if (this._isComboxTextMode)
                {
                    this.Control_FontSelect.IsEditable = true;
                    this.Control_FontSelect.IsReadOnly = false;
                }

                // In editable mode the drop-down stays open while the user types, and does not
                // close on the first keystroke.
                this.Control_FontSelect.StaysOpenOnEdit = true;

                this.Control_FontSelect.KeyUp += TextboxEx_KeyUp;
                this.Control_FontSelect.GotFocus += Control_GotFocus;
                this.Control_FontSelect.LostFocus += Control_LostFocus;
                // Font changes go to their own selection handler and not to the plain ComboBox
                // handler.
                this.Control_FontSelect.SelectionChanged += Control_FontSelect_SelectionChanged;
                Control_FontSelect.BorderThickness = new Thickness(0);
            }
            InputControl.Child = Control_FontSelect;
        }
    }
}
