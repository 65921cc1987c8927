/*
 * Edits either a date or a time of day through three numeric text boxes, each with up and down
 * repeat buttons, and PictkerMode decides whether the slots hold year/month/day or
 * hour/minute/second. Six int fields are the working copy. Init loads them from CurentDate when
 * the control loads, when the date is assigned and when the mode changes, then pushes them into
 * the boxes through SetDateOrTime. Button clicks and typing change the fields within valid ranges,
 * and each edit ends in ChangeDate, which passes the result to the CurrentDate callback. Edits
 * never write back into CurentDate, so a reload or a mode switch returns the display to the last
 * assigned value.
 */
using System;

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace sydetro.Wpf.Tool.AndroidControl
{
    /// <summary>
    /// AndroidDateTimepicker.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AndroidDateTimepicker : UserControl
    {
        /// <summary>
        /// Decides what the three slots mean; Date and Time share the same boxes, buttons and grid
        /// columns.
        /// </summary>
        public enum PickerMode
        {
            Date,
            Time,
        }


        /// <summary>
        /// Working copy of the date part. These stay 0 until Init first runs, and in Time mode they
        /// still carry the date taken from CurentDate so ChangeDate can build a full DateTime.
        /// </summary>
        private int Year = 0;
        private int Month = 0;
        private int Day = 0;

        /// <summary>
        /// Working copy of the time part; in Date mode Init loads these, but no button or box
        /// changes them.
        /// </summary>
        private int Hour = 0;
        private int Min = 0;
        private int Sec = 0;

        /// <summary>
        /// Called by ChangeDate after every button click or text edit with the value built from the
        /// fields; when it is null, the edit stays local.
        /// </summary>
        public Action<DateTime> CurrentDate;


        public AndroidDateTimepicker()
        {
            InitializeComponent();
            // The boxes are filled on Loaded, once the named elements exist; Loaded can fire again
            // when the control re-enters the visual tree, and each time the display is reset to
            // CurentDate.
            this.Loaded += AndroidDateTimepicker_Loaded;

        }

        private void AndroidDateTimepicker_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
        }

        private DateTime _CurentDate = DateTime.Now;
        /// <summary>
        /// Only this setter changes the stored date. It reloads all six fields and the boxes, but
        /// later user edits go only to the fields and the callback.
        /// </summary>
        public DateTime CurentDate
        {
            get { return _CurentDate; }
            set 
            {
                _CurentDate = value;
                Init();
            }
        }

        private AndroidDateTimepicker.PickerMode _Mode = AndroidDateTimepicker.PickerMode.Date;
        [Localizable(true)]
        [Description("모드에 따라서 값이 달라집니다.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public AndroidDateTimepicker.PickerMode PictkerMode
        {
            get { return _Mode; }
            set 
            {
                // Assigning the same mode again skips the reload; a real switch rebuilds the boxes
                // from CurentDate, and edits made in the previous mode are dropped.
                if (_Mode != value)
                {
                    _Mode = value;
                    Init();
                }
            }
        }
        /// <summary>
        /// True means hidden: the getter reports true when the first column's width is zero, and
        /// the setter collapses it to zero or restores a one-star share.
        /// </summary>
        [Localizable(true)]
        [Description("년 또는 시를 가립니다.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public bool FirstVisibility
        {
            get 
            {
                if (Colfirst.Width.Value == 0)
                {
                    return true;
                }
                else { return false; }   
            }
            set 
            {
                if (value) Colfirst.Width = new GridLength(0);
                else Colfirst.Width = new  GridLength(1, GridUnitType.Star);
            }
        }
        [Localizable(true)]
        [Description("년 또는 시를 Enable 설정.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public bool FirstEnable
        {
            get { return GridYearHour.IsEnabled; }
            set { GridYearHour.IsEnabled = value; }
        }
        /// <summary>
        /// Same zero-width convention as FirstVisibility, applied to the middle column.
        /// </summary>
        [Localizable(true)]
        [Description("월 또는 분을 가립니다.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public bool SecondVisibility
        {
            get
            {
                if (ColSecond.Width.Value == 0)
                {
                    return true;
                }
                else { return false; }
            }
            set
            {
                if (value) ColSecond.Width = new GridLength(0);
                else ColSecond.Width = new GridLength(1, GridUnitType.Star);
            }
        }

        [Localizable(true)]
        [Description("월 또는 분을 Enable 설정.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public bool SecondEnable
        {
            get { return GridMonthMinute.IsEnabled; }
            set { GridMonthMinute.IsEnabled = value; }
        }

        /// <summary>
        /// Same zero-width convention as FirstVisibility, applied to the last column.
        /// </summary>
        [Localizable(true)]
        [Description("일 또는 초를 가립니다.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public bool ThirdVisibility
        {
            get
            {
                if (ColThird.Width.Value == 0)
                {
                    return true;
                }
                else { return false; }
            }
            set
            {
                if (value) ColThird.Width = new GridLength(0);
                else ColThird.Width = new GridLength(1, GridUnitType.Star);
            }
        }

        [Localizable(true)]
        [Description("일 또는 초를 Enable 설정.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public bool ThirdEnable
        {
            get { return GridDaySec.IsEnabled; }
            set { GridDaySec.IsEnabled = value; }
        }

        /// <summary>
        /// Every component is copied from _CurentDate before any is pushed, so the day checks in
        /// SetYearOrHour and SetMonthOrMin measure against the new year and month, not stale ones.
        /// Init itself does not call ChangeDate.
        /// </summary>
        private void Init()
        {
            Year = _CurentDate.Year;
            Month = _CurentDate.Month;
            Day = _CurentDate.Day;

            Hour = _CurentDate.Hour;
            Min = _CurentDate.Minute;
            Sec = _CurentDate.Second;

            // Only the three values for the current mode reach the boxes; the other three stay in
            // the fields.
            if (_Mode == PickerMode.Date)
                SetDateOrTime(Year, Month, Day);
            else
                SetDateOrTime(Hour, Min, Sec);
        }

        /// <summary>
        /// Shared by the three up buttons; comparing the sender with Upyear, Upmonth and Upday
        /// picks the slot. The field is incremented first and the setter then clamps it, so nothing
        /// wraps: in Time mode Hour 23 becomes 24 and is pulled back to 23, and in Date mode Month
        /// 12 becomes 13 and returns to 12.
        /// </summary>
        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            // Only RepeatButton senders may use this handler; any other type throws on this cast.
            RepeatButton button = (RepeatButton)sender;

            if (_Mode == PickerMode.Date)
            {
                if (button == Upyear)
                {
                    SetYearOrHour(++Year);
                }
                else if (button == Upmonth)
                {
                    SetMonthOrMin(++Month);
                }
                else if (button == Upday)
                {
                    SetDayOrSec(++Day);
                }
            }
            else
            {
                if (button == Upyear)
                {
                    SetYearOrHour(++Hour);
                }
                else if (button == Upmonth)
                {
                    SetMonthOrMin(++Min);
                }
                else if (button == Upday)
                {
                    SetDayOrSec(++Sec);
                }
            }


            // This runs even when the value was already at its limit, so the callback fires on
            // every click.
            ChangeDate();
        }

        /// <summary>
        /// Mirror of UpButton_Click for Downyear, Downmonth and Downday, with the lower limits
        /// enforced by the setters: Day 1 drops to 0 and SetDayOrSec lifts it back to 1, and Min 0
        /// drops to -1 and is raised to 0.
        /// </summary>
        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            RepeatButton button = (RepeatButton)sender;

            if (_Mode == PickerMode.Date)
            {

            
                if (button == Downyear)
                {
                    SetYearOrHour(--Year);
                }
                else if (button == Downmonth)
                {
                    SetMonthOrMin(--Month);
                }
                else if (button == Downday)
                {
                    SetDayOrSec(--Day);
                }
            }
            else
            {
                if (button == Downyear)
                {
                    SetYearOrHour(--Hour);
                }
                else if (button == Downmonth)
                {
                    SetMonthOrMin(--Min);
                }
                else if (button == Downday)
                {
                    SetDayOrSec(--Sec);
                }
            
            }
            ChangeDate();
        }


        /// <summary>
        /// Called by the buttons and by Init. In Date mode the year is shown with four digits, and
        /// a day that does not exist in the new year is pulled down: with 29 Feb 2024 and the year
        /// set to 2025, DaysInMonth is 28, so Day becomes 28 and txtDay is rewritten.
        /// </summary>
        public void SetYearOrHour(int value)
        {
            if (_Mode == PickerMode.Date)
            {

                Year = value;

                txtYear.Text = Year.ToString("0000");

                int DaysInMonth = DateTime.DaysInMonth(Year, Month);

                if (Day >= DaysInMonth)
                {
                    Day = DaysInMonth;
                    txtDay.Text = Day.ToString("00");

                }
            }
            else
            {
                // Hours are held to 0–23: 24 or more becomes 23, and negatives become 0.
                if (value >= 24) value = 23;
                if (value <= 0) value = 0;
                Hour = value;

                // The hour shares txtYear with the year and is shown with two digits.
                txtYear.Text = Hour.ToString("00");
            }

        }


        /// <summary>
        /// The month is held to 1–12 and, like the year, can shrink the day: moving from 31 March
        /// to month 4 finds 30 days, so Day becomes 30.
        /// </summary>
        public void SetMonthOrMin(int value)
        {
            if (_Mode == PickerMode.Date)
            {
                if (value >= 12) value = 12;
                if (value <= 0) value = 1;

                Month = value;
                txtMonth.Text = Month.ToString("00");
                int DaysInMonth = DateTime.DaysInMonth(Year, Month);

                if (Day >= DaysInMonth)
                {
                    Day = DaysInMonth;
                    txtDay.Text = Day.ToString("00");

                }
            }
            else
            {
                // Minutes are held to 0–59 and shown in txtMonth.
                if (value >= 59) value = 59;
                else if (value <= 0) value = 0;

                Min = value;
                txtMonth.Text = Min.ToString("00");
           }
        }


        /// <summary>
        /// In Date mode the day is clamped to 1 through the length of the current Year and Month,
        /// so those two must already be set. In Time mode seconds are held to 0–59 in txtDay.
        /// </summary>
        public void SetDayOrSec(int value)
        {
            if (_Mode == PickerMode.Date)
            {
                if (value <= 0) value = 1;

                int DaysInMonth = DateTime.DaysInMonth(Year, Month);

                if (value >= DaysInMonth) value = DaysInMonth;

                Day = value;
                txtDay.Text = Day.ToString("00");
            }
            else
            {
                if (value >= 59) value = 59;
                if (value <= 0) value = 0;
                Sec = value;

                txtDay.Text = Sec.ToString("00");
            }

        }

        /// <summary>
        /// The parameters shadow the fields and carry hour, minute and second in Time mode. The
        /// order year, month, day matters, because the day is clamped against the month length that
        /// the first two set.
        /// </summary>
        private void SetDateOrTime(int Year, int Month, int Day)
        {
            SetYearOrHour(Year);
            SetMonthOrMin(Month);
            SetDayOrSec(Day);
        }


        /// <summary>
        /// Reads typed text back into the fields. In Date mode the year is held to 1–9999, the
        /// range DateTime.DaysInMonth accepts, while the box keeps the text as typed; the day is
        /// then trimmed to the month, as in SetYearOrHour.
        /// </summary>
        private void txtYear_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_Mode == PickerMode.Date)
            {
                int vlaue = txtYear.Text.ToInteger();
                if (vlaue < 1) vlaue = 1;
                else if (vlaue > 9999) vlaue = 9999;
                Year = vlaue;
                int DaysInMonth = DateTime.DaysInMonth(Year, Month);

                if (Day >= DaysInMonth)
                {
                    Day = DaysInMonth;

                    txtDay.Text = Day.ToString("00");
                }
            }
            else
            {
                int vlaue = txtYear.Text.ToInteger();
                // In Time mode an out-of-range hour is written back as 23 or 00. While this
                // handler is attached to TextChanged, that new text raises it again, and the
                // nested pass stores the clamped hour and calls ChangeDate a second time.
                if (vlaue >= 24)
                {
                    Hour = 23;
                    txtYear.Text = Hour.ToString("00");

                }
                else if (vlaue <= 0)
                {
                    Hour = 0;
                    txtYear.Text = Hour.ToString("00");

                }
                else Hour = vlaue;
            }

            ChangeDate();
        }

        /// <summary>
        /// In Date mode the typed day is held to 1 through the month length; after a rewrite the
        /// caret goes to the end so typing continues after the digits. Typing 35 in a 30-day month
        /// gives Day 30, and the box shows 30.
        /// </summary>
        private void txtDay_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_Mode == PickerMode.Date)
            {
                int vlaue = txtDay.Text.ToInteger();

                int DaysInMonth = DateTime.DaysInMonth(Year, Month);

                if (vlaue >= DaysInMonth)
                {
                    Day = DaysInMonth;
                    txtDay.Text = Day.ToString("00");
                    txtDay.Select(txtDay.Text.Length, txtDay.Text.Length);
                }
                else if (vlaue <= 0)
                {
                    Day = 1;
                    // The "0" format gives a single digit here, unlike the "00" used elsewhere.
                    txtDay.Text = Day.ToString("0");
                    txtDay.Select(txtDay.Text.Length, txtDay.Text.Length);
                }
                else
                {
                    Day = vlaue;
                }
            }
            else
            {
                int vlaue = txtDay.Text.ToInteger();

                // In Time mode this box holds seconds, limited to 0–59.
                if (vlaue >= 59)
                {
                    Sec = 59;
                    txtDay.Text = Sec.ToString("00");
                }
                else if (vlaue <= 0)
                {
                    Sec = 0;
                    txtDay.Text = Sec.ToString("00");
                }
                else
                {
                    Sec = vlaue;
                }

            }

            ChangeDate();
        }

        /// <summary>
        /// The month is held to 1–12, with the caret moved to the end after a rewrite. The day is
        /// then checked against the new month: Day 31 with month 2 of 2023 becomes 28, and txtDay
        /// is rewritten.
        /// </summary>
        private void txtMonth_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_Mode == PickerMode.Date)
            {
                int vlaue = txtMonth.Text.ToInteger();

                if (vlaue >= 12)
                {
                    Month = 12;

                    txtMonth.Text = Month.ToString("00");
                    txtMonth.Select(txtMonth.Text.Length, txtMonth.Text.Length);
                }
                else if (vlaue < 1)
                {
                    Month = 1;

                    txtMonth.Text = Month.ToString("0");
                    txtMonth.Select(txtMonth.Text.Length, txtMonth.Text.Length);

                }
                else
                {
                    Month = vlaue;
                }

                int DaysInMonth = DateTime.DaysInMonth(Year, Month);

                if (Day >= DaysInMonth)
                {
                    Day = DaysInMonth;
                    txtDay.Text = Day.ToString("00");
                }

            }
            else
            {
                // In Time mode this box holds minutes, limited to 0–59.
                int vlaue = txtMonth.Text.ToInteger();
                if (vlaue >= 59)
                {
                    Min = 59;
                    txtMonth.Text = Min.ToString("00");
                }
                else if (vlaue <= 0)
                {
                    Min = 0;
                    txtMonth.Text = Min.ToString("00");
                }
                else Min = vlaue;
            }

            ChangeDate();
        }

        /// <summary>
        /// Selecting everything on focus lets a new value be typed over the old one, whether focus
        /// came from the keyboard or from the mouse handlers below.
        /// </summary>
        private void txtYear_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox textbox = e.OriginalSource as TextBox;
            if (textbox != null)
            {
                textbox.SelectAll();
            }
        }

        private void txtMonth_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox textbox = e.OriginalSource as TextBox;
            if (textbox != null)
            {
                textbox.SelectAll();
            }
        }

        private void txtDay_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox textbox = e.OriginalSource as TextBox;
            if (textbox != null)
            {
                textbox.SelectAll();
            }
        }

        /// <summary>
        /// Works with the GotKeyboardFocus handlers. The first click on an unfocused box focuses it
        /// and is then marked handled, so the mouse-down does not place a caret and undo the
        /// select-all; later clicks in a focused box pass through normally.
        /// </summary>
        private void txtYear_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A source that is not a UIElement gives null here, and the click is left alone.
            DependencyObject dp = e.OriginalSource as UIElement;

            // Find TextBox class
            while (dp != null && !(dp is TextBox))
            {
                // Climbs from the clicked visual, such as an inner part of the template, up to the
                // TextBox that owns it.
                dp = VisualTreeHelper.GetParent(dp);
            }

            if (dp != null)
            {
                TextBox textbox = (TextBox)dp;

                if (!textbox.IsKeyboardFocusWithin)
                {
                    textbox.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same focus-then-swallow handling as txtYear_PreviewMouseLeftButtonDown.
        /// </summary>
        private void txtMonth_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dp = e.OriginalSource as UIElement;

            // Find TextBox class
            while (dp != null && !(dp is TextBox))
            {
                dp = VisualTreeHelper.GetParent(dp);
            }

            if (dp != null)
            {
                TextBox textbox = (TextBox)dp;

                if (!textbox.IsKeyboardFocusWithin)
                {
                    textbox.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same focus-then-swallow handling as txtYear_PreviewMouseLeftButtonDown.
        /// </summary>
        private void txtDay_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dp = e.OriginalSource as UIElement;

            // Find TextBox class
            while (dp != null && !(dp is TextBox))
            {
                dp = VisualTreeHelper.GetParent(dp);
            }

            if (dp != null)
            {
                TextBox textbox = (TextBox)dp;

                if (!textbox.IsKeyboardFocusWithin)
                {
                    textbox.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// On a double-click the whole value is selected again.
        /// </summary>
        private void txtYear_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TextBox textbox = e.OriginalSource as TextBox;
            if (textbox != null)
            {
                textbox.SelectAll();
            }
        }

        /// <summary>
        /// Builds the result from the fields. Date mode gives midnight of the chosen day, and Time
        /// mode joins the edited time to the date part that Init last loaded from CurentDate.
        /// </summary>
        private void ChangeDate()
        {
            if (CurrentDate != null)
            {
                if (_Mode == PickerMode.Date)
                {
                    CurrentDate(new DateTime(Year, Month, Day));
                }
                else
                {
                    CurrentDate(new DateTime(Year, Month, Day, Hour, Min, Sec));
                }
            }
        }

        /// <summary>
        /// Unlike ChangeDate, this always uses all six fields, so in Date mode the result keeps the
        /// time loaded from CurentDate, and in Time mode it keeps the date.
        /// </summary>
        public DateTime GetCurrentDate()
        {
            return new DateTime(Year, Month, Day, Hour, Min, Sec);
        }
    }
}
