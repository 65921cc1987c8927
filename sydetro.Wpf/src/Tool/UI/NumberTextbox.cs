/*
 * Restricts a text box to numeric typing. Each composed text chunk is checked before WPF inserts
 * it. A chunk passes when it is exactly one of the current culture's number, currency or percent
 * symbols, or when every character in it is a digit. The culture's negative sign gets an extra
 * position check against the caret.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace sydetro.Wpf.Tool.UI
{
    public class NumberTextbox : NormalTextbox
    {
        public NumberTextbox()
        {

        }
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Setting Handled to true stops the rejected text from reaching the box. The base call
            // still runs either way.
            e.Handled = !AreAllValidNumericChars(e.Text);
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Example, assuming the culture's negative sign is "-". With Text "45" and the caret at 2,
        /// typing "-" is rejected; at caret 0 it is accepted. A pasted "-5" fails, because it
        /// matches no symbol and '-' is not a digit.
        /// </summary>
        private bool AreAllValidNumericChars(string str)
        {

            bool isNumber = true;

            // 음수 기호는 맨 앞 위치에서만 입력 가능
            if (str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign)
            {
                // When a sign is already present, another is accepted only with the caret at
                // position 0. The same holds for an empty-free box in the else branch below. An
                // empty box accepts the sign anywhere.
                if (this.Text.Contains(str))
                {
                    if (this.SelectionStart != 0)
                        return false;
                }
                else
                {
                    if (this.Text.Length != 0)
                    {
                        if (this.SelectionStart != 0)
                            return false;
                    }
                }
            }


            // The non-short-circuit | evaluates every comparison. The chunk must equal a whole
            // symbol, not just contain one. A sign that passed the position checks above lands
            // here and is accepted.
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
            {
                return isNumber;
            }
            else
            {
                // Char.IsDigit accepts any Unicode decimal digit, not only 0-9. An empty chunk
                // skips the loop and counts as valid.
                int len = str.Length;

                if (System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < len; i++)
                    {
                        char chrVar = str[i];
                        isNumber &= Char.IsDigit(chrVar);
                    }
                }
                return isNumber;
            }
        }
    }
}
