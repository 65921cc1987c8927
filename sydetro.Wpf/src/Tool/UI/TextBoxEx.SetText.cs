/*
 * Pushes one string into whichever editor the control's current input mode uses, converting it on
 * the way. Masked text is padded or split to fit a mask, dates and times written with Korean unit
 * markers are rewritten before parsing, colour strings are read in several forms, and delimited
 * strings become list items, selections or checked flags. SetText reads TextInputMode together
 * with the editor fields, ListData, _ListData, Delimiter and Mask. It writes either to an editor
 * or to the items of a list. For the combo, check box, colour and multi-select editors it calls
 * FireTextTotalEvent or the editor's own change handlers directly when a plain assignment raises
 * no change, and every path that completes without returning early ends by calling ReadOnly with
 * IsReadOnly.
 */
using System;
using System.Windows.Controls;
using System.Linq;
using sydetro;
using static sydetro.ixsaFen;
using System.Windows.Media;
using System.Collections.Generic;
using Xceed.Wpf.Toolkit;
using System.Drawing;
using System.Windows.Input;
using System.Windows;
using System.Windows.Xps;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Shapes;
using System.Windows.Automation;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.ComponentModel;
using System.Xml.XPath;
using Xceed.Wpf.Toolkit.Primitives;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;
using sydetro.Type;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Input.StylusPlugIns;
using System.Windows.Forms;

