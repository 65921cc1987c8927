/*
 * Builds an IPv4-style entry control from four digit-only boxes with three dot labels between
 * them, laid out on a seven-column grid. Each box takes up to three digits. One shared TextChanged
 * handler caps each value at 255 and moves focus forward when a box fills. One shared
 * PreviewKeyDown handler moves focus between boxes for Right, Left and Backspace at a box's edges.
 * The Text property splits a dotted string into the boxes and joins the boxes back into one,
 * writing 0 for any empty box.
 */
using System;
using sydetro.Win;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.UI
{
    public class IPTextBox : UserControl
    {
        /// <summary>
        /// Styles one dot separator; the three TextBlock fields each get this and sit in the Auto
        /// columns between the boxes.
        /// </summary>
        private void SetTxT(TextBlock txt)
        {
            txt.Text = ".";
            txt.FontSize = 15;
            txt.FontWeight = FontWeights.Bold;
            txt.Margin = new Thickness(1, 0, 1, 0);
            txt.VerticalAlignment = VerticalAlignment.Center;
            txt.HorizontalAlignment = HorizontalAlignment.Center;
            txt.IsEnabled = true;
        }
        public IPTextBox(Style style)
        {
            // Even indices 0, 2, 4 and 6 are Star columns that share the width equally among the
            // four boxes; odd indices 1, 3 and 5 are Auto columns sized to their dot.
            for (int i = 0; i < 7; i++)
            {
                ColumnDefinition cd = new ColumnDefinition();
                if (i == 1 || i == 3 || i == 5)
                {
                    cd.Width = new GridLength(1, GridUnitType.Auto);
                }
                else
                {
                    cd.Width = new GridLength(1, GridUnitType.Star);
                }
                MainGrid.ColumnDefinitions.Add(cd);
            }
            Text1.HorizontalContentAlignment = HorizontalAlignment.Center;
            Text1.VerticalContentAlignment = VerticalAlignment.Center;
            Text2.HorizontalContentAlignment = HorizontalAlignment.Center;
            Text2.VerticalContentAlignment = VerticalAlignment.Center;
            Text3.HorizontalContentAlignment = HorizontalAlignment.Center;
            Text3.VerticalContentAlignment = VerticalAlignment.Center;
            Text4.HorizontalContentAlignment = HorizontalAlignment.Center;
            Text4.VerticalContentAlignment = VerticalAlignment.Center;
            Text1.Style = style;
            Text2.Style = style;
            Text3.Style = style;
            Text4.Style = style;
            // MaxLength 3 also drives the focus advance, since the TextChanged handler compares it
            // with the caret position.
            Text1.MaxLength = 3;
            // The shared handlers tell the sending box apart by these Name strings, which belong
            // to the IPNumberTextbox fields and not to the TextBlock fields of the same spelling.
            Text1.Name = "txt1";
            Text2.MaxLength = 3;
            Text2.Name = "txt2";
            Text3.MaxLength = 3;
            Text3.Name = "txt3";
            Text4.MaxLength = 3;
            Text4.Name = "txt4";
            SetTxT(txt1);
            SetTxT(txt2);
            SetTxT(txt3);


            MainGrid.Children.Add(Text1);
            Grid.SetColumn(Text1, 0);
            MainGrid.Children.Add(txt1);
            Grid.SetColumn(txt1, 1);
            MainGrid.Children.Add(Text2);
            Grid.SetColumn(Text2, 2);
            MainGrid.Children.Add(txt2);
            Grid.SetColumn(txt2, 3);
            MainGrid.Children.Add(Text3);
            Grid.SetColumn(Text3, 4);
            MainGrid.Children.Add(txt3);
            Grid.SetColumn(txt3, 5);
            MainGrid.Children.Add(Text4);
            Grid.SetColumn(Text4, 6);
            Text1.PreviewKeyDown += Text1_PreviewKeyDown;
            Text2.PreviewKeyDown += Text1_PreviewKeyDown;
            Text3.PreviewKeyDown += Text1_PreviewKeyDown;
            Text4.PreviewKeyDown += Text1_PreviewKeyDown;
            Text1.TextChanged += Text1_TextChanged;
            Text2.TextChanged += Text1_TextChanged;
            Text3.TextChanged += Text1_TextChanged;
            Text4.TextChanged += Text1_TextChanged;
            this.Content = this.MainGrid;
            // The grid inherits IsEnabled from this control, so disabling the control raises this
            // event; the handler reads the control's own IsEnabled.
            MainGrid.IsEnabledChanged += MainGrid_IsEnabledChanged;
        }
        private void MainGrid_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsEnabled)
            {
                MainGrid.Background = "#FFF4F4F4".ToSolidColorBrush();
            }
            else
                MainGrid.Background = Brushes.Transparent;

        }
        /// <summary>
        /// Runs after every change in any box, including changes made by the Text setter. A value
        /// above 255 becomes "255" with the caret at its end, and that assignment runs this handler
        /// again, where 255 passes. Typing "300" in the first box leaves "255" with the caret at 3,
        /// which equals MaxLength, so focus moves to the second box. The fourth box has no branch,
        /// so focus stays there.
        /// </summary>
        private void Text1_TextChanged(object sender, TextChangedEventArgs e)
        {
            IPNumberTextbox Txt = sender as IPNumberTextbox;
            if (ExtensionString.ToInteger(Txt.Text) > 255)
            {
                Txt.Text = "255";
                Txt.SelectionStart = Txt.Text.Length;
            }
            if (Txt.Name == "txt1")
            {
                if (Txt.MaxLength == Txt.SelectionStart)
                    Text2.Focus();
            }
            else if (Txt.Name == "txt2")
            {
                if (Txt.MaxLength == Txt.SelectionStart)
                    Text3.Focus();
            }
            else if (Txt.Name == "txt3")
            {
                if (Txt.MaxLength == Txt.SelectionStart)
                    Text4.Focus();
            }
            // Listeners learn only that something changed, because the argument is always an empty
            // string; they read Text to get the address.
            if (TextEvent != null)
            {
                TextEvent("");
            }
        }
        public Action<string> TextEvent = null;
        /// <summary>
        /// Right with the caret at the end of boxes 1 to 3 moves to the start of the next box. Left
        /// with the caret at 0 in boxes 2 to 4 moves to the end of the previous box. Both mark the
        /// key handled, so it does not reach the box as a normal key press.
        /// </summary>
        private void Text1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            IPNumberTextbox Txt = sender as IPNumberTextbox;
            if (e.Key == Key.Right)
            {
                if (Txt.SelectionStart == Txt.Text.Length)
                {
                    if (Txt.Name == "txt1")
                    {
                        Text2.Focus();
                        Text2.SelectionStart = 0;
                        e.Handled = true;
                    }
                    else if (Txt.Name == "txt2")
                    {
                        Text3.Focus();
                        Text3.SelectionStart = 0;
                        e.Handled = true;
                    }
                    else if (Txt.Name == "txt3")
                    {
                        Text4.Focus();
                        Text4.SelectionStart = 0;
                        e.Handled = true;
                    }
                }
            }
            else if (e.Key == Key.Left)
            {
                if (Txt.SelectionStart == 0)
                {
                    if (Txt.Name == "txt2")
                    {
                        Text1.Focus();
                        if (Text1.Text.Length != 0)
                            Text1.SelectionStart = Text1.Text.Length;
                        e.Handled = true;
                    }
                    else if (Txt.Name == "txt3")
                    {
                        Text2.Focus();
                        if (Text2.Text.Length != 0)
                            Text2.SelectionStart = Text2.Text.Length;
                        e.Handled = true;
                    }
                    else if (Txt.Name == "txt4")
                    {
                        Text3.Focus();
                        if (Text3.Text.Length != 0)
                            Text3.SelectionStart = Text3.Text.Length;
                        e.Handled = true;
                    }
                }
            }
            else if (e.Key == Key.Back)
            {
                // Backspace in an empty box, or with the caret at 0, moves focus to the end of the
                // previous box for boxes 2 to 4; unlike the arrow keys, the event is not marked
                // handled.
                if (Txt.Text.Length == 0 || Txt.SelectionStart == 0)
                {
                    if (Txt.Name == "txt2")
                    {
                        Text1.Focus();
                        if (Text1.Text.Length != 0)
                            Text1.SelectionStart = Text1.Text.Length;
                    }
                    else if (Txt.Name == "txt3")
                    {
                        Text2.Focus();
                        if (Text2.Text.Length != 0)
                            Text2.SelectionStart = Text2.Text.Length;
                    }
                    else if (Txt.Name == "txt4")
                    {
                        Text3.Focus();
                        if (Text3.Text.Length != 0)
                            Text3.SelectionStart = Text3.Text.Length;
                    }

                }
            }
        }
        public string Text
        {
            get
            {
                return GetIPAddress();
            }
            set
            {
                if (value.Contains("."))
                {
                    string[] IPAddressSplits = value.Split('.');
                    if (IPAddressSplits.Length >= 4)
                    {
                        Text1.Text = IPAddressSplits[0];
                        Text2.Text = IPAddressSplits[1];
                        Text3.Text = IPAddressSplits[2];
                        Text4.Text = IPAddressSplits[3];
                    }
                }
            }
        }
        private string GetIPAddress()
        {
            string txt1 = Text1.Text;
            string txt2 = Text2.Text;
            string txt3 = Text3.Text;
            string txt4 = Text4.Text;
            if (txt1.Length == 0)
                txt1 = "0";
            if (txt2.Length == 0)
                txt2 = "0";
            if (txt3.Length == 0)
                txt3 = "0";
            if (txt4.Length == 0)
                txt4 = "0";
            return txt1 + "." + txt2 + "." + txt3 + "." + txt4;
        }
        System.Windows.Controls.Grid MainGrid = new Grid();
        IPTextBox.IPNumberTextbox Text1 = new IPNumberTextbox();
        IPTextBox.IPNumberTextbox Text2 = new IPNumberTextbox();
        IPTextBox.IPNumberTextbox Text3 = new IPNumberTextbox();
        IPTextBox.IPNumberTextbox Text4 = new IPNumberTextbox();
        System.Windows.Controls.TextBlock txt1 = new TextBlock();
        System.Windows.Controls.TextBlock txt2 = new TextBlock();
        System.Windows.Controls.TextBlock txt3 = new TextBlock();

        /// <summary>
        /// A TextBox that accepts only digit text input; the IP control uses four of these.
        /// </summary>
        public class IPNumberTextbox : System.Windows.Controls.TextBox
        {
            public IPNumberTextbox() { }
            /// <summary>
            /// Setting Handled to true before the base call stops the typed text from reaching the
            /// box when any of its characters is not a digit.
            /// </summary>
            protected override void OnPreviewTextInput(TextCompositionEventArgs e)
            {
                e.Handled = !AreAllValidNumericChars(e.Text);
                base.OnPreviewTextInput(e);
            }
            /// <summary>
            /// Returns true only when every character passes char.IsDigit, which also accepts
            /// non-ASCII decimal digits; an empty string yields true because the loop never runs.
            /// </summary>
            private bool AreAllValidNumericChars(string str)
            {
                bool ret = true;
                // Single sign and percent symbols of the current culture are rejected, so a
                // field holds only digits.
                if (str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol |
                    str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign |
                    str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol |
                    str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol |
                    str == System.Globalization.NumberFormatInfo.CurrentInfo.PerMilleSymbol |
                    str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol |
                    str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign)
                    return false;

                int strLength = str.Length;
                for (int i = 0; i < strLength; i++)
                {
                    char c = str[i];
                    ret &= char.IsDigit(c);
                }
                return ret;
            }
        }

    }
}
