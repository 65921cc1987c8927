/*
 * Checks and reacts to input for a WPF composite field whose header (HeaderControl) and inner
 * editor (hosted in InputControl.Child) change with TextInputMode. isValidInput validates the
 * current value by mode and paints the header with the error or normal brushes. ErrorValid paints
 * the error brushes and moves focus to the editor. A shared isErrorValid flag tells the next
 * Control_GotFocus to leave those error colors instead of switching to the focus colors. The
 * Create methods build one editor at a time, replace the hosted child and attach the focus, key
 * and change handlers, and almost every change handler ends in FireTextTotalEvent, while the combo
 * box handlers use _isComboxTextMode, _isComboxTextModeChange and isListDataAdd to decide whether
 * a selection change writes to Text.
 */
using sydetro.Type;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// Interaction logic for TextBoxEx.xaml
    /// </summary>
    public partial class TextBoxEx : UserControl
    {
        /// <summary>
        /// Validates the current value for the active TextInputMode and returns a result that
        /// starts valid with an empty message. Each failing check sets isValid to false and
        /// overwrites ValidErr, so when several checks fail in one mode the last failure's message
        /// is returned. Read-only and print-mode fields are reported valid without touching the
        /// header. Most paths end at the shared header-coloring step at the bottom. The
        /// required-field failure colors the header itself before returning. The early returns in
        /// the Handphone and Masking_Length branches, and the blank-field shortcuts in Handphone
        /// and Tel, leave the header colors as they were.
        /// </summary>
        public TextBoxExValidateResult isValidInput()
        {
            TextBoxExValidateResult result = new TextBoxExValidateResult();
            result.isValid = true;
            result.ValidErr = string.Empty;

            if (this.IsReadOnly) return result;
            if (this.IsPrintMode) return result;

            string ttext = this.Text;

            // An empty required field is rejected before any mode check runs, so mode-specific
            // messages only appear once something has been entered. This comparison uses
            // this.Text, while most mode checks below read the inner editor's own text.
            if (m_MustInput)
            {
                if (ttext == string.Empty)
                {
                    result.isValid = false;
                    result.ValidErr = "필수 입력 필드입니다. 데이타를 입력 하시기 바랍니다.";

                    if (!result.isValid)
                    {
                        this.HeaderControl.Background = this.HeaderBackError;
                        this.HeaderControl.Foreground = this.HeaderFontColorError;
                    }
                    else
                    {
                        this.HeaderControl.Background = this.HeaderBack;
                        this.HeaderControl.Foreground = this.HeaderFontColor;
                    }
                    
                    return result;
                }
            }

            // The text checked here may already carry the formatting that
            // Control_TextBox_TextChanged writes back in 숫자 mode.
            if (TextInputMode == sydetro.Type.InputMode.숫자)
            {
                if (!Identify.IsNumber(this.Control_TextBox.Text))
                {
                    result.isValid = false;
                    result.ValidErr = "숫자만 입력할수 있습니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Alphabet)
            {
            }
            else if (TextInputMode == sydetro.Type.InputMode.Masked_Full)
            {
                // Masked_Full and Masking both rely on the mask control's IsMaskFull, which stays
                // false while a required mask position is empty; the two modes differ only in the
                // message.
                if (this.Control_MaskTextbox.IsMaskFull == false)
                {
                    result.isValid = false;
                    result.ValidErr = "모두 입력되지 않았습니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.MutiLine_Text)
            {
            }
            else if (TextInputMode == sydetro.Type.InputMode.SingleSelect_ComboBox)
            {
                // A single-select combo box needs a selected item unless it is in text mode, where
                // typed text is accepted as is. If the combo box has not been created, the check
                // is skipped.
                if (this.Control_ComboBox != null)
                {
                    if (this._isComboxTextMode == false)
                    {
                        if (this.Control_ComboBox.SelectedIndex < 0)
                        {
                            result.isValid = false;
                            result.ValidErr = "항목이 선택되지 않았습니다. 항목을 선택해야 합니다.";
                        }
                    }
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Multi_Select_ComboBox)
            {
                // The multi-select box counts as empty when its Text is an empty string, that is
                // when no item is checked.
                if (this.Control_MultiCheckComboBox != null)
                {
                    if (Control_MultiCheckComboBox.Text == "")
                    {
                        result.isValid = false;
                        result.ValidErr = "항목이 선택되지 않았습니다. 항목을 한개 이상 선택해야 합니다.";
                    }
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.HexString)
            {
            }
            else if (TextInputMode == sydetro.Type.InputMode.MailAddress)
            {
                // The address only has to contain at least one dot and an "@" somewhere. The dot
                // test runs first, so text with neither reports the domain message. No other
                // structure is checked.
                string[] hh = this.Control_TextBox.Text.Split(".");
                if (hh.Length < 2)
                {
                    result.isValid = false;
                    result.ValidErr = "도메인이 정확하지 않습니다. 메일주소 형식이 틀립니다.\nuser@mail.example 같은 정상적인 메일을 입력하세요.";
                }
                else
                {
                    if (this.Control_TextBox.Text.IndexOf("@") < 0)
                    {
                        result.isValid = false;
                        result.ValidErr = "계정 구분자 @가 없습니다. 메일주소 형식이 틀립니다.\nuser@mail.example 같은 정상적인 메일을 입력하세요.";
                    }
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Handphone)
            {
                // An optional phone field whose Text is only the two dashes counts as blank and is
                // accepted without further checks.
                if ((m_MustInput == false) && (ttext == "--")) {
                    return result;
                }

                // Spaces and prompt characters are stripped from the mask text and the rest is
                // split on dashes, so a full entry yields three parts. A partial entry such as
                // 12_-____-____ with underscore prompts becomes 12--, split into "12", "" and "",
                // and fails the prefix-length check.
                string[] hh = ((TextBox)this.Control_MaskTextbox).Text.Replace(" ", "").ToTrim().ReplaceEx(this.Control_MaskTextbox.PromptChar.ToString(), "", false).Split("-");
                if (hh.Length < 3)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 핸드폰 번호가 아닙니다.";
                    return result;
                }
                // The parts are checked in order (prefix length, prefix accepted by
                // Var.isValidHpFirst, middle, last), and the first failure returns at once with
                // its own message.
                if (hh[0].Length < 3)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 핸드폰 국번이 아닙니다.\n자리수가 3자리여야 합니다.";
                    return result;
                }
                if (!Var.isValidHpFirst(hh[0]))
                {
                    result.isValid = false;
                    result.ValidErr = hh[0] + " 존재하지 않는 핸드폰번호입니다.";
                    return result;
                }
                // Only minimum lengths are enforced, so a middle part of three or more characters
                // and a last part of four or more all pass.
                if (hh[1].Length < 3)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 번호가 아닙니다.\n중간은 자리수가 3자리여야 합니다.";
                    return result;
                }
                if (hh[2].Length < 4)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 번호가 아닙니다.\n마지막은 자리수가 무조건 4자리여야 합니다.";
                    return result;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Masking)
            {
                if (this.Control_MaskTextbox.IsMaskFull == false)
                {
                    result.isValid = false;
                    result.ValidErr = "입력한 데이터가 부족합니다. 형식에 맞추어 입력하시기 바랍니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Masking_Length)
            {
                // The length check counts every remaining character, including literals, and
                // compares it with the length of the mask string. Spaces and prompt characters are
                // removed first.
                int len = ((TextBox)this.Control_MaskTextbox).Text.Replace(" ", "").ReplaceEx(this.Control_MaskTextbox.PromptChar.ToString(), "", false).Length;
                // Example: a mask "000-0000" has length 8. A full entry "123-4567" keeps its dash
                // and also has length 8, while "12_-____" shrinks to "12-" (length 3) and fails.
                if (this.Control_MaskTextbox.Mask.Length != len)
                {
                    result.isValid = false;
                    result.ValidErr = "입력한 데이타가 부족합니다.형식에 맞추어 입력하시기 바랍니다.";
                    return result;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Tel)
            {
                // An optional telephone field showing only "()-" is treated as blank and accepted.
                if ((this.m_MustInput == false) && (ttext == "()-")) return result;
                string ss = ((TextBox)this.Control_MaskTextbox).Text.Replace(" ", "");
                // If the text has a closing bracket but no opening one, an opening bracket is
                // added so that the Substring offsets below still start one character after it.
                if(ss.IndexOf("(") <0 && ss.IndexOf(")") >= 0)
                {
                    ss = "(" + ss;
                }
                // The three parts are cut by position: the area code between the brackets, the
                // exchange between ")" and "-", and the rest after "-", each with prompt
                // characters removed. For "(12)345-6789" this gives 12, 345 and 6789. For
                // "(12_)34__-____" with underscore prompts it gives 12, 34 and an empty string.
                string backnum = ss.Substring(1, ss.IndexOf(")") - 1).ReplaceEx(this.Control_MaskTextbox.PromptChar.ToString(), "", false);
                string nummiddle = ss.Substring(ss.IndexOf(")") + 1, (ss.IndexOf("-") - ss.IndexOf(")")) - 1).ReplaceEx(this.Control_MaskTextbox.PromptChar.ToString(), "", false);
                string numbackend = ss.Substring(ss.IndexOf("-") + 1).ReplaceEx(this.Control_MaskTextbox.PromptChar.ToString(), "", false);
                // All three length checks run even after one fails, so the message belongs to the
                // last failing part. In the partial example above, both the exchange check and the
                // last-part check fail, and the last-part message is returned.
                if (backnum.Length < 2)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 전화번호 지역번호가 아닙니다.\n자리수가 2자리 이상이여야 합니다.";
                }
                if (nummiddle.Length < 3)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 전화번호 국번이 아닙니다.\n자리수가 3자리 이상이여야 합니다.";
                }
                if (numbackend.Length < 4)
                {
                    result.isValid = false;
                    result.ValidErr = "정상적인 전화번호가 아닙니다.\n자리수가 4자리이여야 합니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Percent) //%
            {
                // The "%" sign and prompt characters are removed before ToFloat. The accepted
                // range is 0 to 100 inclusive, so "100%" passes and "100.5%" fails.
                float percent = ((TextBox)this.Control_MaskTextbox).Text.ReplaceEx("%", "", false).ReplaceEx(this.Control_MaskTextbox.PromptChar.ToString(), "", false).ToFloat();
                if (percent > 100 || percent < 0)
                {
                    result.isValid = false;
                    result.ValidErr = "%는 100 이상을 입력할수 없습니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.DateTime)
            {
                // The Korean suffixes are turned into separators to build a dash-and-colon
                // date-time string for DateValidate, whose result is copied into the returned
                // result only when it fails. "년 " and "월 " become dashes, "시 " and "분 " become
                // colons, and "일" and "초" are dropped. The first four only match when followed by
                // a space.
                string ttime = this.Text;
                ttime = ttime.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "").Replace("시 ", ":").Replace("분 ", ":").Replace("초","");
                var ret = ttime.DateValidate();
                if (ret.isValid == false)
                {
                    result.isValid = ret.isValid;
                    result.ValidErr = ret.ValidErr;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Dash_Date)
            {
                string ttime = this.Text;
                // This mode has no seconds: "분 " is removed and ":00" is appended, so the
                // validated time always has zero seconds.
                ttime = ttime.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "").Replace("시 ", ":").Replace("분 ", "") + ":00";
                var ret = ttime.DateValidate();
                if (ret.isValid == false)
                {
                    result.isValid = ret.isValid;
                    result.ValidErr = ret.ValidErr;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Time_HH_MM)
            {
                // The time-only modes are validated against today's date built from DateTime.Now,
                // with month and day written without zero padding. Example: "10시 20분" becomes "10:
                // 20" after the suffix replacements, "10:20" once spaces go, then "10:20:00" after
                // today's date.
                string ttime = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " " + this.Text.Replace("시", ":").Replace("분", "").Replace(" ", "") + ":00";
                var ret = ttime.DateValidate();
                if (ret.isValid == false)
                {
                    result.isValid = ret.isValid;
                    result.ValidErr = ret.ValidErr;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Time_MM_SS)
            {
                // The minutes and seconds are placed after a zero hour, with the "분" and "초"
                // suffixes turned into separators.
                string ttime = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " 00:" + this.Text.Replace("분", ":").Replace("초", "").Replace(" ", "");
                // For example, "05분 30초" becomes "05:30" and is validated as 00:05:30 on today's
                // date.
                var ret = ttime.DateValidate();
                if (ret.isValid == false)
                {
                    result.isValid = ret.isValid;
                    result.ValidErr = ret.ValidErr;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Time_HH_MM_SS)
            {
                // Unlike the other two time modes, spaces are not removed here. "10시20분30초"
                // becomes "10:20:30", but spaces typed after the suffixes stay in the string
                // passed to DateValidate.
                string ttime = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " " + this.Text.Replace("시", ":").Replace("분", ":").Replace("초", "");
                var ret = ttime.DateValidate();
                if (ret.isValid == false)
                {
                    result.isValid = ret.isValid;
                    result.ValidErr = ret.ValidErr;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Year_Month)
            {
                // "년" and "월" both become dashes and "일" is removed, so a year-and-month entry
                // ends with a dash after the month.
                string ttime = this.Text.Replace("년", "-").Replace("월", "-").Replace("일", "");
                var ret = ttime.DateValidate();
                if (ret.isValid == false)
                {
                    result.isValid = ret.isValid;
                    result.ValidErr = ret.ValidErr;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Year_Dash_Month)
            {
                // Only "년" followed by a space becomes a dash here; the result then passes through
                // AddRight with a dash before DateValidate.
                string ttime = this.Text.Replace("년 ", "-").Replace("월", "-").AddRight("-");
                var ret = ttime.DateValidate();
                if (ret.isValid == false)
                {
                    result.isValid = ret.isValid;
                    result.ValidErr = ret.ValidErr;
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.DropBox_Image)
            {
                // The image drop box and the three selector modes that check anything (file, FTP
                // file) share one rule: the text of Control_Array, after ToTrim, must not be
                // empty.
                if (this.Control_Array.Text.ToTrim() == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.File_Selecter)
            {
                if (this.Control_Array.Text.ToTrim() == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.FTP_File_Selecter)
            {
                if (this.Control_Array.Text.ToTrim() == "")
                {
                    result.isValid = false;
                    result.ValidErr = "내용이 입력 되지 않았습니다.";
                }
            }
            else if (TextInputMode == sydetro.Type.InputMode.Web_File_Selecter)
            {
            }
            else if (TextInputMode == sydetro.Type.InputMode.Font_Selecter)
            {
            }
            else if (TextInputMode == sydetro.Type.InputMode.NumberUpDown)
            {
                if (iasm.Identify.IsNumber(this.Control_NumberUpDown.Value.ToDouble()) == false)
                {
                    result.isValid = false;
                    result.ValidErr = "숫자가 아닙니다.";
                }
            }

            // Final header coloring: error brushes on failure, normal brushes otherwise. This also
            // replaces an earlier error or focus color once the value passes.
            if (result.isValid == false)
            {
                this.HeaderControl.Background = this.HeaderBackError;
                this.HeaderControl.Foreground = this.HeaderFontColorError;
            }
            else
            {
                this.HeaderControl.Background = this.HeaderBack;
                this.HeaderControl.Foreground = this.HeaderFontColor;
            }

            return result;
        }
        
        /// <summary>
        /// Paints the header with the error brushes and moves focus to the hosted editor. When the
        /// editor is not focused yet, isErrorValid is set before Focus is called, so the
        /// Control_GotFocus raised by that focus change clears the flag and keeps the error colors.
        /// When the editor already has focus no GotFocus follows, so the flag is left false.
        /// Nothing changes focus if InputControl or its child is null.
        /// </summary>
        public void ErrorValid()
        {
            this.HeaderControl.Background = this.HeaderBackError;
            this.HeaderControl.Foreground = this.HeaderFontColorError;

            if (this.InputControl != null)
            {
                if (this.InputControl.Child != null)
                {
                    if (this.InputControl.Child.IsFocused == true)
                    {
                        isErrorValid = false;
                    }
                    else
                    {
                        isErrorValid = true;
                        this.InputControl.Child.Focus();
                        this.InputControl.Child.Focusable = true;
                    }
                }
            }
        }


        //======================================================================
        #region Focus events
        //======================================================================
        private void Control_LostFocus(object sender, RoutedEventArgs e)
        {
            // For the single-select combo box the tooltip is closed only while its drop-down is
            // not open; every other mode closes it on each lost focus.
            if (TextInputMode == sydetro.Type.InputMode.SingleSelect_ComboBox)
            {
                if (Control_ComboBox.IsDropDownOpen == false) CloseToolTip();
            }
            else
            {
                CloseToolTip();
            }

            // EventLostFoucs subscribers run before EnableRefresh is called with the current
            // IsEnabled value.
            if (this.EventLostFoucs != null) this.EventLostFoucs(this);
            EnableRefresh(this.IsEnabled);
        }
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            UIElement item = sender as UIElement;

            // The tooltip is shown for whichever inner element raised the event, since every
            // Create method wires its editor to this handler.
            ShowToolTip(item);

            // isErrorValid works as a one-shot flag set by ErrorValid. The first GotFocus after it
            // clears the flag and leaves the error header colors in place; any other GotFocus
            // switches the header to the focus brushes.
            if (isErrorValid == true)
            {
                isErrorValid = false;
            }
            else
            {
                this.HeaderControl.Background = this.HeaderBackFocus;
                this.HeaderControl.Foreground = this.HeaderFontColorFocus;
            }

            if (this.EventGotFoucs != null) this.EventGotFoucs(this);
        }
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
        }

        //======================================================================
        #endregion
        //======================================================================



        //======================================================================
        #region Input events
        //======================================================================

        private void Control_Btn_Click(object sender, RoutedEventArgs e)
        {
            // Each handler in this region only forwards the change to FireTextTotalEvent, so a new
            // editor type needs its change event wired to a method like these to raise the shared
            // event.
            this.FireTextTotalEvent();
        }

        private void Control_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.FireTextTotalEvent();
        }

        private void Control_NumberUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            this.FireTextTotalEvent();
        }
        private void Control_MultiCheckComboBox_ItemSelectionChanged(object sender, Xceed.Wpf.Toolkit.Primitives.ItemSelectionChangedEventArgs e)
        {
            this.FireTextTotalEvent();
        }
        private void Control_CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            this.FireTextTotalEvent();
        }
        private void Control_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            this.FireTextTotalEvent();
        }

        private void PART_ColorCanvas_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            this.FireTextTotalEvent();
        }
        private void Control_ColorPicker_EventColorChanged(Color e)
        {
            this.FireTextTotalEvent();
        }
        private void Control_DatePickerTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            this.FireTextTotalEvent();
        }
        private void Control_DatePicker_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            this.FireTextTotalEvent();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            this.FireTextTotalEvent();
        }
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            this.FireTextTotalEvent();
        }
        private void Control_FontSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(this.Control_FontSelect != null)
            {
                // A SelectedIndex of -1, meaning no font is selected, is ignored, so only an
                // actual font choice raises the event.
                if(this.Control_FontSelect.SelectedIndex != -1)
                {
                    this.FireTextTotalEvent();
                }
            }
        }
        private void Control_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // In custom mode the selection is forwarded as an event and Text is not written.
            // Otherwise each of two flags, when set, swallows one selection change and is cleared:
            // _isComboxTextModeChange, set after the editable text changed, and isListDataAdd.
            // Only when neither is set does the selected item's Value, or its Name in text mode,
            // become this.Text.
            if (this.IsComboxCustomMode)
            {
                this.FireTextTotalEvent();
            }
            else
            {
                if (this._isComboxTextModeChange == true)
                {
                    _isComboxTextModeChange = false;
                }
                else
                {
                    if (isListDataAdd == true)
                    {
                        isListDataAdd = false;
                    }
                    else
                    {
                        // The selected value is read as a NameValue first. If it is not one,
                        // SelectionBoxItem is tried instead, and if neither is a NameValue, Text
                        // is left unchanged.
                        if(Control_ComboBox.SelectedValue != null)
                        {
                            var val = Control_ComboBox.SelectedValue as NameValue;
                            if (val != null)
                            {
                                if (this._isComboxTextMode == false) this.Text = val.Value;
                                else this.Text = val.Name;
                            }
                            if (val == null)
                            {
                                var val2 = Control_ComboBox.SelectionBoxItem as NameValue;
                                if (val2 != null)
                                {
                                    if (this._isComboxTextMode == false) this.Text = val2.Value;
                                    else this.Text = val2.Name;
                                }
                            }
                        }
                    }
                }
            }
        }
        private void PART_EditableTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Registered with AddHandler on the combo box for the bubbling TextChanged event, so
            // it sees changes from the combo box's inner editable text box. It acts only in text
            // mode. It first sets _isComboxTextModeChange so the next SelectionChanged does not
            // write an item over the typed text. It then copies the text to this.Text and fires
            // the event only when Selector.GetIsSelectionActive returns true for the source text
            // box.
            if(this._isComboxTextMode == true)
            {
                this._isComboxTextModeChange = true;

                if (Selector.GetIsSelectionActive(e.OriginalSource as System.Windows.Controls.TextBox))
                {
                    this.Text = (e.OriginalSource as System.Windows.Controls.TextBox).Text;
                    this.FireTextTotalEvent();
                }
            }
        }
        private void Control_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.FireTextTotalEvent();
        }


        private void Control_TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The event fires before the byte limit, default and number formatting below run, so
            // listeners see the text as typed. Each later write that changes Control_TextBox.Text
            // raises TextChanged again and re-enters this handler.
            this.FireTextTotalEvent();

            // Read-only fields still raise the event but skip the byte limit, default and
            // formatting steps.
            if (this.IsReadOnly) return;

            string str = "";
            if (this.Control_TextBox != null)
            {
                str = Control_TextBox.Text;
                // A TextMaxInputByte of -1 disables the limit. The length is the byte count from
                // EncodingTextByte with UTF-8, where an ASCII character takes 1 byte and a Hangul
                // syllable 3. With a limit of 6, two syllables fit in 6 bytes, and typing a third
                // makes 9 and exceeds it. For each insertion, one character at its offset is
                // removed and the caret is put back at that offset.
                if (this.TextMaxInputByte != -1)
                {
                    if (iasm.Convert.EncodingTextByte(Encoding.UTF8, Control_TextBox.Text).Length > TextMaxInputByte)
                    {
                        foreach (var item in e.Changes)
                        {
                            if (item.AddedLength > 0)
                            {
                                Control_TextBox.Text = Control_TextBox.Text.Remove(item.Offset, 1);
                                if (item.Offset != Control_TextBox.SelectionStart) Control_TextBox.Select(item.Offset, 0);
                            }
                        }
                        e.Handled = true;
                    }
                }
            }
            else if (this.Control_MaskTextbox != null)
            {
                // For the masked box only its text is read, for the empty-text check below.
                str = ((TextBox)Control_MaskTextbox).Text;
            }

            if (str == "")
            {
                // An emptied plain text box is refilled with Default unless Backspace is held at
                // that moment. Clearing with Backspace leaves it empty, while other ways of
                // clearing restore the default.
                if (this.Default != "" && this.Control_TextBox != null)
                {
                    if (Keyboard.IsKeyDown(Key.Back) == false) this.Control_TextBox.Text = this.Default;
                }
            }

            #region Number formatting
            if (TextInputMode == sydetro.Type.InputMode.숫자)
            {
                // In 숫자 mode the text is rebuilt on every change: RemoveDot, parse at the width
                // chosen by _NumberType, then format with FormatNumber. The caret is moved to the
                // end because replacing Text resets its position.
                if (_NumberType == NumberTypes.Short)
                {
                    Control_TextBox.Text = iasm.Convert.RemoveDot(Control_TextBox.Text);
                    Control_TextBox.Text = iasm.Convert.FormatNumber(Control_TextBox.Text.ToShort());
                    Control_TextBox.Select(Control_TextBox.Text.Length, 0);
                }
                else if (_NumberType == NumberTypes.Int)
                {
                    Control_TextBox.Text = iasm.Convert.RemoveDot(Control_TextBox.Text);
                    Control_TextBox.Text = iasm.Convert.FormatNumber(Control_TextBox.Text.ToInteger());
                    Control_TextBox.Select(Control_TextBox.Text.Length, 0);
                }
                else if (_NumberType == NumberTypes.Long)
                {
                    Control_TextBox.Text = iasm.Convert.RemoveDot(Control_TextBox.Text);
                    Control_TextBox.Text = iasm.Convert.FormatNumber(Control_TextBox.Text.ToLong());
                    Control_TextBox.Select(Control_TextBox.Text.Length, 0);
                }
            }
            #endregion

            // _NumberArea holds an optional minimum at index 0 and maximum at index 1, with NaN
            // meaning no bound. double.Equals treats NaN as equal to NaN, which == does not.
            // Example: with {0, 100}, typing 150 replaces the text with 100 formatted by
            // _FormatString and moves the caret to the end.
            if (TextInputMode == sydetro.Type.InputMode.숫자)
            {
                if (_NumberArea != null)
                {
                    if (_NumberArea.Length >= 2)
                    {
                        if (_NumberArea[0].Equals(double.NaN) == false)
                        {
                            if (this.Control_TextBox.Text.ToDouble() < _NumberArea[0])
                            {
                                this.Control_TextBox.Text = _NumberArea[0].ToString(_FormatString);
                                this.Control_TextBox.Select(this.Control_TextBox.Text.Length, 0);
                            }
                        }
                        if (_NumberArea[1].Equals(double.NaN) == false)
                        {
                            if (this.Control_TextBox.Text.ToDouble() > _NumberArea[1])
                            {
                                this.Control_TextBox.Text = _NumberArea[1].ToString(_FormatString);
                                this.Control_TextBox.Select(this.Control_TextBox.Text.Length, 0);
                            }
                        }
                    }
                }
                // A non-empty _FormatString is applied last and reformats the value after any
                // clamping; this write does not move the caret to the end.
                if (_FormatString != "")
                {
                    this.Control_TextBox.Text = this.Control_TextBox.Text.ToDouble().ToString(_FormatString);
                }
            }
        }



        //======================================================================
        #endregion
        //======================================================================


        //======================================================================
        #region Key events
        //======================================================================

        private void TextboxEx_KeyUp(object sender, KeyEventArgs e)
        {
            UIElement item = sender as UIElement;

            // Escape removes keyboard focus from the inner editor. Every Create method except
            // CreateButton wires this handler to its editor's KeyUp.
            if (e.Key == Key.Escape) Keyboard.ClearFocus();
        }

      
        #endregion
        //======================================================================



        //======================================================================
        #region Create controls
        //======================================================================
        public void CreateCustomControl(UIElement item)
        {
            // Hosts any element the caller supplies. Unlike the Create methods below, it attaches
            // no handlers, so that element's focus and change events do not reach
            // Control_GotFocus, Control_LostFocus or FireTextTotalEvent through this class.
            this.InputControl.Child = item;
        }
        private void CreateTextBox()
        {
            // Each Create method follows the same pattern: clear its field and the hosted child,
            // build a new editor, wire the shared handlers, store Unit in Tag and set it as
            // InputControl's only child. Because the field is cleared first, the null check passes
            // and a new instance is built on each call.
            Control_TextBox = null;
            this.InputControl.Child = null;

            if (Control_TextBox == null)
            {
                Control_TextBox = new NormalTextbox();
                Control_TextBox.TextChanged += Control_TextBox_TextChanged;
                Control_TextBox.GotFocus += Control_GotFocus;
                Control_TextBox.LostFocus += Control_LostFocus;
                Control_TextBox.VerticalContentAlignment = VerticalAlignment.Center;
                Control_TextBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                Control_TextBox.TextAlignment = this.ControllTextAlignment;
                Control_TextBox.KeyUp += TextboxEx_KeyUp;
                Control_TextBox.Padding = new Thickness(0);
                Control_TextBox.Tag = this.Unit;

                this.InputControl.Child = Control_TextBox as UIElement;
            }
        }


        private void CreateButton()
        {
            Control_Btn = null;
            this.InputControl.Child = null;

            if (Control_Btn == null)
            {
                Control_Btn = new System.Windows.Controls.Button();
                Control_Btn.Click += Control_Btn_Click;
                Control_Btn.GotFocus += Control_GotFocus;
                Control_Btn.LostFocus += Control_LostFocus;
                Control_Btn.Tag = this.Unit;
            }

            this.InputControl.Child = Control_Btn as UIElement;
        }
        private void CreateHexTextBox()
        {
            Control_HexTextBox = null;
            this.InputControl.Child = null;

            if (Control_HexTextBox == null)
            {
                Control_HexTextBox = new HexTextbox();
                // The hex box shares Control_TextBox_TextChanged with the plain text box, so its
                // edits also raise FireTextTotalEvent.
                Control_HexTextBox.TextChanged += Control_TextBox_TextChanged;
                Control_HexTextBox.GotFocus += Control_GotFocus;
                Control_HexTextBox.LostFocus += Control_LostFocus;
                Control_HexTextBox.VerticalContentAlignment = VerticalAlignment.Center;
                Control_HexTextBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                Control_HexTextBox.TextAlignment = this.ControllTextAlignment;
                Control_HexTextBox.KeyUp += TextboxEx_KeyUp;
                Control_HexTextBox.Tag = this.Unit;
            }

            this.InputControl.Child = Control_HexTextBox as UIElement;
        }

        private void CreatePasswordBox()
        {
            Control_Password = null;
            this.InputControl.Child = null;

            if (Control_Password == null)
            {
                Control_Password = new PasswordBox();
                // PasswordChanged is the change source here because a PasswordBox has no
                // TextChanged event. Characters are shown as '*' and the box has no border.
                Control_Password.PasswordChanged += Control_Password_PasswordChanged;
                Control_Password.GotFocus += Control_GotFocus;
                Control_Password.LostFocus += Control_LostFocus;
                Control_Password.VerticalContentAlignment = VerticalAlignment.Center;
                Control_Password.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                Control_Password.HorizontalContentAlignment = HorizontalAlignment.Left;
                Control_Password.Tag = this.Unit;

                Control_Password.PasswordChar = '*';
                Control_Password.KeyUp += TextboxEx_KeyUp;
                Control_Password.BorderThickness = new Thickness(0);
            }

            this.InputControl.Child = Control_Password as UIElement;
        }

        private void CreateControl_MultiLine()
        {
            Control_MultiLine = null;
            this.InputControl.Child = null;

            if (Control_MultiLine == null)
            {
                Control_MultiLine = new NormalTextbox();
                Control_MultiLine.GotFocus += Control_GotFocus;
                Control_MultiLine.LostFocus += Control_LostFocus;
                Control_MultiLine.TextChanged += Control_TextBox_TextChanged;
                Control_MultiLine.KeyUp += TextboxEx_KeyUp;
                // The multi-line box accepts Enter, wraps, and scrolls vertically. It also resets
                // the host's ControllTextAlignment to Left, so an editor created later starts from
                // Left alignment.
                Control_MultiLine.AcceptsReturn = true;
                Control_MultiLine.TextWrapping = TextWrapping.Wrap;
                Control_MultiLine.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                Control_MultiLine.TextAlignment = TextAlignment.Left;
                this.ControllTextAlignment = TextAlignment.Left;
                
                Control_MultiLine.Tag = this.Unit;
            }

            this.InputControl.Child = Control_MultiLine as UIElement;
        }



        private void CreateComboBox()
        {
            Control_ComboBox = null;
            this.InputControl.Child = null;

            if (Control_ComboBox == null)
            {
                Control_ComboBox = new System.Windows.Controls.ComboBox();
                // FindResource throws if "ComboBoxStyle" cannot be found, while the two
                // TryFindResource lookups return null and leave the combo box defaults.
                // IsSynchronizedWithCurrentItem keeps the selection in step with the current item
                // of the bound collection view.
                Control_ComboBox.Style = this.FindResource("ComboBoxStyle") as Style;
                Control_ComboBox.ItemsPanel = this.TryFindResource("ComboBoxItemsPanelTemplate") as ItemsPanelTemplate;
                Control_ComboBox.IsSynchronizedWithCurrentItem = true;

                Control_ComboBox.Padding = new Thickness(0);
                // AddHandler lets PART_EditableTextBox_TextChanged see TextChanged events bubbling
                // up from the combo box's template text box.
                Control_ComboBox.AddHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, new System.Windows.Controls.TextChangedEventHandler(this.PART_EditableTextBox_TextChanged));

                // Text mode shows each item's Name property without a template; otherwise the
                // "ComboBoxDataTemp" template draws the items. _isComboxTextMode is read only here
                // when building, so changing it later requires creating the combo box again.
                if (this._isComboxTextMode == true)
                {
                    Control_ComboBox.ItemTemplate = null;
                    Control_ComboBox.DisplayMemberPath = "Name";
                }
                else
                {
                    Control_ComboBox.ItemTemplate = this.TryFindResource("ComboBoxDataTemp") as DataTemplate;
                }



                #region Alignment
                // Justify has no HorizontalAlignment counterpart and is mapped to Center, the same
                // as Center itself.
                switch (this.ControllTextAlignment)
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
                #endregion

                Control_ComboBox.VerticalContentAlignment = VerticalAlignment.Center;
                Control_ComboBox.SelectionChanged += Control_ComboBox_SelectionChanged;
                Control_ComboBox.GotFocus += Control_GotFocus;
                Control_ComboBox.LostFocus += Control_LostFocus;
                Control_ComboBox.KeyUp += TextboxEx_KeyUp;
            }

            // Tag, border thickness and hosting are applied after the construction block, on the
            // newly built combo box.
            Control_ComboBox.Tag = this.Unit;

            Control_ComboBox.BorderThickness = new Thickness(0);

            this.InputControl.Child = Control_ComboBox as UIElement;
        }


        #endregion
        //======================================================================
    }    
}
