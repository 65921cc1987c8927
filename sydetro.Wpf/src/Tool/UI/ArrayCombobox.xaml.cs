/*
 * Lets the user edit a list of values one per line in a popup text box (txtinput), while a second
 * text box (txtview) shows the same values joined by commas. ItemsSource loads values into both
 * boxes. After that, every edit in the input box goes through TextBox_TextChanged into Refresh,
 * which rebuilds the Lines list and the comma view and then calls EventOnTextChanged. Text returns
 * Lines joined by commas. When ItemsSourceType is set to anything other than string, typed input
 * is limited to digits and number symbols, and the toggle tbselect opens and closes the popup.
 */
using sydetro.Type;
using sydetro.Wpf.Graph;
using Microsoft.Windows.Themes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// ArrayCombobox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ArrayCombobox : UserControl
    {
        /// <summary>
        /// 텍스트가 바뀔 때 이벤트를 발생시킴.
        /// </summary>
        public Action<string> EventOnTextChanged = null;

        /// <summary>
        /// Holds one entry per line of the input box, without line breaks, and is the source for
        /// both the comma view and Text.
        /// </summary>
        List<string> Lines = new List<string>();
        /// <summary>
        /// True only while the ItemsSource setter appends text, so that TextBox_TextChanged does
        /// not run Refresh for each partial append.
        /// </summary>
        bool isItemsourceAdd = false;
        public ArrayCombobox()
        {
            InitializeComponent();
            txtinput.PreviewTextInput += Txtinput_PreviewTextInput;
        }
        public IList ItemsSource
        {
            set
            {
                txtview.Text = "";
                txtinput.Text = "";
                if (Lines.Count != 0)
                    Lines.Clear();
                isItemsourceAdd = true;
                // Items are joined by "\r\n" with none after the last, so the items 1, 2, 3 give
                // the input text "1\r\n2\r\n3". A null value throws at value.Count.
                for (int i = 0; i < value.Count; i++)
                {
                    string data = value[i].ToString();
                    if (i == value.Count - 1)
                        txtinput.AppendText(data);
                    else
                        txtinput.AppendText(data + "\r\n");

                    if (isTextInvaildCheck())
                        Lines.Add(data);
                }
                isItemsourceAdd = false;
                // Builds the comma view directly from the items, which gives "1,2,3" for the same
                // example.
                for (int i = 0; i < value.Count; i++)
                {
                    if (i == value.Count - 1)
                        txtview.Text += value[i] + "";
                    else
                        txtview.Text += value[i] + "" + ",";
                }
            }
        }
        /// <summary>
        /// Rebuilds everything from the input box's current lines. Blank lines are kept as empty
        /// entries, so the lines "1", "", "2" give a view and Text of "1,,2".
        /// </summary>
        void Refresh()
        {
            //라인수를 가져옴.
            int linecount = txtinput.LineCount;
            if (Lines.Count != 0) Lines.Clear();
            for (int i = 0; i < linecount; i++)
            {
                // GetLineText includes the line's break, which is removed here before the line is
                // stored.
                string rep = txtinput.GetLineText(i).ReplaceEx("\r\n", "", false);
                if (isTextInvaildCheck())
                    Lines.Add(rep);
            }
            txtview.Text = "";
            for (int i = 0; i < Lines.Count; i++)
            {
                if (i == Lines.Count - 1)
                    txtview.Text += Lines[i];
                else
                    txtview.Text += Lines[i] + ",";
            }
            // The handler receives an empty string, not the new text, so it has to read Text to
            // get the values.
            if (EventOnTextChanged != null) EventOnTextChanged("");
        }
        /// <summary>
        /// Defaults to typeof(string), which lets any character through. The property has only a
        /// setter.
        /// </summary>
        System.Type _ItemsSourceType = typeof(string);
        public System.Type ItemsSourceType
        {
            set
            {
                _ItemsSourceType = value;
            }
        }
        public string Text
        {
            get
            {
                string textbox = "";
                for (int i = 0; i < Lines.Count; i++)
                {
                    if (i == Lines.Count - 1)
                        textbox += Lines[i];
                    else
                        textbox += Lines[i] + ",";
                }
                return textbox;
            }
        }

        private void Txtinput_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (_ItemsSourceType == typeof(string))
            {
            }
            else
            {
                // Marking the event handled drops the typed characters, so "a" is blocked while
                // "7" passes.
                e.Handled = !AreAllValidNumericChars(e.Text);
            }

        }
        private bool AreAllValidNumericChars(string str)
        {
            // Initialize   
            bool ret = true;

            // A string that exactly equals one of the current culture's number symbols, such as
            // the negative sign or the decimal separator, is accepted as a whole. Any other string
            // must consist only of digits, and an empty string passes.
            if (str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentDecimalSeparator |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentGroupSeparator |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PerMilleSymbol |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol |
                str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign)
                return ret;
            else
            {
                int count = str.Length;

                for (int i = 0; i < count; i++)
                {
                    char ch = str[i];
                    ret &= char.IsDigit(ch);
                }

                // Return Result
                return ret;
            }
        }

        /// <summary>
        /// Returns true, so every line is added to Lines.
        /// </summary>
        private bool isTextInvaildCheck()
        {
            return true;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!isItemsourceAdd)
                Refresh();
        }

        private void tbselect_Checked(object sender, RoutedEventArgs e)
        {
            ToggleButton chk = sender as ToggleButton;
            // This handler also covers unchecking. When checked, it opens the popup and gives the
            // text box keyboard focus, first passing the handle of the native window that hosts
            // txtinput to API.SetFocus. When unchecked, it closes the popup.
            if (chk.IsChecked == true)
            {
                pup.IsOpen = true;
                sydetro.Type.API.SetFocus(
                    ((HwndSource)PresentationSource.FromVisual(txtinput)).Handle);
                txtinput.Focus();
                txtinput.Focusable = true;
            }
            else
            {
                pup.IsOpen = false;
            }
        }
        private void txtinput_LostFocus(object sender, RoutedEventArgs e)
        {
            double x = 0;
            double y = 0;
            x = Mouse.GetPosition(this).X;
            y = Mouse.GetPosition(this).Y;

            Point pt0 = this.tbselect.TranslatePoint(new Point(0, 0), this);
            // If the mouse is over tbselect when focus leaves, the toggle is left as it is so the
            // click on it decides. Anywhere else, the toggle is unchecked, which raises its
            // Unchecked event.
            if (x >= pt0.X && x <= pt0.X + this.tbselect.ActualWidth
                && y >= pt0.Y && y <= pt0.Y + this.tbselect.ActualHeight)
            {

            }
            else
            {
                tbselect.IsChecked = false;
            }
        }

        private void txtinput_GotFocus(object sender, RoutedEventArgs e)
        {
            // Places the caret after the last character, so typing continues the list at its end.
            this.txtinput.Select(this.txtinput.Text.Length, 1);
        }
    }

}