using Key = System.Windows.Input.Key;
using Rectangle = System.Windows.Shapes.Rectangle;
using TextBox = System.Windows.Controls.TextBox;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// TextBoxEx.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TextBoxEx : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Routes a text value to whichever editor the current TextInputMode uses. Type picks what
        /// the value sets: Text is the shown value, Unit goes to the editor's Tag, MaxLength is
        /// parsed as an integer, and Display is used by a few modes. If a mode's editor is null,
        /// the method returns early and ReadOnly is not reapplied. A mode with no case whose input is
        /// the text box is set as Text is; other modes and Types with no case are ignored.
        /// </summary>
        private void SetText(GETType Type, string value)
        {
            // Null becomes empty so the many value != "" checks and the string calls below
            // (Replace, Split, Substring, IndexOf) always work on a real string, and a null value
            // and an empty one are handled alike in every mode.
            if (value == null) value = "";
            // Shared scratch DateTime for the date modes; in DatePickerDate and DatePicker it is
            // overwritten by a parse before it reaches a picker, so its default value never shows.
            DateTime dt = new DateTime();
            // Dispatch is on TextInputMode alone; which editor currently sits in InputControl
            // matters only in the default case.
            switch (TextInputMode)
            {

                // Plain text mode writes straight to the text box with no conversion of the value.
                case InputMode.Text:
                    // Each case opens with the same kind of guard on the one editor it writes to.
                    if (Control_TextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_TextBox.Text = value;
                            break;
                        case GETType.Unit:
                            Control_TextBox.Tag = value;
                            break;
                        case GETType.MaxLength:
                            // MaxLength comes from ToInteger on the string, so a caller passes the
                            // limit as text such as "20".
                            Control_TextBox.MaxLength = value.ToInteger();
                            break;

                    }
                    break;
                // PASSWORD mode writes to the same text box with the same three assignments as
                // Text mode; nothing in this case hides the characters.
                case InputMode.PASSWORD:

                    if (Control_TextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_TextBox.Text = value;
                            break;
                        case GETType.Unit:
                            Control_TextBox.Tag = value;
                            break;
                        case GETType.MaxLength:
                            Control_TextBox.MaxLength = value.ToInteger();
                            break;
                    }
                    break;
                // TextDB drives a combo box either by selecting one of its items or, in free-text
                // mode, by writing the text itself.
                case InputMode.TextDB:
                    if (Control_ComboBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            // Outside free-text mode the value has an effect only when it matches
                            // an item.
                            if (!_isComboxTextMode)
                            {
                                // Linear scan over the items, comparing each NameValue.Value with
                                // the input after both pass through ToTrimLower; a value with no
                                // matching item leaves the selection as it was.
                                for (int i = 0; i < Control_ComboBox.Items.Count; i++)
                                {
                                    NameValue nv = Control_ComboBox.Items[i] as NameValue;
                                    if (nv.Value.ToTrimLower() == value.ToTrimLower())
                                    {
                                        //선택된상태에서 선택되게 하면 ItemSelectionChanged 발생 하지 않음.
                                        if (Control_ComboBox.SelectedItem != null)
                                        {

                                            // Equals on the selected item decides between
                                            // announcing the current choice again and changing it;
                                            // when a different item is selected, the assignment
                                            // below changes SelectedItem and so raises the combo's
                                            // own selection change.
                                            if (Control_ComboBox.SelectedItem.Equals(nv))
                                            {
                                                //마이페이지 수정시 이미 선택된값에서 Text SET하는거  셀렉션 발생 시키기
                                                FireTextTotalEvent();
                                            }
                                            else
                                            {
                                                Control_ComboBox.SelectedItem = nv;
                                            }
                                        }
                                        else
                                        {
                                            // Nothing is selected yet, so assigning the match is
                                            // always a change.
                                            Control_ComboBox.SelectedItem = nv;
                                        }
                                        // Stops the scan at the first match, so a later item with
                                        // the same value is never selected.
                                        break;

                                    }
                                }
                            }
                            else
                            {
                                // The chained assignment stores the same string in
                                // isComboxTextModeData and in the combo's Text, so the two are
                                // equal after this call.
                                isComboxTextModeData = Control_ComboBox.Text = value;
                            }
                            break;
                        case GETType.Unit:
                            Control_ComboBox.Tag = value;
                            break;
                    }
                    break;
                // TextNumber shapes a value as six characters, a dash, then seven.
                case InputMode.TextNumber:
                    if (Control_MaskTextbox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            // Existing dashes are removed first so an already formatted value and
                            // a bare one give the same result.
                            value = value.Replace("-", "").ToTrim();
                            // With at least 13 characters, the first six and the next seven are
                            // joined by a dash, so "ABCDEFGHIJKLM" becomes "ABCDEF-GHIJKLM" and
                            // characters past the thirteenth are dropped; shorter input is written
                            // without a dash.
                            if (value.Length >= 13)
                                Control_MaskTextbox.Text = value.Substring(0, 6) + "-" + value.Substring(6, 7);
                            else
                                Control_MaskTextbox.Text = value;
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;
                // PhoneNumberSpecial rebuilds a "(area)middle-last" number so the area part and
                // the middle part match set lengths before it reaches the masked box.
                case InputMode.PhoneNumberSpecial:
                    if (Control_MaskTextbox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Boolean isPossible = false;

                            // Only a value holding both ")" and "-" is rebuilt; one missing either
                            // is written to the masked box as it is.
                            if (value.IndexOf(")") < 0 || value.IndexOf("-") < 0) isPossible = true;

                            if (isPossible)
                            {
                                // Any exception from the assignment is swallowed, so the method
                                // still goes on to ReadOnly.
                                try
                                {
                                    Control_MaskTextbox.Text = value;
                                }
                                catch { }
                            }
                            else
                            {

                                // A value like "02)123-4567" gets its missing "(" back so the
                                // substring positions below, which take "(" to be at index 0, line
                                // up.
                                if (value.IndexOf("(") < 0 && value.IndexOf(")") >= 0)
                                    value = "(" + value;

                                // Only the lengths of these two patterns are used: three for the
                                // area part and four for the middle part.
                                String m2 = "999";
                                String m3 = "9000";

                                // Traced for "(02)123-4567": v2 is "02" (between "(" and ")"), v3
                                // is "123" (between ")" and the first "-"), and v4 is "4567"
                                // (everything after that "-").
                                String v2 = value.Substring(1, value.IndexOf(")") - 1);
                                String v3 = value.Substring(value.IndexOf(")") + 1, value.IndexOf("-") - value.IndexOf(")") - 1);
                                String v4 = value.Substring(value.IndexOf("-") + 1);

                                String mStr = "(";
                                // A part already at its pattern length is copied; any other part
                                // goes through iasm.Convert.ToSpaceString with that length and a
                                // space, so in the trace "02" is passed on with length 3 and "123"
                                // with length 4.
                                if (m2.Length == v2.Length)
                                    mStr += v2;
                                else
                                    mStr += iasm.Convert.ToSpaceString(v2, m2.Length, " ", true);

                                mStr += ")";

                                if (m3.Length == v3.Length)
                                    mStr += v3;
                                else
                                    mStr += iasm.Convert.ToSpaceString(v3, m3.Length, " ", true);

                                mStr += "-";
                                // The last part is appended with no length check.
                                mStr += v4;

                                try
                                {
                                    Control_MaskTextbox.Text = mStr;
                                }
                                catch { }
                            }
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;
                // TextPhone fits a dashed number to the masked box's current Mask, part by part.
                case InputMode.TextPhone:
                    if (Control_MaskTextbox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                // Trimming can leave an empty string even though the outer check
                                // passed, which is why emptiness is tested again below.
                                value = value.ToTrim();
                                // The mask and the value are both split on "-" so their parts can
                                // be paired by position.
                                String[] cs = Control_MaskTextbox.Mask.Split("-");
                                String[] nums = value.Split("-");
                                if (value == "")
                                {
                                    Control_MaskTextbox.Text = "";
                                }
                                else
                                {

                                    // Parts are fitted only when the counts agree: a three-part
                                    // mask and "02-123-4567" pair each value part with the mask
                                    // part at the same index, while a two-part value against that
                                    // mask is written unchanged.
                                    if (cs.Length == nums.Length)
                                    {
                                        String s1 = "";



                                        // The loop runs over the value's parts, which equal the
                                        // mask's in number here, so cs[i] is always in range.
                                        for (int i = 0; i < nums.Count(); i++)
                                        {

                                            // A part that already has its mask part's length is
                                            // kept; any other length is passed to ToSpaceString
                                            // with the mask part's length and a space.
                                            if (cs[i].Length == nums[i].Length)
                                            {
                                                s1 += nums[i];
                                            }
                                            else
                                            {
                                                s1 += iasm.Convert.ToSpaceString(nums[i], cs[i].Length, " ", true);
                                            }
                                            // A dash goes between parts but not after the last,
                                            // mirroring the split.
                                            if (i != nums.Count() - 1)
                                                s1 += "-";

                                        }

                                        try
                                        {
                                            Control_MaskTextbox.Text = s1;
                                        }
                                        catch { }

                                    }
                                    else
                                    {
                                        try
                                        {
                                            Control_MaskTextbox.Text = value;
                                        }
                                        catch { }
                                    }
                                }
                            }
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;
                // TextEng writes to the text box like Text mode, but only for Text and Unit.
                case InputMode.TextEng:
                    if (Control_TextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_TextBox.Text = value;
                            break;
                        case GETType.Unit:
                            Control_TextBox.Tag = value;
                            break;

                    }
                    break;
                // TextNumberDash formats a value as three characters, a dash, then three.
                case InputMode.TextNumberDash:
                    if (Control_MaskTextbox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            value = value.Replace("-", "");

                            // From six characters on, only the first six are used, so "123456789"
                            // (dashes already removed) becomes "123-456"; shorter input is written
                            // without a dash.
                            if (value.Length >= 6)

                            {
                                Control_MaskTextbox.Text = value.Substring(0, 3) + "-" + value.Substring(3, 3);
                            }

                            else

                            {
                                try
                                {
                                    Control_MaskTextbox.Text = value;
                                }
                                catch { }
                            }
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;

                // Edit mode takes only Text; Unit and MaxLength leave the text box as it is.
                case InputMode.Edit:
                    if (Control_TextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_TextBox.Text = value;
                            break;
                    }
                    break;
                // DatePickerDate turns Korean year and month markers into dashes, drops the day
                // marker, turns hour and minute markers into colons and drops the second marker
                // before parsing, so "YYYY년MM월DD일" reaches ToDateTime as "YYYY-MM-DD"; unlike
                // DatePicker, an empty value is not special-cased and is parsed too.
                case InputMode.DatePickerDate:
                    if (Control_DatePicker == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            dt = (value.Replace("년", "-").Replace("월", "-").Replace("일", "").Replace("시", ":").Replace("분", ":").Replace("초", "")).ToDateTime();
                            Control_DatePicker.Value = dt;
                            break;
                    }
                    break;

                // DatePicker parses the value as given with ToDateTime; an empty value sets the
                // picker to the current time instead of clearing it.
                case InputMode.DatePicker:
                    if (Control_DatePicker == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                dt = (value).ToDateTime();

                                Control_DatePicker.Value = dt;
                            }
                            else
                            {
                                Control_DatePicker.Value = DateTime.Now;
                            }
                            break;
                    }
                    break;

                // DateTimePicker takes a date written with Korean markers, with or without a space
                // after each, and adds a midnight time when only a date is given.
                case InputMode.DateTimePicker:
                    if (Control_DatePicker == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                dt = (DateTime.Now);

                                // The spaced forms "년 " and "월 " are replaced first, because
                                // replacing the bare markers first would leave a dash followed by
                                // a space; "YYYY년 MM월 DD일" becomes "YYYY-MM-DD".
                                value = value.Replace("년 ", "-").Replace("월 ", "-");
                                value = value.Replace("년", "-").Replace("월", "-").Replace("일", "");

                                // Ten characters is the length of a "YYYY-MM-DD" date with no
                                // time, which then gets " 00:00:00" so the picker is set to the
                                // start of that day.
                                if (value.Length == 10)
                                    value += " 00:00:00";

                                try
                                { dt = (value).ToDateTime(); }
                                catch { };

                                DateTime gg = (value).ToDateTime();
                                Control_DatePicker.Value = gg;
                            }
                            else
                            {
                                Control_DatePicker.Value = DateTime.Now;
                            }
                            break;
                    }
                    break;
                // JustDatePicker takes either a full date and time with Korean markers or a year
                // and month alone.
                case InputMode.JustDatePicker:
                    if (Control_DatePicker == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                DateTime di = DateTime.Now;


                                // A colon marks a value that already has a time; in that case the
                                // markers are only turned into dashes or dropped.
                                if (value.IndexOf(":") >= 0)
                                {
                                    value = value.Replace("년", "-").Replace("월", "-").Replace("일", "");
                                    value = value.Replace("년 ", "-").Replace("월 ", "-").Replace("일", "");

                                }
                                else
                                {

                                    // A value without a time is read as a year and month: markers
                                    // and spaces are removed, the string goes through AddRight
                                    // with a dash, and "01" is appended as the day before the
                                    // ten-character check adds midnight.
                                    value = value.Replace("년", "-").Replace("월", "-").Replace(" ", "").AddRight("-") + "01";
                                    if (value.Length == 10)
                                        value += " 00:00:00";
                                }

                                di = value.ToDateTime();
                                Control_DatePicker.Value = di;
                            }
                            else
                            {
                                Control_DatePicker.Value = DateTime.Now;
                            }
                            break;
                        case GETType.Unit:
                            break;
                        case GETType.Display:
                            break;
                    }
                    break;

                // TimePicker reduces the value to "HH:mm" and sets the time picker to that time on
                // today's date with zero seconds.
                case InputMode.TimePicker:
                    if (Control_DatePickerTime == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {

                                string dv = "";

                                if (value.IndexOf(":") >= 0)
                                {
                                    // With a colon, only the first two parts are used and each is
                                    // zero-padded through ToInteger: "9:5" gives "09:05", and
                                    // "9:5:30" also gives "09:05", dropping the seconds.
                                    string[] vs = value.Split(":");
                                    if (vs.Length >= 2)
                                    {
                                        dv = vs[0].ToInteger().ToString("00") + ":" + vs[1].ToInteger().ToString("00");
                                    }
                                    else
                                        dv = value;
                                }
                                else
                                {
                                    // Four characters without a colon are read as HHmm, so "0930"
                                    // becomes "09:30".
                                    if (value.Length == 4)
                                    {
                                        dv = value.Substring(0, 2) + ":" + value.Substring(2);
                                    }
                                    else
                                    {
                                        // Otherwise the markers become colons and spaces go, so
                                        // "9시 30분" becomes "9:30:", splits into "9", "30" and an
                                        // empty part, and the first two give "09:30".
                                        string[] vs = value.Replace("시", ":").Replace("분", ":").Replace("초", "").Replace(" ", "").Split(":");

                                        if (vs.Length >= 2)
                                        {
                                            dv = vs[0].ToInteger().ToString("00") + ":" + vs[1].ToInteger().ToString("00");
                                        }
                                    }
                                }

                                // Today's short date string, a space, the time and ":00" are
                                // joined and parsed, so only the time of day comes from the value.
                                Control_DatePickerTime.Value = (DateTime.Now.ToShortDateString() + " " + dv + ":00").ToDateTime();
                            }
                            else
                            {
                                Control_DatePickerTime.Value = DateTime.Now;
                            }
                            break;
                    }
                    break;
                // TimePickerMM turns "시" into a colon and drops "분" up front, then builds "HH:mm:"
                // so that appending "00" gives zero seconds.
                case InputMode.TimePickerMM:
                    if (Control_DatePickerTime == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {

                                string dv = "";
                                // For example "9시30분" becomes "9:30" here, then "09:30:" below,
                                // and the parsed time is 09:30:00 today.
                                value = value.Replace("시", ":").Replace("분", "");
                                if (value.IndexOf(":") >= 0)
                                {
                                    string[] vs = value.Split(":");
                                    if (vs.Length >= 2)
                                    {
                                        dv = vs[0].ToInteger().ToString("00") + ":" + vs[1].ToInteger().ToString("00") + ":";
                                    }
                                    else
                                        dv = value;
                                }
                                else
                                {
                                    // Four characters with no colon are read as HHmm, so "0930"
                                    // becomes "09:30:".
                                    if (value.Length == 4)
                                    {
                                        dv = value.Substring(0, 2) + ":" + value.Substring(2) + ":";
                                    }
                                    else
                                    {

                                        // Any other form is kept as it is and is followed directly
                                        // by "00".
                                        dv = value;
                                    }
                                }

                                Control_DatePickerTime.Value = (DateTime.Now.ToShortDateString() + " " + dv + "00").ToDateTime();
                            }
                            else
                            {
                                Control_DatePickerTime.Value = DateTime.Now;
                            }
                            break;



                    }
                    break;
                // TimePickerSS builds the time as "HH시 MM분 SS초" and appends it to today's short
                // date string for ToDateTime.
                case InputMode.TimePickerSS:
                    if (Control_DatePickerTime == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                string dv = "";

                                if (value.IndexOf(":") >= 0)
                                {
                                    // Markers become colons and ReplaceEx is given a space to drop
                                    // before the split, so "9:5:7" yields three parts and becomes
                                    // "09시 05분 07초".
                                    string[] vs = value.Replace("시", ":").Replace("분", ":").Replace("초", "").ReplaceEx(" ", "", false).Split(":");
                                    if (vs.Length >= 3)
                                    {
                                        dv = vs[0].ToInteger().ToString("00") + "시 " + vs[1].ToInteger().ToString("00") + "분 " + vs[2].ToInteger().ToString("00") + "초";
                                    }
                                    else
                                    {
                                        // With fewer than three parts, a value containing a space
                                        // is read as a leading word followed by a time; only the
                                        // part after the first space is split on colons, so "D
                                        // 9:30" becomes "09시 30분 00초".
                                        if (value.Contains(" "))
                                        {
                                            string[] vvs = value.Split(" ");

                                            if (vvs.Length > 1)
                                            {
                                                string[] vts = vvs[1].Split(":");



                                                // Missing minutes or seconds are filled with "00":
                                                // one part gives "HH시 00분 00초" and two give "HH시 MM분
                                                // 00초".
                                                if (vts.Length == 1)
                                                {
                                                    dv = vts[0].ToInteger().ToString("00") + "시 00분 00초";
                                                }
                                                else if (vts.Length == 2)
                                                {
                                                    dv = vts[0].ToInteger().ToString("00") + "시 " + vts[1].ToInteger().ToString("00") + "분 00초";
                                                }
                                                else if (vts.Length == 3)
                                                {
                                                    dv = vts[0].ToInteger().ToString("00") + "시 " + vts[1].ToInteger().ToString("00") + "분 " + vts[2].ToInteger().ToString("00") + "초";
                                                }
                                            }

                                        }
                                        else
                                        {
                                            dv = value;
                                        }
                                    }
                                }
                                else
                                {
                                    // Six characters with no colon are read as HHmmss, so "093000"
                                    // becomes "09시 30분 00초".
                                    if (value.Length == 6)
                                    {
                                        dv = value.Substring(0, 2) + "시 " + value.Substring(2, 2) + "분 " + value.Substring(4, 2) + "초";
                                    }
                                    else
                                    {
                                        dv = value;
                                    }
                                }

                                Control_DatePickerTime.Value = (DateTime.Now.ToShortDateString() + " " + dv).ToDateTime();
                            }
                            else
                            {
                                Control_DatePickerTime.Value = DateTime.Now;
                            }
                            break;
                    }

                    break;


                // TextDouble adds one leading space when the part before any "." is not three
                // characters long: "12.5" has integer part "12" and is written as " 12.5", while
                // "123.4" is written unchanged; an empty value writes nothing.
                case InputMode.TextDouble:
                    if (Control_MaskTextbox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {

                                String s1 = value;
                                if (s1.IndexOf(".") >= 0)
                                    s1 = s1.Substring(0, s1.IndexOf("."));

                                if (s1.Length != 3)
                                    value = " " + value;

                                Control_MaskTextbox.Text = value;
                            }
                            else
                            {

                            }
                            break;
                    }
                    break;
                // MaskDateTime reapplies the control's Mask before writing the text; an empty
                // value still reapplies the mask but leaves the text alone.
                case InputMode.MaskDateTime:
                    if (Control_MaskTextbox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                Control_MaskTextbox.Mask = Mask;
                                Control_MaskTextbox.Text = value;
                            }
                            else
                            {
                                Control_MaskTextbox.Mask = Mask;
                            }
                            break;
                        case GETType.Unit:
                            // Unit sets Tag only for a non-empty value, so an empty one keeps the
                            // previous Tag.
                            if (value != "") Control_MaskTextbox.Tag = value;
                            break;
                    }
                    break;
                // MaskNumber reapplies Mask and then writes the value in both branches, so an
                // empty value clears the text.
                case InputMode.MaskNumber:
                    if (Control_MaskTextbox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                Control_MaskTextbox.Mask = Mask;
                                Control_MaskTextbox.Text = value;
                            }
                            else
                            {
                                Control_MaskTextbox.Mask = Mask;
                                Control_MaskTextbox.Text = value;
                            }
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;

                // BUTTON_TEXT shows the value as the button's content; both branches assign it, so
                // empty text gives an empty button.
                case InputMode.BUTTON_TEXT:
                    if (Control_Btn == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                Control_Btn.Content = value;
                            }
                            else
                            {
                                Control_Btn.Content = value;
                            }
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;
                // COLOR_CD sets the colour picker from a colour string, wrapping System.Drawing
                // colours in HColors and taking its HColor; an empty value changes nothing and
                // fires nothing.
                case InputMode.COLOR_CD:
                    if (Control_ColorPicker == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                if (value.IndexOf(",") >= 0)
                                {
                                    // A value with a comma is taken as colour parts for
                                    // iasm.Convert.ToColor. A value with "#" is taken as a hex
                                    // string. An all-digit value is taken as a packed ARGB
                                    // integer. Anything else is taken as a known colour name.
                                    HColors hc = new HColors(iasm.Convert.ToColor(value));
                                    Control_ColorPicker.SelectedColor = hc.HColor;
                                    // FireTextTotalEvent runs once the picker is set, on this
                                    // comma path and after the other forms below, even when that
                                    // colour was already selected.
                                    FireTextTotalEvent();
                                }
                                else
                                {
                                    if (value.Contains("#"))
                                    {
                                        Control_ColorPicker.SelectedColor = Picture.StringToColor(value);
                                    }
                                    else
                                    {
                                        if (value.isNumber())
                                        {
                                            HColors hc = new HColors(System.Drawing.Color.FromArgb(value.ToInteger()));
                                            Control_ColorPicker.SelectedColor = hc.HColor;
                                        }
                                        else
                                        {
                                            // Any exception from the name lookup or from HColors
                                            // is swallowed, and FireTextTotalEvent below still
                                            // runs.
                                            try
                                            {
                                                HColors hc = new HColors(System.Drawing.Color.FromName(value));
                                                Control_ColorPicker.SelectedColor = hc.HColor;
                                            }
                                            catch { }
                                        }
                                    }
                                    FireTextTotalEvent();
                                }
                            }
                            else
                            {

                            }
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;
                // COLORTREE_CD reads the value exactly as COLOR_CD does and fires
                // FireTextTotalEvent at the same points.
                case InputMode.COLORTREE_CD:
                    if (Control_ColorPicker == null) return;
                    switch (Type)
                    {
                        case GETType.Text:

                            if (value != "")
                            {
                                if (value.IndexOf(",") >= 0)
                                {
                                    HColors hc = new HColors(iasm.Convert.ToColor(value));
                                    Control_ColorPicker.SelectedColor = hc.HColor;

                                    FireTextTotalEvent();
                                }
                                else
                                {
                                    if (value.Contains("#"))
                                    {
                                        Control_ColorPicker.SelectedColor = Picture.StringToColor(value);
                                    }
                                    else
                                    {
                                        if (value.isNumber())
                                        {
                                            HColors hc = new HColors(System.Drawing.Color.FromArgb(value.ToInteger()));
                                            Control_ColorPicker.SelectedColor = hc.HColor;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                HColors hc = new HColors(System.Drawing.Color.FromName(value));
                                                Control_ColorPicker.SelectedColor = hc.HColor;
                                            }
                                            catch { }
                                        }
                                    }

                                    FireTextTotalEvent();
                                }
                            }
                            else
                            {
                            }
                            break;
                        case GETType.Unit:
                            break;
                    }
                    break;

                // CheckBox treats "yes", "y", "1" and "true" as checked after ToTrimLower; any
                // other non-empty value unchecks.
                case InputMode.CheckBox:
                    if (Control_CheckBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (value != "")
                            {
                                string h1 = value.ToTrimLower();

                                if (h1 == "yes" || h1 == "y" || h1 == "1" || h1 == "true")
                                {
                                    // In WPF, setting IsChecked to true when it is already true
                                    // raises no Checked event, so FireTextTotalEvent is called to
                                    // announce the value instead.
                                    if (Control_CheckBox.IsChecked == true)
                                    {
                                        FireTextTotalEvent();
                                    }
                                    else
                                    {
                                        Control_CheckBox.IsChecked = true;
                                    }
                                }
                                else
                                {
                                    // The Unchecked handler is then called directly with null
                                    // args, so its work runs even when the box was already
                                    // unchecked and no event fired; that handler has to accept a
                                    // null argument.
                                    Control_CheckBox.IsChecked = false;
                                    Control_CheckBox_Unchecked(Control_CheckBox, null);
                                }
                            }
                            else
                            {
                                // An empty value only unchecks; unlike the other false path, the
                                // Unchecked handler is not called here.
                                Control_CheckBox.IsChecked = false;

                            }
                            break;
                    }
                    break;
                // COMBO_MULTI needs both the multi-select combo and ListData; parts are matched
                // against ListData, not against the combo's own items.
                case InputMode.COMBO_MULTI:
                    if (Control_MultiCheckComboBox == null) return;
                    if (ListData == null) return;
                    switch (Type)
                    {
                        case GETType.Text:

                            if (value != "")
                            {
                                // The value's ends are passed through RemoveLeft and RemoveRight
                                // with the combo's Delimiter before it is split on that same
                                // Delimiter.
                                value = value.RemoveLeft(Control_MultiCheckComboBox.Delimiter);
                                value = value.RemoveRight(Control_MultiCheckComboBox.Delimiter);

                                string[] ss = value.Split(Control_MultiCheckComboBox.Delimiter);

                                if (ss.Length > 0)
                                {
                                    for (int i = 0; i < ss.Length; i++)
                                    {
                                        // Each part is compared after ToTrimLower with each item's
                                        // Value after ToTrimLower; the first matching item is
                                        // added to SelectedItems and the search for that part
                                        // stops.
                                        string v1 = ss[i].ToTrimLower();

                                        foreach (NameValue nv in ListData)
                                        {
                                            if (v1 == (nv.Value.ToTrimLower()))
                                            {
                                                // Items are added without clearing the selection
                                                // first, so earlier selections stay.
                                                Control_MultiCheckComboBox.SelectedItems.Add(nv);
                                                break;
                                            }
                                        }
                                    }

                                    // The selection-changed handler is called directly with null
                                    // args once at the end, not once per added item, and only when
                                    // something is selected.
                                    if (Control_MultiCheckComboBox.SelectedItems.Count != 0)
                                        Control_MultiCheckComboBox_ItemSelectionChanged(Control_MultiCheckComboBox, null);

                                }
                            }
                            else
                            {


                            }
                            break;
                    }
                    break;
                case InputMode.MemoTextBox:
                    if (Control_MultiLine == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_MultiLine.Text = value;
                            break;

                    }
                    break;
                // These modes take no value through SetText; the call still goes on to ReadOnly.
                case InputMode.TextEdit:
                case InputMode.TextEditLine:
                case InputMode.INDENT_NUMBER_CHECK:
                case InputMode.DATA_CURRENCY:
                    break;
                // List mode turns a string split on the control's own Delimiter into a fresh list
                // of strings and replaces ItemsSource with it.
                case InputMode.List:
                    if (Control_Array == null) return;

                    switch (Type)
                    {
                        case GETType.Text:

                            // A new list is made on each call, so an empty value leaves the list
                            // showing no items rather than the old ones.
                            List<string> li = new List<string>();
                            if (value != "")
                            {
                                value = value.RemoveLeft(Delimiter);
                                value = value.RemoveRight(Delimiter);

                                string[] ss = value.Split(Delimiter);

                                if (ss.Length > 0)
                                {
                                    for (int i = 0; i < ss.Length; i++)
                                    {
                                        // Parts are added exactly as split, without trimming and
                                        // without removing empty parts.
                                        li.Add(ss[i]);
                                    }
                                }
                            }
                            Control_Array.ItemsSource = li;
                            break;
                    }
                    break;

                // IntList works like List but converts each part with ToInteger.
                case InputMode.IntList:
                    if (Control_Array == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            List<int> iLi = new List<int>();
                            if (value != "")
                            {
                                value = value.RemoveLeft(Delimiter);
                                value = value.RemoveRight(Delimiter);

                                string[] ss = value.Split(Delimiter);

                                if (ss.Length > 0)
                                {
                                    for (int i = 0; i < ss.Length; i++)
                                    {
                                        iLi.Add(ss[i].ToInteger());
                                    }
                                }
                            }
                            Control_Array.ItemsSource = iLi;
                            break;
                    }
                    break;

                case InputMode.DoubleList:
                    if (Control_Array == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            List<double> dLi = new List<double>();
                            if (value != "")
                            {
                                value = value.RemoveLeft(Delimiter);
                                value = value.RemoveRight(Delimiter);

                                string[] ss = value.Split(Delimiter);

                                if (ss.Length > 0)
                                {
                                    for (int i = 0; i < ss.Length; i++)
                                    {
                                        dLi.Add(ss[i].ToDouble());
                                    }
                                }
                            }
                            Control_Array.ItemsSource = dLi;
                            break;
                    }
                    break;

                // Key_ValueString clears the text box and makes sure _ListData exists, creating an
                // empty list when it is null, before writing pairs as Name,Value.
                case InputMode.Key_ValueString:
                    if (Control_TextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_TextBox.Text = ""; if (_ListData == null) _ListData = new List<NameValue>();
                            if (_ListData.Count != 0)
                            {
                                for (int i = 0; i < _ListData.Count; ++i) Control_TextBox.Text = _ListData[i].Name + "," + _ListData[i].Value;
                            }
                            break;
                        case GETType.Display:
                            Control_TextBox.Text = "";
                            if (_ListData == null) _ListData = new List<NameValue>();
                            if (_ListData.Count != 0)
                            {
                                for (int i = 0; i < _ListData.Count; ++i) Control_TextBox.Text = _ListData[i].Name + "," + _ListData[i].Value;

                            }
                            break;
                    }
                    break;

                // Key_ValueStringArray writes each pair of _ListData as Name,Value with "||"
                // between pairs and none after the last, so pairs A/1 and B/2 give "A,1||B,2";
                // Text and Display do the same.
                case InputMode.Key_ValueStringArray:
                    if (Control_TextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            // The text is cleared first because the loop below builds it with +=.
                            Control_TextBox.Text = "";
                            if (_ListData == null) _ListData = new List<NameValue>();
                            if (_ListData.Count != 0)
                            {

                                for (int i = 0; i < _ListData.Count; ++i)
                                {
                                    if (_ListData.Count - 1 == i)
                                        Control_TextBox.Text += _ListData[i].Name + "," + _ListData[i].Value;
                                    else
                                        Control_TextBox.Text += _ListData[i].Name + "," + _ListData[i].Value + "||";
                                }



                            }
                            break;
                        case GETType.Display:
                            Control_TextBox.Text = "";
                            if (_ListData == null) _ListData = new List<NameValue>();
                            if (_ListData.Count != 0)
                            {
                                for (int i = 0; i < _ListData.Count; ++i)
                                {
                                    if (_ListData.Count - 1 == i)
                                        Control_TextBox.Text += _ListData[i].Name + "," + _ListData[i].Value;
                                    else
                                        Control_TextBox.Text += _ListData[i].Name + "," + _ListData[i].Value + "||";
                                }

                            }
                            break;
                    }
                    break;

                case InputMode.NumericUpDown:
                    if (Control_NumberUpDown == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (!value.IsNullOrEmpty())
                            {
                                if (iasm.Identify.IsNumber(value))
                                {
                                    Control_NumberUpDown.Value = value.ToDouble();
                                }
                                else
                                {
                                }
                            }
                            else
                            {
                            }
                            break;
                        case GETType.Unit:
                            Control_NumberUpDown.Tag = value;
                            break;
                    }
                    break;

                // CustomTextBox writes to Control_IPTextBox only for a non-empty value, so an
                // empty one never clears it.
                case InputMode.CustomTextBox:
                    if (Control_IPTextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (!value.IsNullOrEmpty()) Control_IPTextBox.Text = value;
                            break;
                    }
                    break;

                case InputMode.SliderBox:
                    if (Control_Slider == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (!value.IsNullOrEmpty())
                            {
                                if (Control_Slider != null)
                                {
                                    double d = value.ToDouble();
                                    if (iasm.Identify.IsNumber(d)) Control_Slider.Value = d;
                                }
                            }
                            break;
                    }
                    break;

                // MultiCheckListEnum splits the trimmed value on commas and sets isChecked on the
                // first item whose Value matches each part after ToTrimLower; items not named keep
                // their current flag, so this path only ever checks.
                case InputMode.MultiCheckListEnum:
                    if (Control_MultiCheckList == null) return;
                    if (ListData == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (!value.IsNullOrEmpty())
                            {
                                if (Control_MultiCheckList != null)
                                {
                                    string[] vs = value.ToTrim().Split(",");
                                    if (vs.Length > 0)
                                    {
                                        for (int i = 0; i < vs.Length; i++)
                                        {
                                            for (int j = 0; j < _ListData.Count; j++)
                                            {
                                                if (vs[i].ToTrimLower() == _ListData[j].Value.ToTrimLower())
                                                {
                                                    _ListData[j].isChecked = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    break;

                // RadioListEnum applies the same comma matching to ListData, setting isChecked to
                // true on the first item that matches each part.
                case InputMode.RadioListEnum:
                    if (Control_RadioList == null) return;
                    if (ListData == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (!value.IsNullOrEmpty())
                            {
                                if (Control_RadioList != null)
                                {
                                    string[] vs = value.ToTrim().Split(",");
                                    if (vs.Length > 0)
                                    {
                                        for (int i = 0; i < vs.Length; i++)
                                        {
                                            for (int j = 0; j < ListData.Count; j++)
                                            {
                                                if (vs[i].ToTrimLower() == ListData[j].Value.ToTrimLower())
                                                {
                                                    ListData[j].isChecked = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    break;
                // FontSelect writes the value as the font selector's Text.
                case InputMode.FontSelect:
                    if (Control_FontSelect == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            if (Control_FontSelect != null) Control_FontSelect.Text = value;
                            break;
                    }
                    break;

                // PwdBox routes Text to Password and handles Unit and MaxLength as the text box
                // modes do.
                case InputMode.PwdBox:
                    if (Control_Password == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_Password.Password = value;
                            break;
                        case GETType.Unit:
                            Control_Password.Tag = value;
                            break;
                        case GETType.MaxLength:
                            Control_Password.MaxLength = value.ToInteger();
                            break;
                    }
                    break;
                // HexTextBox handles Text, Unit and MaxLength the same way as Text mode.
                case InputMode.HexTextBox:
                    if (Control_HexTextBox == null) return;
                    switch (Type)
                    {
                        case GETType.Text:
                            Control_HexTextBox.Text = value;
                            break;
                        case GETType.Unit:
                            Control_HexTextBox.Tag = value;
                            break;
                        case GETType.MaxLength:
                            Control_HexTextBox.MaxLength = value.ToInteger();
                            break;
                    }
                    break;
                default:
                    // The text box shown for a mode with no case (as when no mode is set) is set
                    // as in the Text mode.
                    if (Control_TextBox != null && InputControl.Child == Control_TextBox) goto case InputMode.Text;
                    break;
            }

            // Called last, after the value is in place, for every mode that did not return early,
            // including the modes that take no value.
            ReadOnly(IsReadOnly);

        }
    }
}
