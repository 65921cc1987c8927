/*
 * Edits one unsigned PLC element value in binary, octal, decimal or hex, kept inside a set of
 * allowed ranges and a step size. Assigning item picks the number base from jinso, builds Ranges
 * from the element's paired min and max lists, and shows the starting value. Typed characters are
 * filtered per base in OnPreviewTextInput. OnTextChanged then parses the text, checks range and
 * step, and stores it through Value, which writes back to the element and calls ValueChange. The
 * arrow keys call UP and Down, which step within and across ranges and rewrite Text with
 * ForceUpDown set so that the rewrite is not parsed again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LibrarySolution
{
    public class NumberTextbox : TextBox
    {
        private PlcElementInfo _item = null;
        /// <summary>
        /// Called with the new number on every Value assignment, including the one made while item
        /// is assigned. If it is left null, nothing is notified.
        /// </summary>
        public Action<uint> ValueChange = null;

        /// <summary>
        /// Inclusive Min..MAX intervals in the order of the element's range lists. Every lookup
        /// takes the first interval that contains the value, so where intervals overlap the earlier
        /// one wins.
        /// </summary>
        private List<Range> Ranges = new List<Range>();
        /// <summary>
        /// T_None, the default, applies no character filter, and parsing leaves the value at 0.
        /// </summary>
        public AddressFunc.inputNumberTypes NumberType = AddressFunc.inputNumberTypes.T_None;
        /// <summary>
        /// One-shot flag: when set, the next OnTextChanged only clears it and skips parsing, so
        /// text written by code is not validated again.
        /// </summary>
        private bool ForceUpDown = false;

        public NumberTextbox()
        {
            BorderBrush = null;
            BorderThickness = new Thickness(0);
            // handledEventsToo is true so these handlers still run after the TextBox itself has
            // marked the mouse or focus event handled.
            AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(SelectivelyIgnoreMouseButton), true);
            AddHandler(GotKeyboardFocusEvent, new RoutedEventHandler(SelectAllText), true);
            AddHandler(MouseDoubleClickEvent, new RoutedEventHandler(SelectAllText), true);
        }

        #region 프로퍼티 처리

        public PlcElementInfo item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
                // jinso gives the number base, and Tag gets the matching letter (B, O, H, or empty
                // for decimal). Any other base gives T_None and leaves Tag as it was.
                if (_item.jinso == 2)
                {
                    NumberType = AddressFunc.inputNumberTypes.T_binary;
                    Tag = "B";
                }
                else if (_item.jinso == 8)
                {
                    NumberType = AddressFunc.inputNumberTypes.T_octal;
                    Tag = "O";
                }
                else if (_item.jinso == 10)
                {
                    NumberType = AddressFunc.inputNumberTypes.T_decimal;
                    Tag = "";
                }
                else if (_item.jinso == 16)
                {
                    NumberType = AddressFunc.inputNumberTypes.T_Hex;
                    Tag = "H";
                }
                else
                    NumberType = AddressFunc.inputNumberTypes.T_None;

                MaxLength = (int)_item.elementLength;
                // Ranges are rebuilt only when the two lists pair up one to one. Otherwise a
                // message box shows both counts, and the control keeps its previous ranges and
                // value.
                if (_item.pElementRangeMax.Count == _item.pElementRangeMin.Count)
                {
                    if (Ranges.Count != 0)
                        Ranges.Clear();
                    for (int i = 0; i < _item.pElementRangeMax.Count; i++)
                    {
                        Range range = new Range();
                        range.MAX = _item.pElementRangeMax[i];
                        range.Min = _item.pElementRangeMin[i];
                        Ranges.Add(range);
                    }

                    for (int i = 0; i < Ranges.Count; i++)
                    {
                        Range range = Ranges[i];
                        if (i == 0)
                        {
                            range.FirstData = range.Min;
                            // FirstData is the first step value in the range and FinalData the
                            // last one not above MAX. With Min 0, MAX 100 and increaseRate 7,
                            // FirstData is 0 and FinalData is 0 + 7 * (100 / 7 = 14) = 98.
                            range.FinalData = range.FirstData + _item.increaseRate * (uint)Math.Truncate((float)((range.MAX - range.FirstData) / _item.increaseRate));
                        }
                        else
                        {
                            // A later range carries over the previous range's overshoot past its
                            // MAX. With previous FinalData 98, rate 7 and MAX 100, and this Min
                            // 200 and MAX 300: FirstData = 200 + (98 + 7 - 100) - 1 = 204, and
                            // FinalData = 204 + 7 * 13 = 295.
                            range.FirstData = range.Min + (Ranges[i - 1].FinalData + _item.increaseRate - Ranges[i - 1].MAX) - 1;
                            range.FinalData = range.FirstData + _item.increaseRate * (uint)Math.Truncate((float)((range.MAX - range.FirstData) / _item.increaseRate));
                        }
                    }
                    // Set before Text is assigned below, so OnTextChanged does not parse the
                    // formatted text back.
                    ForceUpDown = true;
                    // A stored 0 counts as unset and is replaced by the smallest Min; for example,
                    // mins 20 and 5 give 5. The Count check keeps Min() from throwing on an empty
                    // list.
                    if(_item.Value == 0)
                    {
                        if (_item.pElementRangeMin.Count != 0)
                            _item.Value = (int)_item.pElementRangeMin.Min();
                    }


                    Value = (uint)_item.Value;
                    Text = AddressFunc.ValueDisplay(NumberType, Value, item.bUseZeroFill, item.bUseSimple, MaxLength);
                    InputMethod.SetIsInputMethodEnabled(this, false);
                }
                else
                {
                    MessageBox.Show("ElementRangeMax 와 ElementRangeMIN 개수가 일치하지 않습니다.\r\npElementRangeMax " + _item.pElementRangeMax.Count.ToString() + "pElementRangeMin " + _item.pElementRangeMin.Count.ToString());
                }
            }
        }

        private uint _Value = 0;
        /// <summary>
        /// Each assignment writes the number into the element as an int and then calls ValueChange,
        /// even when the number has not changed, so item must be assigned first.
        /// </summary>
        public uint Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                _item.Value = (int)_Value;
                if (ValueChange != null)
                    ValueChange(_Value);
            }
        }


        /// <summary>
        /// Steps up by increaseRate inside the range that holds Value. If the step passes that
        /// range's MAX, the value jumps to the next range's Min, or stays at MAX in the last range.
        /// With ranges 0..10 and 20..30 and rate 3, 9 becomes 20 because 12 &gt; 10, and 30 stays
        /// 30. If no range contains Value, nothing happens.
        /// </summary>
        public void UP()
        {
            uint beFore = Value + item.increaseRate;
            int findIndex = -1;
            for (int i = 0; i < Ranges.Count; i++)
            {
                Range element = Ranges[i];
                if (element.Min <= Value)
                {
                    if (!(element.MAX < Value))
                    {
                        findIndex = i;
                        break;
                    }
                }
            }

            if (findIndex == -1)
                return;

            Range range = Ranges[findIndex];

            if (range.MAX < beFore)
            {
                if ((Ranges.Count - 1) != findIndex)
                {
                    Value = Ranges[findIndex + 1].Min;
                }
                else
                {
                    Value = range.MAX;
                }
            }
            else
            {
                Value = beFore;
            }
            // The flag is cleared again after the assignment because, when the formatted text
            // equals the current text, no TextChanged is raised, and the flag would then swallow
            // the next real edit.
            ForceUpDown = true;
            Text = AddressFunc.ValueDisplay(NumberType, Value, item.bUseZeroFill, item.bUseSimple, MaxLength);
            ForceUpDown = false;
        }

        /// <summary>
        /// Mirror of UP. before is an int so that a step below zero goes negative instead of
        /// wrapping. A result below Min jumps to the previous range's MAX, or stays at Min in the
        /// first range. With ranges 0..10 and 20..30 and rate 3, 20 becomes 10 and 1 becomes 0.
        /// </summary>
        public void Down()
        {
            int before = (int)Value - (int)item.increaseRate;
            int findIndex = -1;
            for (int i = 0; i < Ranges.Count; i++)
            {
                // This local item is the range; after the loop, item again means the element
                // property.
                Range item = Ranges[i];
                if (item.Min <= Value)
                {
                    if (!(item.MAX < Value))
                    {
                        findIndex = i;
                        break;
                    }
                }
            }

            if (findIndex == -1)
                return;

            Range range = Ranges[findIndex];

            if (range.Min > before)
            {
                if (findIndex != 0)
                {
                    Value = Ranges[findIndex - 1].MAX;

                }
                else
                {
                    Value = range.Min;
                }
            }
            else
            {
                Value = (uint)before;
            }
            ForceUpDown = true;
            Text = AddressFunc.ValueDisplay(NumberType, Value, item.bUseZeroFill, item.bUseSimple, MaxLength);
            ForceUpDown = false;
        }

        /// <summary>
        /// One allowed interval with inclusive bounds Min and MAX, plus the first and last step
        /// values computed in the item setter.
        /// </summary>
        private class Range
        {
            public uint MAX = 0;
            public uint Min = 0;

            public uint FirstData = 0;
            public uint FinalData = 0;

        }

        #endregion


        #region 데이타 표시

        private ToolTip TextBoxExToolTip = new ToolTip();
        /// <summary>
        /// Setting Handled blocks typed text that is not a digit of the current base. Binary allows
        /// 0 and 1, octal allows 0 to 7, decimal goes through AreAllValidNumericChars, and hex
        /// allows whatever Int32.TryParse reads as hex, such as a or F. Text that is not typed is
        /// checked only in OnTextChanged.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            switch (NumberType)
            {
                case AddressFunc.inputNumberTypes.T_binary:
                    if (e.Text == "0" || e.Text == "1")
                        e.Handled = false;
                    else
                        e.Handled = true;
                    break;
                case AddressFunc.inputNumberTypes.T_octal:
                    if (e.Text == "0" || e.Text == "1" || e.Text == "2" || e.Text == "3" || e.Text == "4" || e.Text == "5" || e.Text == "6" || e.Text == "7")
                        e.Handled = false;
                    else
                        e.Handled = true;
                    break;
                case AddressFunc.inputNumberTypes.T_decimal:
                    e.Handled = !AreAllValidNumericChars(e.Text);
                    break;
                case AddressFunc.inputNumberTypes.T_Hex:
                    int hexValue; e.Handled = !Int32.TryParse(e.Text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out hexValue);
                    break;
            }
            base.OnPreviewTextInput(e);
        }
        
        /// <summary>
        /// Parses text changed by the user in the current base, finds its range and checks it
        /// against the step grid. Only a valid number is stored through Value; a failure shows a
        /// tooltip and keeps the old Value. The early returns also skip base.OnTextChanged, so
        /// TextChanged is not raised for those cases.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if(ForceUpDown)
            {
                ForceUpDown = false;
            }
            else
            {
                uint parsedValue = 0;
                string inputText = sydetro.ExtensionString.ToTrim(sydetro.ExtensionString.ReplaceEx(Text, "_", "", false));
                // Empty text leaves Value unchanged, so the field can be cleared while typing.
                if (sydetro.ExtensionString.IsNullOrEmpty(inputText))
                    return;
                // Text the conversion cannot read, or a number too large for uint, shows the
                // out-of-range message. For T_None no case matches, and 0 is checked.
                try
                {
                switch (NumberType)
                {
                    case AddressFunc.inputNumberTypes.T_binary:
                        parsedValue = Convert.ToUInt32(inputText, 2);
                        break;
                    case AddressFunc.inputNumberTypes.T_octal:
                        parsedValue = Convert.ToUInt32(inputText, 8);
                        break;
                    case AddressFunc.inputNumberTypes.T_decimal:
                        parsedValue = sydetro.ExtensionString.ToUInteger(inputText);
                        break;
                    case AddressFunc.inputNumberTypes.T_Hex:
                        parsedValue = Convert.ToUInt32(inputText, 16);
                        break;
                }
                }
                catch (FormatException)
                {
                    ShowToolTip(sydetro.iasm.Module.GetAppResource("__SYS_0025", "값이 범위에 존재하지 않습니다."));
                    return;
                }
                catch (OverflowException)
                {
                    ShowToolTip(sydetro.iasm.Module.GetAppResource("__SYS_0025", "값이 범위에 존재하지 않습니다."));
                    return;
                }



                int findIndex = -1;
                for (int i = 0; i < Ranges.Count; i++)
                {
                    Range item = Ranges[i];
                    if (item.Min <= parsedValue)
                    {
                        if (!(item.MAX < parsedValue))
                        {
                            findIndex = i;
                            break;
                        }
                    }
                }
                if (findIndex == -1)
                {
                    ShowToolTip(sydetro.iasm.Module.GetAppResource("__SYS_0025", "값이 범위에 존재하지 않습니다."));
                    return;
                }
                Range element = Ranges[findIndex];

                // A value must lie on the step grid counted from the matching range's Min. With
                // Min 20 and rate 3, 26 gives (26 - 20) % 3 = 0 and is accepted; 25 gives 2 and
                // shows the step message.
                uint Delta = (parsedValue - element.Min) % item.increaseRate;


                if (Delta == 0)
                {
                    CloseToolTip();
                    // The text is not reformatted here, so the digits stay as typed.
                    Value = parsedValue;
                }
                else
                {
                    ShowToolTip(sydetro.iasm.Module.GetAppResource("__SYS_0026", "증가값 범위에서 벗어 났습니다."));
                }
            }
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Handled is left as it is, so the base TextBox still receives the arrow key.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if(e.Key == Key.Up)
            {
                UP();
            }
            else if (e.Key == Key.Down)
            {
                Down();
            }
            base.OnPreviewKeyDown(e);
        }
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            CloseToolTip();
            base.OnMouseLeave(e);
        }
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            CloseToolTip();
            base.OnPreviewMouseDown(e);
        }
        private static void SelectAllText(object sender, RoutedEventArgs e)
        {
            var textBox = e.OriginalSource as TextBox;
            if (textBox != null)
                textBox.SelectAll();
        }
        /// <summary>
        /// Walks up the visual tree from the click to the nearest TextBox. If that box is not
        /// focused, it is focused and the click is marked handled, so no caret is placed and the
        /// select-all from GotKeyboardFocus stays.
        /// </summary>
        private static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            DependencyObject parent = e.OriginalSource as UIElement;

            while (parent != null && !(parent is TextBox))
                parent = VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                var textBox = (TextBox)parent;
                if (!textBox.IsKeyboardFocusWithin)
                {
                    textBox.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Checks typed decimal text against the current culture. The negative sign is refused
        /// unless the caret is at position 0. Other sign, separator and symbol strings pass as they
        /// stand, and any other text must be all digits. char.IsDigit also accepts the decimal
        /// digits of other scripts.
        /// </summary>
        bool AreAllValidNumericChars(string str)
        {
            bool ret = true;

            if (str == NumberFormatInfo.CurrentInfo.NegativeSign)
            {
                if (Text.Contains(str))
                {
                    if (SelectionStart != 0)
                        return false;
                }
                else
                {
                    if (Text.Length != 0)
                    {
                        if (SelectionStart != 0)
                            return false;
                    }
                }


            }


            if (str == NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator
               || str == NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator
               || str == NumberFormatInfo.CurrentInfo.CurrencySymbol
               || str == NumberFormatInfo.CurrentInfo.NegativeSign
               || str == NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol
               || str == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator
               || str == NumberFormatInfo.CurrentInfo.NumberGroupSeparator
               || str == NumberFormatInfo.CurrentInfo.PercentDecimalSeparator
               || str == NumberFormatInfo.CurrentInfo.PercentGroupSeparator
               || str == NumberFormatInfo.CurrentInfo.PercentSymbol
               || str == NumberFormatInfo.CurrentInfo.PerMilleSymbol
               || str == NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol
               || str == NumberFormatInfo.CurrentInfo.PositiveSign)
                return ret;

            int Count = str.Length;
            if (NumberFormatInfo.CurrentInfo.NegativeSign != str)
            {
                for (int i = 0; i < Count; i++)
                {
                    char pChar = str[i];
                    ret &= char.IsDigit(pChar);
                }
            }

            return ret;
        }


        /// <summary>
        /// Opens the tooltip to the right of the box. While it is already open the call returns at
        /// once, so the first message stays until CloseToolTip runs.
        /// </summary>
        private void ShowToolTip(string Text)
        {
            if (TextBoxExToolTip == null)
                return;
            if (TextBoxExToolTip.IsOpen)
                return;
            TextBoxExToolTip.IsOpen = true;
            TextBoxExToolTip.Content = Text;
            TextBoxExToolTip.PlacementTarget = this;
            TextBoxExToolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
            TextBoxExToolTip.HorizontalOffset = 10;
            TextBoxExToolTip.HasDropShadow = true;
        }

        public void CloseToolTip()
        {
            if (TextBoxExToolTip == null)
                return;
            if (TextBoxExToolTip.IsOpen)
                TextBoxExToolTip.IsOpen = false;
        }

        #endregion
    }
}
