/*
 * Reads and presents the value of a composite input control that hosts one of many child editors,
 * chosen by TextInputMode. GetText finds the child that matches the mode and returns one of three
 * forms: the value form (GETType.Text), the form the user sees (GETType.Display), or the child's
 * Tag as a unit string (GETType.Unit). ReadOnly switches read-only on or off by passing the
 * matching child and a caption to ReadOnlyVisble; the caption is built from the Text or DisPlay
 * property plus Unit. isVaildMustInput checks the Text property against the required-input flag,
 * and skips the check in read-only and print mode. A new mode needs a case in both switches:
 * ReadOnly has no default branch, so a mode missing there gets no read-only handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;

using sydetro.Type;
using InputMode = sydetro.Type.InputMode;


namespace sydetro.Wpf
{
    namespace Tool.UI
    {
        public partial class TextBoxEx : UserControl
        {
            #region 方法
            /// <summary>
            /// 取得Text属性,不進行先決條件檢查
            /// </summary>
            private string GetText(GETType Type)
            {
                // This is the fallback for modes that set nothing, including Empty, Email, the
                // multi-line edit and selection modes, and any other mode whose input is not the
                // text box. It also covers a branch that does not handle the requested GETType.
                // Callers therefore always receive "" instead of null for these cases.
                string a = "";
                // The outer switch picks the child control that holds the input for the current
                // mode, and the inner switch picks the form. Text is the value a caller stores or
                // compares, Display is what the user sees, and Unit is the child's Tag as text.
                // Many modes give the same string for Text and Display; they differ only where the
                // Text branch strips, reformats or maps the raw control content.
                switch (TextInputMode)
                {
                    case InputMode.Empty:
                        break;
                    // NormalTextbox returns the text box content unchanged for both Text and
                    // Display. The unit string is kept in the text box Tag, not in a separate
                    // field.
                    case InputMode.NormalTextbox:
                        switch(Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_TextBox.Text;
                                    break;
                                }
                            case GETType.Unit:
                                    // The null check is needed because calling ToString on a null
                                    // Tag would throw NullReferenceException. An unset unit
                                    // therefore gives the empty fallback instead of an exception.
                                    if (Control_TextBox.Tag != null)
                                    a = Control_TextBox.Tag.ToString();
                                    break;
                            case GETType.Display:
                                a = Control_TextBox.Text;
                                break;
                        }
                        break;
                    // CustomerFormatTextbox reads the same text box in the same way as
                    // NormalTextbox. Any difference between the two modes lies outside this
                    // method.
                    case InputMode.CustomerFormatTextbox:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_TextBox.Text;
                                    break;
                                }
                            case GETType.Unit:
                                if (Control_TextBox.Tag != null)
                                    a = Control_TextBox.Tag.ToString();
                                break;
                            case GETType.Display:
                                a = Control_TextBox.Text;
                                break;
                        }
                        break;
                    case InputMode.NumberInputMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // Double and Float values keep the text exactly as typed, so
                                    // decimal points and any group separators stay in the value
                                    // form. Every other number type passes the text through
                                    // ReplaceEx with an empty replacement for "." and then for
                                    // ",". The value form of an integer field therefore carries no
                                    // separator characters, while Display still returns the
                                    // unchanged text.
                                    if (NumberInputMode_NumberType == NumberTypes.Double || NumberInputMode_NumberType == NumberTypes.Float)
                                    {
                                        a = Control_TextBox.Text;
                                    }
                                    else
                                    {
                                        a = Control_TextBox.Text.ReplaceEx(".", "").ReplaceEx(",", "");
                                    }                                    
                                    break;
                                }
                            // The number mode keeps its unit in the text box Tag, the same way as
                            // the plain text modes.
                            case GETType.Unit:
                                if (Control_TextBox.Tag != null)
                                    a = Control_TextBox.Tag.ToString();
                                break;
                            case GETType.Display:
                                a = Control_TextBox.Text;
                                break;
                        }
                        break;
                    // Tel mode uses the masked text box. The Text form passes its content through
                    // ReplaceEx twice with an empty replacement: once for the mask's prompt
                    // character (read from PromptChar, so a different prompt still works) and once
                    // for "-". Unfilled positions and dashes are therefore kept out of the value.
                    // Display returns the masked text as shown.
                    case InputMode.TelInputMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_MaskTextbox.Text.ReplaceEx(Control_MaskTextbox.PromptChar.ToString(), "").ReplaceEx("-", "");
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                // The cast reads the Text member as declared on TextBox. This can
                                // differ from Text reached through the masked control's own type
                                // only where that type hides the member. The masked modes use the
                                // cast for Display so that Display always reads the TextBox-level
                                // text.
                                a = ((TextBox)Control_MaskTextbox).Text;
                                break;
                        }
                        break;
                    // IDNumber reads Text through the masked control's own type, with no prompt or
                    // dash stripping, and reads Display through the TextBox cast. Unit always
                    // yields the empty fallback for the masked modes.
                    case InputMode.IDNumber:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_MaskTextbox.Text;
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((TextBox)Control_MaskTextbox).Text;
                                break;
                        }
                        break;
                    // ZipCode follows the same two reads as IDNumber. Any prompt characters that
                    // the masked control's own Text includes are passed on unchanged.
                    case InputMode.ZipCode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_MaskTextbox.Text;
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((TextBox)Control_MaskTextbox).Text;
                                break;
                        }
                        break;
                    // MarginInputMode reads both forms through the TextBox cast, so Text and
                    // Display are always the same string here.
                    case InputMode.MarginInputMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = ((TextBox)Control_MaskTextbox).Text;
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((TextBox)Control_MaskTextbox).Text;
                                break;
                        }
                        break;
                    // All four date modes read the same picker in the same way. The Text form
                    // converts the picker's Value with ToDateTime and formats it with
                    // ToStringDB(false), which keeps the stored form independent of how the picker
                    // displays the date. Display is the picker's own text, read through the
                    // InputBase cast.
                    case InputMode.DateInputMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // Value is read here with no null check, so an empty picker
                                    // reaches ToDateTime as it is. What that yields depends on
                                    // ToDateTime.
                                    a = Control_DatePicker.Value.ToDateTime().ToStringDB(false);
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((Xceed.Wpf.Toolkit.Primitives.InputBase)Control_DatePicker).Text;
                                break;
                        }
                        break;
                    case InputMode.DateInputingMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_DatePicker.Value.ToDateTime().ToStringDB(false);
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((Xceed.Wpf.Toolkit.Primitives.InputBase)Control_DatePicker).Text;
                                break;
                        }
                        break;
                    case InputMode.DateMonthMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_DatePicker.Value.ToDateTime().ToStringDB(false);
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((Xceed.Wpf.Toolkit.Primitives.InputBase)Control_DatePicker).Text;
                                break;
                        }
                        break;
                    case InputMode.DateYearMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_DatePicker.Value.ToDateTime().ToStringDB(false);
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((Xceed.Wpf.Toolkit.Primitives.InputBase)Control_DatePicker).Text;
                                break;
                        }
                        break;
                    // All three time modes read Value through the UpDownBase<DateTime?> cast,
                    // which exposes the picker's value as a nullable DateTime. The Text form
                    // always uses the fixed pattern "HH:mm:ss", so an hour-only or second-level
                    // picker still stores a full time string. Display uses the pattern that
                    // SettingPicker returns for the current mode, so what the user sees follows
                    // the mode.
                    case InputMode.TimeInputMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = DatePickerTimeConvert(((Xceed.Wpf.Toolkit.Primitives.UpDownBase<System.Nullable<System.DateTime>>)Control_DatePickerTime).Value, "HH:mm:ss");
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = DatePickerTimeConvert(((Xceed.Wpf.Toolkit.Primitives.UpDownBase<System.Nullable<System.DateTime>>)Control_DatePickerTime).Value, SettingPicker(TextInputMode));
                                break;
                        }
                        break;
                    case InputMode.TimeHourInputMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = DatePickerTimeConvert(((Xceed.Wpf.Toolkit.Primitives.UpDownBase<System.Nullable<System.DateTime>>)Control_DatePickerTime).Value, "HH:mm:ss");
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = DatePickerTimeConvert(((Xceed.Wpf.Toolkit.Primitives.UpDownBase<System.Nullable<System.DateTime>>)Control_DatePickerTime).Value, SettingPicker(TextInputMode));
                                break;
                        }
                        break;
                    case InputMode.TimeSecondInputMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = DatePickerTimeConvert(((Xceed.Wpf.Toolkit.Primitives.UpDownBase<System.Nullable<System.DateTime>>)Control_DatePickerTime).Value, "HH:mm:ss");
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = DatePickerTimeConvert(((Xceed.Wpf.Toolkit.Primitives.UpDownBase<System.Nullable<System.DateTime>>)Control_DatePickerTime).Value, SettingPicker(TextInputMode));
                                break;
                        }
                        break;
                    // MarginInputMode2 strips the prompt character and "%" from the Text form, so
                    // a value typed into a percent mask is stored without its sign. There is no
                    // Unit case here, so a Unit request leaves the empty fallback, the same result
                    // as the explicit empty Unit branches elsewhere.
                    case InputMode.MarginInputMode2:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_MaskTextbox.Text.ReplaceEx(Control_MaskTextbox.PromptChar.ToString(), "").ReplaceEx("%", "");
                                    break;
                                }
                            case GETType.Display:
                                a = ((TextBox)Control_MaskTextbox).Text;
                                break;
                        }
                        break;
                    // Unlike MarginInputMode2, the two percent modes return the TextBox-level text
                    // unchanged for both forms. Whatever characters the mask shows are also in the
                    // value form.
                    case InputMode.NumberPercentMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = ((TextBox)Control_MaskTextbox).Text;
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((TextBox)Control_MaskTextbox).Text;
                                break;
                        }
                        break;
                    case InputMode.FloatPercentMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = ((TextBox)Control_MaskTextbox).Text;
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = ((TextBox)Control_MaskTextbox).Text;
                                break;
                        }
                        break;
                    // ItemLeftMode reads the text box like NormalTextbox. It has no Unit case, so
                    // any Tag set on the text box is not returned in this mode.
                    case InputMode.ItemLeftMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_TextBox.Text;
                                    break;
                                }
                            case GETType.Display:
                                a = Control_TextBox.Text;
                                break;
                        }
                        break;
                    case InputMode.Email:
                        break;
                    // ColorPicker and Alpha both return the selected color's string form for Text
                    // and Display. For a WPF Color this is the "#AARRGGBB" hex form: for example,
                    // opaque red gives "#FFFF0000", with the alpha channel included even when the
                    // mode does not edit it.
                    case InputMode.ColorPicker:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_ColorPicker.SelectedColor.ToString();
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = Control_ColorPicker.SelectedColor.ToString();
                                break;
                        }
                        break;
                    case InputMode.Alpha:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_ColorPicker.SelectedColor.ToString();
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = Control_ColorPicker.SelectedColor.ToString();
                                break;
                        }
                        break;
                    case InputMode.CheckBoxMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // When the check box exists, IsChecked is compared with true
                                    // as a nullable bool. Both false and the indeterminate null
                                    // state therefore map to CheckNoData, and only a definite
                                    // check maps to CheckYesData. When there is no check box, the
                                    // value form is the literal "0" instead of CheckNoData.
                                    if (Control_CheckBox != null)
                                    {
                                        bool? t0 = Control_CheckBox.IsChecked;
                                        if (t0 == true)
                                        {
                                            a = CheckYesData;
                                        }
                                        else
                                        {
                                            a = CheckNoData;
                                        }
                                    }
                                    else
                                        a = "0";
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                // Display uses the same true-only test as the Text form. It maps
                                // to the display labels CheckYesDisplay and CheckNoDisplay instead
                                // of the stored data codes, so one state can show a label that
                                // differs from the value saved.
                                bool? t1 = Control_CheckBox.IsChecked;
                                if (t1 == true )
                                    a = CheckYesDisplay;
                                else
                                    a = CheckNoDisplay;
                                break;
                        }
                        break;
                    case InputMode.ComBoxMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // In selection mode (_isComboxTextMode false), the value form
                                    // is the Value of the selected NameValue. With no selection it
                                    // is the empty fallback. The cast requires the bound items to
                                    // be NameValue objects; any other item type throws
                                    // InvalidCastException.
                                    if (_isComboxTextMode == false)
                                    {
                                        if (Control_ComboBox.SelectedValue != null) a = ((NameValue)Control_ComboBox.SelectedValue).Value;
                                    }
                                    else
                                    {
                                        // In text mode the value form is not read from the
                                        // control. It comes from the isComboxTextModeData field,
                                        // so this branch returns whatever was last stored in that
                                        // field, even if the user has typed something since.
                                        a = isComboxTextModeData;
                                    }
                                    break;
                                }
                            case GETType.Unit:
                                // The combo box keeps its own unit in its Tag, separate from the
                                // text box Tag used by the text modes.
                                if (Control_ComboBox.Tag != null)
                                    a = Control_ComboBox.Tag.ToString();
                                break;
                            case GETType.Display:
                                // Display shows the selected item's Name in both sub-modes. Text
                                // mode falls back to the combo box's typed Text when nothing is
                                // selected. Selection mode returns the empty fallback instead, so
                                // text typed without a matching item does not appear in it.
                                if (_isComboxTextMode == false)
                                {
                                    if (Control_ComboBox.SelectedValue != null) a = ((NameValue)Control_ComboBox.SelectedValue).Name;
                                }
                                else
                                {
                                    if (Control_ComboBox.SelectedValue != null) a = ((NameValue)Control_ComboBox.SelectedValue).Name;
                                    else a = Control_ComboBox.Text;
                                }
                                break;
                        }
                        break;
                    case InputMode.MultiCheckComboBoxMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // The selected items are copied into a list and ordered by
                                    // Value with the default string comparer. The order is
                                    // therefore fixed by the values and not by the order in which
                                    // the user ticked the items. Each value is followed by
                                    // Delimiter, and the result is then passed to RemoveRight with
                                    // Delimiter, because the loop leaves one at the end. With no
                                    // selection, a stays "" before RemoveRight.
                                    if (((Xceed.Wpf.Toolkit.CheckComboBox)Control_MultiCheckComboBox).SelectedItems.Count != 0)
                                    {
                                        var t2 = new List<NameValue>();
                                        foreach (NameValue nv in ((Xceed.Wpf.Toolkit.CheckComboBox)Control_MultiCheckComboBox).SelectedItems)
                                        {
                                            t2.Add(nv);
                                        }
                                        // For example, ticking {Value "B", Name "Beta"} and then
                                        // {Value "A", Name "Alpha"} with Delimiter ";" builds
                                        // "A;B;" before RemoveRight is applied. The OrderBy step
                                        // is what puts "A" first.
                                        var sortlist = t2.OrderBy(data => data.Value);
                                        foreach (NameValue nv in sortlist)
                                        {
                                            a = a + nv.Value + Delimiter;
                                        }
                                    }
                                    a = a.RemoveRight(Delimiter);
                                    break;
                                }
                            case GETType.Display:
                                // Display sorts by Value, not by Name, before joining the Names.
                                // The names therefore appear in the same order as the values in
                                // the Text form, and position n in one string matches position n
                                // in the other.
                                if (((Xceed.Wpf.Toolkit.CheckComboBox)Control_MultiCheckComboBox).SelectedItems.Count != 0)
                                {
                                    var t2 = new List<NameValue>();
                                    foreach (NameValue nv in ((Xceed.Wpf.Toolkit.CheckComboBox)Control_MultiCheckComboBox).SelectedItems)
                                    {
                                        t2.Add(nv);
                                    }
                                    var sortlist = t2.OrderBy(data => data.Value);
                                    foreach (NameValue nv in sortlist)
                                    {
                                        a = a + nv.Name + Delimiter;
                                    }
                                }
                                a = a.RemoveRight(Delimiter);
                                break;
                        }
                        break;
                    // MultiLine returns the multi-line box content unchanged for both forms, with
                    // its line breaks included.
                    case InputMode.MultiLine:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_MultiLine.Text;
                                    break;
                                }
                            case GETType.Display:
                                a = Control_MultiLine.Text;
                                break;
                        }
                        break;
                    case InputMode.MultiLineEdit:
                        break;
                    case InputMode.MultiLineDropDownList:
                        break;
                    case InputMode.EncodingSelect:
                        break;
                    case InputMode.MultiFileSelect:
                        break;
                    // ArrayText passes the line breaks to ReplaceEx as the two-character "\r\n"
                    // sequence, to be replaced by Delimiter. Text and Display are therefore both
                    // one delimiter-joined line. For example, "a\r\nb" with Delimiter ";" is
                    // passed as "a" and "b" around a single "\r\n".
                    case InputMode.ArrayText:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_Array.Text.ReplaceEx("\r\n", Delimiter);
                                    break;
                                }
                            case GETType.Display:
                                a = Control_Array.Text.ReplaceEx("\r\n", Delimiter);
                                break;
                        }
                        break;
                    // The comma variants join lines with a fixed "," in place of Delimiter.
                    // ArrayTextComma and ArrayTextComma2 read the array box in exactly the same
                    // way.
                    case InputMode.ArrayTextComma:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_Array.Text.ReplaceEx("\r\n", ",");
                                    break;
                                }
                            case GETType.Display:
                                a = Control_Array.Text.ReplaceEx("\r\n", ",");
                                break;
                        }
                        break;
                    case InputMode.ArrayTextComma2:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_Array.Text.ReplaceEx("\r\n", ",");
                                    break;
                                }
                            case GETType.Display:
                                a = Control_Array.Text.ReplaceEx("\r\n", ",");
                                break;
                        }
                        break;
                    // BaseText and Base64Text both return the text box content as it stands. No
                    // encoding or decoding takes place in this method.
                    case InputMode.BaseText:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_TextBox.Text;
                                    break;
                                }
                            case GETType.Display:
                                a = Control_TextBox.Text;
                                break;
                        }
                        break;
                    case InputMode.Base64Text:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_TextBox.Text;
                                    break;
                                }
                            case GETType.Display:
                                a = Control_TextBox.Text;
                                break;
                        }
                        break;
                    case InputMode.NumberUpDownMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // The Value check leaves the empty fallback for an empty
                                    // up-down box. A set value is converted with ToString, so its
                                    // form follows the value type's default formatting for the
                                    // current culture, not the control's display format.
                                    if (Control_NumberUpDown.Value != null)
                                        a = Control_NumberUpDown.Value.ToString();
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                // Display uses the control's own Text, which holds the control's
                                // displayed form, and only when that Text is not null or empty.
                                if(!Control_NumberUpDown.Text.IsNullOrEmpty ())
                                    a = Control_NumberUpDown.Text.ToString();
                                break;
                        }        
                        break;
                    // IPText returns the address box text for both forms with no reshaping, and it
                    // has no unit.
                    case InputMode.IPText:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = Control_IPTextBox.Text;
                                    break;
                                }
                            case GETType.Unit:
                                break;
                            case GETType.Display:
                                a = Control_IPTextBox.Text;
                                break;
                        }
                        break;
                    case InputMode.SilderMode:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // Value is a double, and ToString uses the current culture.
                                    // For example, 12.5 becomes "12.5" under a culture with a dot
                                    // decimal separator and "12,5" under one with a comma. Text
                                    // and Display are identical here.
                                    a = Control_Slider.Value.ToString();
                                    break;
                                }
                            case GETType.Display:
                                a = Control_Slider.Value.ToString();
                                break;
                        }
                        break;
                    case InputMode.MultiCheckListBox:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // _ListData is walked in list order; it is not sorted, unlike
                                    // the multi-check combo box. Each item whose nullable
                                    // isChecked is exactly true adds its Value and a comma, so
                                    // unchecked and null items are skipped. The values are joined
                                    // with a fixed "," rather than Delimiter, and the loop leaves
                                    // one trailing comma, which RemoveRight(1) is given to remove.
                                    a = "";
                                    if (_ListData != null)
                                    {
                                        for (int i = 0; i < _ListData.Count; i++)
                                        {
                                            // For example, items with Values "1", "2" and "3",
                                            // where only the first and third are checked, build
                                            // "1,3," before RemoveRight(1).
                                            bool? t4 = _ListData[i].isChecked;
                                            if (t4 == true)
                                                a = a + _ListData[i].Value + ",";
                                        }
                                        a = a.RemoveRight(1);
                                    }
                                    break;
                                }
                            case GETType.Display:
                                // Display walks the same list in the same order with the same
                                // checked test and joins Names instead of Values. Its entries
                                // therefore line up one-to-one with the Text form.
                                a = "";
                                if (_ListData != null)
                                {
                                    for (int i = 0; i < _ListData.Count; i++)
                                    {
                                        bool? t4 = _ListData[i].isChecked;
                                        if (t4 == true)
                                            a = a + _ListData[i].Name + ",";
                                    }
                                    a = a.RemoveRight(1);
                                }
                                break;
                        }
                        break;
                    // The radio list mode uses the same _ListData walk as MultiCheckListBox, in
                    // both its Text and Display branches. A single checked item therefore yields a
                    // single value with no comma left after RemoveRight(1).
                    case InputMode.NoLRadioType:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    a = "";
                                    if (_ListData != null)
                                    {
                                        for (int i = 0; i < _ListData.Count; i++)
                                        {
                                            bool? t4 = _ListData[i].isChecked;
                                            if (t4 == true)
                                                a = a + _ListData[i].Value + ",";
                                        }
                                        a = a.RemoveRight(1);
                                    }
                                    break;
                                }
                            case GETType.Display:
                                a = "";
                                if (_ListData != null)
                                {
                                    for (int i = 0; i < _ListData.Count; i++)
                                    {
                                        bool? t4 = _ListData[i].isChecked;
                                        if (t4 == true)
                                            a = a + _ListData[i].Name + ",";
                                    }
                                    a = a.RemoveRight(1);
                                }
                                break;
                        }
                        break;
                    case InputMode.FontSelect:
                        switch (Type)
                        {
                            case GETType.Text:
                                {
                                    // FontSelect returns the selected item's Name for both forms,
                                    // not its Value. A missing control or an empty selection
                                    // leaves the empty fallback.
                                    if(Control_FontSelect != null)
                                    {
                                        if (Control_FontSelect.SelectedItem != null) a = (Control_FontSelect.SelectedItem as NameValue).Name;
                                    }
                                    break;
                                }
                            case GETType.Display:
                                if (Control_FontSelect != null)
                                {
                                    if (Control_FontSelect.SelectedItem != null) a = (Control_FontSelect.SelectedItem as NameValue).Name;
                                }
                                break;
                        }
                        break;
                    case InputMode.PasswordMode:
                        switch (Type)
                        {
                            // The password box's Password string is returned for both Text and
                            // Display. Display is therefore the entered password itself and not a
                            // masked version of it.
                            case GETType.Text:
                                {
                                     a = Control_Password.Password;
                                    break;
                                }
                            case GETType.Unit:
                                // The password box keeps its unit in its own Tag, following the
                                // same null-guard pattern as the text box modes.
                                if (Control_Password.Tag != null)
                                    a = Control_Password.Tag.ToString();
                                break;
                            case GETType.Display:
                                a = Control_Password.Password;
                                break;
                        }
                        break;
                    case InputMode.HexInputMode:
                        switch (Type)
                        {
                            // The Text form is the hex digits exactly as typed, with no prefix.
                            case GETType.Text:
                                {
                                    a = Control_HexTextBox.Text;
                                    break;
                                }
                            case GETType.Unit:
                                if (Control_HexTextBox.Tag != null)
                                    a = Control_HexTextBox.Tag.ToString();
                                break;
                            case GETType.Display:
                                // Display adds a "0x" prefix to the hex digits. For example, "1F"
                                // is shown as "0x1F", while the Text form stays "1F".
                                a = "0x" + Control_HexTextBox.Text;
                                break;
                        }
                        break;

                    default:
                        // A mode with no case of its own whose input is the text box (as built
                        // when no mode is set) reads it as NormalTextbox does.
                        if (Control_TextBox != null && InputControl.Child == Control_TextBox) goto case InputMode.NormalTextbox;
                        break;

                }
                return a;
            }

            /// <summary>
            /// ReadOnly控制項的顯示
            /// </summary>
            private void ReadOnly(bool isReadOnly)
            {
                // text keeps the empty value for SslCert, which passes it to ReadOnlyVisble
                // together with a null control.
                string text = "";
                // Each case builds a caption, passes it to ReadOnlyVisble together with the child
                // that matches the mode, and appends Unit after a single space when Unit is not
                // empty. For example, a DisPlay of "1,234" with Unit "kg" gives "1,234 kg", and
                // with an empty Unit just "1,234". Modes that break without a call (Empty, Email
                // and the multi-line edit and select modes) keep their current state. Modes with
                // no case here also get no change, because there is no default branch.
                switch (TextInputMode)
                {
                    case InputMode.Empty:
                        break;
                    case InputMode.NormalTextbox:
                        // The plain text modes use the Text property as the base, since for these
                        // modes GetText returns the same string for Text and Display.
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_TextBox, isReadOnly, text);
                        break;
                    case InputMode.CustomerFormatTextbox:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_TextBox, isReadOnly, text);
                        break;
                    // Number mode uses DisPlay so that the read-only caption keeps the separators
                    // that the Text form strips for integer types.
                    case InputMode.NumberInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_TextBox, isReadOnly, text);
                        break;
                    // The masked modes use DisPlay, so the caption shows the mask layout, for
                    // example with its dashes, instead of the stripped value.
                    case InputMode.TelInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MaskTextbox, isReadOnly, text);
                        break;
                    case InputMode.IDNumber:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MaskTextbox, isReadOnly, text);
                        break;
                    case InputMode.ZipCode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MaskTextbox, isReadOnly, text);
                        break;
                    case InputMode.MarginInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MaskTextbox, isReadOnly, text);
                        break;
                    case InputMode.ItemLeftMode:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_TextBox, isReadOnly, text);
                        break;
                    // The date modes use DisPlay, which is the picker's own text, so the caption
                    // is not the ToStringDB value form.
                    case InputMode.DateInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_DatePicker, isReadOnly, text);
                        break;
                    case InputMode.DateInputingMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_DatePicker, isReadOnly, text);
                        break;
                    case InputMode.DateMonthMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_DatePicker, isReadOnly, text);
                        break;
                    case InputMode.DateYearMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_DatePicker, isReadOnly, text);
                        break;
                    // The time modes use DisPlay, which is formatted with the pattern that
                    // SettingPicker returns for the mode, rather than the fixed "HH:mm:ss" value
                    // form.
                    case InputMode.TimeInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_DatePickerTime, isReadOnly, text);
                        break;
                    case InputMode.TimeHourInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_DatePickerTime, isReadOnly, text);
                        break;
                    case InputMode.TimeSecondInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_DatePickerTime, isReadOnly, text);
                        break;
                    case InputMode.MarginInputMode2:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MaskTextbox, isReadOnly, text);
                        break;
                    case InputMode.NumberPercentMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MaskTextbox, isReadOnly, text);
                        break;
                    case InputMode.FloatPercentMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MaskTextbox, isReadOnly, text);
                        break;
                    case InputMode.Email:
                        break;
                    // The color modes use Text, so the read-only caption is the color's hex
                    // string.
                    case InputMode.ColorPicker:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_ColorPicker, isReadOnly, text);
                        break;
                    case InputMode.Alpha:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_ColorPicker, isReadOnly, text);
                        break;
                    // The check box caption uses DisPlay, so it shows the yes/no display labels
                    // and not the stored CheckYesData or CheckNoData codes.
                    case InputMode.CheckBoxMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_CheckBox, isReadOnly, text);
                        break;
                    // The combo box caption uses DisPlay, which is the selected Name or, in text
                    // mode, the typed text, rather than the stored Value.
                    case InputMode.ComBoxMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_ComboBox, isReadOnly, text);
                        break;
                    // The multi-check combo box caption is the delimiter-joined Names in Value
                    // order, as built for Display.
                    case InputMode.MultiCheckComboBoxMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MultiCheckComboBox, isReadOnly, text);
                        break;
                    // MultiLine uses Text, so the caption keeps the box's line breaks.
                    case InputMode.MultiLine:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_MultiLine, isReadOnly, text);
                        break;
                    case InputMode.MultiLineEdit:
                        break;
                    case InputMode.MultiLineDropDownList:
                        break;
                    case InputMode.EncodingSelect:
                        break;
                    case InputMode.MultiFileSelect:
                        break;
                    // The array modes use Text, so the caption is the already delimiter- or
                    // comma-joined line and not the original multi-line content.
                    case InputMode.ArrayText:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_Array, isReadOnly, text);
                        break;
                    case InputMode.ArrayTextComma:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_Array, isReadOnly, text);
                        break;
                    case InputMode.ArrayTextComma2:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_Array, isReadOnly, text);
                        break;
                    case InputMode.BaseText:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_TextBox, isReadOnly, text);
                        break;
                    case InputMode.Base64Text:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_TextBox, isReadOnly, text);
                        break;
                    // The up-down mode uses DisPlay, the control's formatted text, rather than the
                    // culture-default ToString of its Value.
                    case InputMode.NumberUpDownMode:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_NumberUpDown, isReadOnly, text);
                        break;
                    case InputMode.IPText:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_IPTextBox, isReadOnly, text);
                        break;
                    case InputMode.SilderMode:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_Slider, isReadOnly, text);
                        break;
                    // The checked-list and radio-list modes share the Names-based caption but pass
                    // different children, Control_MultiCheckList and Control_RadioList, to
                    // ReadOnlyVisble.
                    case InputMode.MultiCheckListBox:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_MultiCheckList, isReadOnly, text);
                        break;
                    case InputMode.NoLRadioType:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_RadioList, isReadOnly, text);
                        break;
                    case InputMode.FontSelect:
                        if (!string.IsNullOrEmpty(Unit)) text = DisPlay + " " + Unit;
                        else text = DisPlay;
                        ReadOnlyVisble(Control_FontSelect, isReadOnly, text);
                        break;
                    // The password mode's caption is built from Text, which GetText reads from the
                    // Password property.
                    case InputMode.PasswordMode:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_Password, isReadOnly, text);
                        break;
                    // The hex mode's caption is built from Text, so it carries no "0x" prefix even
                    // though Display adds one.
                    case InputMode.HexInputMode:
                        if (!string.IsNullOrEmpty(Unit)) text = Text + " " + Unit;
                        else text = Text;
                        ReadOnlyVisble(Control_HexTextBox, isReadOnly, text);
                        break;
                    // SslCert is the only case that passes a null control, along with the
                    // still-empty text.
                    case InputMode.SslCert:
                        ReadOnlyVisble(null, isReadOnly, text);
                        break;
                }
            }

            /// <summary>
            /// 検查是否符合條件
            /// </summary>
            public TextBoxExValidateResult isVaildMustInput()
            {
                // The result starts as valid with an empty error, and every early return below
                // hands it back unchanged.
                var m_Result = default(TextBoxExValidateResult);
                m_Result.isValid = true;
                m_Result.ValidErr = "";

                // A read-only or print-mode control is always reported valid, whatever its
                // content, so required-input rules apply only while the user can edit.
                if (IsReadOnly == true)
                {
                    return m_Result;
                }

                if (IsPrintMode == true)
                {
                    return m_Result;
                }

                // The Text property is read once, and that single string is what the
                // required-input test checks.
                string a_0000 = Text;

                // Only a required field can fail, and only when Text equals "" exactly. A value of
                // "  " or the literal "0" that CheckBoxMode produces without a check box both
                // count as filled. On failure, ValidErr stays empty, so a caller gets no message
                // text from this method.
                if (m_MustInput == true)
                {
                    if (a_0000 == "")
                    {
                        m_Result.isValid = false;
                        return m_Result;                       
                    }
                }
                else
                {
                    //不是必輸的
                }

                // Reached by a field that is not required, whatever its content, or by a required
                // field whose Text is not exactly "".
                return m_Result;

            }
            #endregion
        }
    }
}
