/*
 * Sets up a TextBoxEx from a TextBoxExSimple description, shows and hides a description tooltip,
 * and switches the control between editable, read-only and print display. It also handles the GPS
 * and NameValue edit button, converts lists to and from delimiter-wrapped text, keeps a lazily
 * created keyed tag store, and registers the control's dependency properties. SetTextBoxEx only
 * copies settings into properties. ReadOnlyVisble chooses PrintType and the header colours from
 * its read-only flag and IsPrintMode, then calls EnableRefresh. The Trans…ToText methods wrap
 * items in a leading and trailing Delimiter, and the Trans…ToArray methods strip that wrapping
 * when they read the text back.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.Primitives;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// TextBoxEx.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TextBoxEx : UserControl
    {
        #region TextBoxEx Set

        /// <summary>
        /// Copies a field description into this control's properties in one pass; nothing here
        /// reads the control's current text, so it can run before or after text is assigned.
        /// </summary>
        public void SetTextBoxEx(TextBoxExSimple textBoxEx1)
        {

            //공통
            if (textBoxEx1.DisplayText.ToTrim() != "")
            {
                HeaderVisble = Visibility.Visible;
                HeaderTitle = textBoxEx1.DisplayText;
            }
            else
            {
                HeaderVisble = Visibility.Collapsed;
            }
            TextInputMode = textBoxEx1.TextInputMode;
            // A required-input flag is ignored only for fields with a non-blank HwTypeName while
            // COMMDEFINE.DoValidation is false; in every other case MustInput is copied as given.
            if (textBoxEx1.HwTypeName.ToTrim() != "")
            {
                if (COMMDEFINE.DoValidation == false)
                {
                    MustInput = false;
                }
                else
                {
                    MustInput = textBoxEx1.MustInput;
                }
            }
            else
            {
                MustInput = textBoxEx1.MustInput;
            }
            NumberArea = new double[] { textBoxEx1.HwLength };
            Default = textBoxEx1.DefaultText;
            ListData = textBoxEx1.ListData;

            //number
            if (textBoxEx1.SourceType.RealType == typeof(int))
            {
                // The chain compares the exact runtime type, so a source type outside these five,
                // such as decimal or byte, leaves NumberInputMode_NumberType at whatever value it
                // already had.
                NumberInputMode_NumberType = NumberTypes.Int;
            }
            else if (textBoxEx1.SourceType.RealType == typeof(double))
            {
                NumberInputMode_NumberType = NumberTypes.Double;
            }
            else if (textBoxEx1.SourceType.RealType == typeof(float))
            {
                NumberInputMode_NumberType = NumberTypes.Float;
            }
            else if (textBoxEx1.SourceType.RealType == typeof(long))
            {
                NumberInputMode_NumberType = NumberTypes.Long;
            }
            else if (textBoxEx1.SourceType.RealType == typeof(short))
            {
                NumberInputMode_NumberType = NumberTypes.Short;
            }

            Mask = textBoxEx1.ToStringFormat;
            NumberArea = textBoxEx1.NumberArea;
            Unit = textBoxEx1.Unit;

            // ReadOnly and Never always lock the control; for any other mode CanInput decides, so
            // a writable field with CanInput false is still read-only.
            if (textBoxEx1.ReadRWMode == HwCommRW.ReadOnly || textBoxEx1.ReadRWMode == HwCommRW.Never)
            {
                IsReadOnly = true;
            }
            else
            {
                if (textBoxEx1.CanInput)
                    IsReadOnly = false;
                else
                    IsReadOnly = true;
            }
        }

        

        /// <summary>
        /// Maps a date/time input mode to a custom .NET format string; any mode without a case here
        /// returns "". DateTime_ampm and DateTime_ampmSecond get the same string, where "tt" is the
        /// culture's AM/PM designator and "hh" the 12-hour hour.
        /// </summary>
        private string SettingPicker(InputMode mode)
        {
            string temp = "";

            switch (mode)
            {
                case InputMode.DateTime:  //기본1
                    temp = "yyyy-MM-dd HH:mm:ss";
                    break;
                case InputMode.DateTime_short:  //기본1
                    temp = "yyyy-MM-dd HH:mm";
                    break;
                case InputMode.DateTime_ym:
                    temp = "yyyy-MM";
                    break;
                case InputMode.DateTime_yymmdd:
                    temp = "yyyy-MM-dd";
                    break;
                case InputMode.DateTime_ampm:
                    temp = "tt hh:mm";
                    break;
                case InputMode.DateTime_ampmSecond:
                    temp = "tt hh:mm";
                    break;
                // "HH" is the 24-hour hour, so 14:05:09 and 02:05:09 render differently.
                case InputMode.DateTime_ss:
                    temp = "HH:mm:ss";
                    break;
            }

            return temp;
        }

        /// <summary>
        /// Formats a value through a DateTimePicker that is never added to the visual tree, so the
        /// text is produced by the toolkit's own Custom-format handling rather than by
        /// DateTime.ToString.
        /// </summary>
        private string DatePickerTimeConvert(DateTime? dt, string format)
        {
            string Text = "";

            DateTimePicker dateTimePicker = new DateTimePicker();
            dateTimePicker.Value = dt;
            dateTimePicker.Format = DateTimeFormat.Custom;
            dateTimePicker.FormatString = format;
            Text = dateTimePicker.Text;

            return Text;
        }

        #endregion
        #region Tooltip
        /// <summary>
        /// Each guard returns silently. If the tooltip is already open, its content and placement
        /// are left as they are, so a changed DescText appears only after the tooltip has been
        /// closed and reopened.
        /// </summary>
        public void ShowToolTip(UIElement Ui)
        {
            if (FocusShowToolTip == false) return;
            if (TextBoxExToolTip == null) return;
            if (DescText == "") return;

            if (TextBoxExToolTip.IsOpen)
            {
                return;
            }
            // Placement is Left with a HorizontalOffset of 10, measured against the element passed
            // in rather than against this control.
            TextBoxExToolTip.IsOpen = true;
            TextBoxExToolTip.Content = DescText;
            TextBoxExToolTip.PlacementTarget = Ui;
            TextBoxExToolTip.Placement = PlacementMode.Left;
            TextBoxExToolTip.HorizontalOffset = 10;
            TextBoxExToolTip.HasDropShadow = true;
        }

        /// <summary>
        /// Unlike ShowToolTip, this does not check FocusShowToolTip, so it closes an open tooltip
        /// whatever that setting is, as long as DescText is not "".
        /// </summary>
        public void CloseToolTip()
        {
            if (TextBoxExToolTip == null) return;
            if (DescText == "") return;

            if (TextBoxExToolTip.IsOpen)
                TextBoxExToolTip.IsOpen = false;
        }
        #endregion


        /// <summary>
        /// Picks one of three display states. Read-only combined with print mode is the total view.
        /// Otherwise read-only alone or print alone hides the inputs and sets its own header style,
        /// and when neither flag is set the editable view is restored. Data is stored in PrintData
        /// first in every case.
        /// </summary>
        private void ReadOnlyVisble(UIElement ui, bool isReadOnly, string Data)
        {
            PrintData = Data;

            //편집모드에서 Print 그리기요일 경우 프린트만 서로 나오게 함
            if (isReadOnly && IsPrintMode)
            {
                // In the total view both the given element and InputControl are hidden (Hidden,
                // not Collapsed, so they still reserve layout space), and the header is forced to
                // white and black with a 1-pixel border.
                PrintType = DrawingTextData.isTotalView;

                if (ui != null)
                    ui.Visibility = Visibility.Hidden;

                InputControl.Visibility = Visibility.Hidden;
                this.InvalidateVisual();

                //프린트영역색상
                HeaderControl.Background = Brushes.White;
                HeaderControl.Foreground = Brushes.Black;
                HeaderControl.BorderBrush = Brushes.Black;
                HeaderControl.BorderThickness = new Thickness(1);
            }
            else
            {
                // Inside this branch isReadOnly and IsPrintMode cannot both be true, so at most
                // one of the two blocks below runs and sets PrintType.
                bool isOther = false;
                if (isReadOnly)
                {
                    isOther = true;
                    PrintType = DrawingTextData.isReadOnly;

                    //ReadOnly일 경우 색상
                    HeaderControl.Background = HeaderBackReadOnly;
                    HeaderControl.Foreground = HeaderFontColorReadOnly;
                    HeaderControl.BorderBrush = HeaderBorderBrush;
                    HeaderControl.BorderThickness = HeaderBorderThickness;
                }

                if (IsPrintMode)
                {
                    isOther = true;
                    PrintType = DrawingTextData.isPrint;

                    //프린트영역색상
                    HeaderControl.Background = Brushes.White;
                    HeaderControl.Foreground = Brushes.Black;
                    HeaderControl.BorderBrush = Brushes.Black;
                    HeaderControl.BorderThickness = new Thickness(1);
                }
                // Only when neither flag is set are the inputs made visible again and the header
                // returned to its normal brushes, which reverses whichever hidden state was
                // applied before.
                if (isOther == false)
                {
                    if (ui != null)
                        ui.Visibility = Visibility.Visible;

                    InputControl.Visibility = Visibility.Visible;

                    //일반영역으로 설정
                    PrintType = DrawingTextData.None;

                    HeaderControl.Background = HeaderBack;
                    HeaderControl.Foreground = HeaderFontColor;
                    HeaderControl.BorderBrush = HeaderBorderBrush;
                    HeaderControl.BorderThickness = HeaderBorderThickness;
                }
                else
                {
                    if (ui != null)
                        ui.Visibility = Visibility.Hidden;

                    InputControl.Visibility = Visibility.Hidden;
                }
                // Requests a new render pass, because PrintType and PrintData may have changed
                // while the input controls were hidden or shown.
                this.InvalidateVisual();
            }
            // Runs on every path, so enabled-state styling is reapplied after the header brushes
            // set above.
            EnableRefresh(this.IsEnabled);
        }
        
        #region TextBoxEx Function

        /// <summary>
        /// One button serves three modes. GPS opens a map picker seeded from the current text,
        /// NameValue and NameValueArray open a collection editor over _ListData, and in any other
        /// mode the click does nothing.
        /// </summary>
        private void btngps_Click(object sender, RoutedEventArgs e)
        {
            if (TextInputMode == InputMode.GPS)
            {
                string Latitude = "";
                string Longitude = "";
                // The text is split on commas and the first two parts are trimmed, so "37.5,
                // 127.0" gives "37.5" and "127.0". Any later parts are ignored, and text with
                // fewer than two parts opens the map with both coordinates "".
                string[] values = Control_TextBox.Text.Split(",");

                if (values.Length >= 2)
                {
                    Latitude = values[0].ToTrim();
                    Longitude = values[1].ToTrim();
                }

                YMapConfig mapConfig = new YMapConfig();

                sydetro.Win.Tool.Map.FrmMapAddress frmMapView = new Win.Tool.Map.FrmMapAddress(mapConfig, "Select Location", MapSelectMode.GPSView, Latitude, Longitude);
                frmMapView.ShowDialog();

                // The dialog is modal, and the text is replaced only when a location was actually
                // selected; cancelling leaves the existing coordinates untouched.
                if (frmMapView.isSelected)
                {
                    Control_TextBox.Text = frmMapView.Select_LatLon;
                }

            }
            else if (TextInputMode == InputMode.NameValue)
            {
                Xceed.Wpf.Toolkit.CollectionControlDialog dialog = new Xceed.Wpf.Toolkit.CollectionControlDialog();
                dialog.Title = "NameValue";
                dialog.WindowStyle = WindowStyle.ToolWindow;
                dialog.ItemsSource = _ListData;
                dialog.ItemsSourceType = typeof(NameValue);
                dialog.ShowDialog();

                // Reassigns ListData from the edited source after the dialog closes, whatever the
                // dialog result was; the as-cast yields null if ItemsSource is no longer a
                // List<NameValue>.
                ListData = dialog.ItemsSource as List<NameValue>;
                SetText(GETType.Text, "");
            }
            else if (TextInputMode == InputMode.NameValueArray)
            {
                Xceed.Wpf.Toolkit.CollectionControlDialog dialog2 = new Xceed.Wpf.Toolkit.CollectionControlDialog();
                dialog2.Title = "NameValueArray";
                dialog2.WindowStyle = WindowStyle.ToolWindow;
                // Unlike the NameValue branch, a null list is replaced with an empty one first,
                // and NewItemTypes lets the editor create new NameValue rows, so an empty field
                // can receive its first entries.
                if (_ListData == null) _ListData = new List<NameValue>();
                dialog2.ItemsSource = _ListData;
                dialog2.ItemsSourceType = typeof(NameValue);
                List<System.Type> NewTypes = new List<System.Type> { typeof(NameValue) };
                dialog2.NewItemTypes = NewTypes;
                dialog2.ShowDialog();

                ListData = dialog2.ItemsSource as List<NameValue>;
                SetText(GETType.Text, "");
            }
        }


        /// <summary>
        /// Wraps every item in Delimiter on both sides, so with ";" the list ["a","b"] becomes
        /// ";a;b;". An empty list gives "" rather than a lone delimiter.
        /// </summary>
        public string TransStringArrayToText(List<string> items)
        {
            string Values = "";

            if (items.Count > 0)
            {

                Values = "";
                Values += Delimiter;
                foreach (var item in items)
                    Values += item + Delimiter;

            }
            return Values;
        }

        /// <summary>
        /// Same wrapping as the string version, with each int written by ToString, so [1,2] becomes
        /// ";1;2;" when Delimiter is ";".
        /// </summary>
        public string TransIntArrayToText(List<int> items)
        {
            string Values = "";

            if (items.Count > 0)
            {

                Values = "";
                Values += Delimiter;
                foreach (var item in items)
                    Values += item.ToString() + Delimiter;

            }
            return Values;
        }

        /// <summary>
        /// Overload of the same name for uint lists; it produces the same ";1;2;" shape that
        /// TransuintArrayToArray reads back.
        /// </summary>
        public string TransIntArrayToText(List<uint> items)
        {
            string Values = "";

            if (items.Count > 0)
            {

                Values = "";
                Values += Delimiter;
                foreach (var item in items)
                    Values += item.ToString() + Delimiter;

            }
            return Values;
        }

        /// <summary>
        /// Splitting keeps the empty parts at both ends, so ",1,2," yields four parts. Empty parts
        /// at either end are skipped; every other part is passed to ToInteger and added.
        /// </summary>
        public List<int> TransintArrayToArray(string value)
        {
            List<int> items = new List<int>();
            string[] strings = value.Split(Delimiter);
            // Round trip: "" splits into one empty part at index 0, which is skipped, so the
            // result is empty. Wrapped text such as ";;5;" keeps its inner empty part and passes
            // it to ToInteger.
            for (int i = 0; i < strings.Length; i++) if (strings[i] != "" || (i > 0 && i < strings.Length - 1)) items.Add(strings[i].ToInteger());
            return items;
        }

        /// <summary>
        /// Same filtering as TransintArrayToArray, but the items are collected into an
        /// HwCommList&lt;int&gt;.
        /// </summary>
        public HwCommList<int> TransHwCommintArrayToArray(string value)
        {
            HwCommList<int> items = new HwCommList<int>();
            string[] strings = value.Split(Delimiter);
            for (int i = 0; i < strings.Length; i++) if (strings[i] != "" || (i > 0 && i < strings.Length - 1)) items.Add(strings[i].ToInteger());
            return items;
        }

        /// <summary>
        /// Empty parts from the leading and trailing delimiter are skipped; every other part is
        /// converted and added.
        /// </summary>
        public List<uint> TransuintArrayToArray(string value)
        {
            List<uint> items = new List<uint>();
            string[] strings = value.Split(Delimiter);
            for (int i = 0; i < strings.Length; i++) if (strings[i] != "" || (i > 0 && i < strings.Length - 1)) items.Add(strings[i].ToUInteger());
            return items;
        }

        /// <summary>
        /// Same filtering as TransuintArrayToArray, collected into an HwCommList&lt;uint&gt;.
        /// </summary>
        public HwCommList<uint> TransHwCommuintArrayToArray(string value)
        {
            HwCommList<uint> items = new HwCommList<uint>();
            string[] strings = value.Split(Delimiter);
            for (int i = 0; i < strings.Length; i++) if (strings[i] != "" || (i > 0 && i < strings.Length - 1)) items.Add(strings[i].ToUInteger());
            return items;
        }

        /// <summary>
        /// The empty strings from the outer delimiters are dropped, e.g. ";a;b;" gives ["a",
        /// "b"].
        /// </summary>
        public List<string> TransStringArrayToArray(string value)
        {
            List<string> items = new List<string>();
            string[] strings = value.Split(Delimiter);
            for (int i = 0; i < strings.Length; i++) if (strings[i] != "" || (i > 0 && i < strings.Length - 1)) items.Add(strings[i]);
            return items;
        }

        /// <summary>
        /// Same filtering as TransStringArrayToArray, collected into an HwCommList&lt;string&gt;;
        /// inner empty strings are kept, so ";;a;" gives ["", "a"].
        /// </summary>
        public HwCommList<string> TransHwCommStringArrayToArray(string value)
        {
            HwCommList<string> items = new HwCommList<string>();
            string[] strings = value.Split(Delimiter);
            for (int i = 0; i < strings.Length; i++) if (strings[i] != "" || (i > 0 && i < strings.Length - 1)) items.Add(strings[i]);
            return items;
        }
        #endregion

        #region 커스텀 이벤트
        /// <summary>
        /// Handlers of this type receive the TextBoxEx instance itself rather than sender and
        /// event-argument objects.
        /// </summary>
        public delegate void EventTextChangedHandler(TextBoxEx e);

        #endregion

        /// <summary>
        /// Values held in PrintType, all assigned by ReadOnlyVisble. Numbering starts at 1, so
        /// default(DrawingTextData), which is 0, matches none of the named members.
        /// </summary>
        private enum DrawingTextData
        {
            isTotalView = 1,
            isReadOnly = 2,
            isPrint = 3,
            None = 4
        }

        /// <summary>
        /// Selector passed to SetText; in this file only Text is used, to refresh the displayed
        /// text after ListData changes.
        /// </summary>
        private enum GETType
        {
            Text = 0,
            Unit = 1,
            Display = 2,
            MaxLength = 3
        }

        #region 엑스트라 Key 만들기
        /// <summary>
        /// Returns null until SetTag or GetTag has created the store; after that it returns the
        /// keys in the order kept by the SortedList's default string comparer.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                if (TagLists == null) return null;
                return TagLists.Keys.ToArray();
            }
        }

        /// <summary>
        /// An existing key is removed first and re-added only for non-null Data, so passing null
        /// deletes that tag. A new key is added even when Data is null, because SortedList accepts
        /// null values.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// A blank key returns null before the store is touched. Any other key creates the store if
        /// needed, so TagKeys then returns an empty array rather than null. A missing key and a
        /// stored null both return null.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;

            object result = null;
            if (TagLists == null) TagLists = new System.Collections.Generic.SortedList<string, object>();
            if (TagLists == null) return result;

            if (TagLists.ContainsKey(Key)) result = TagLists[Key];

            return result;
        }

        /// <summary>
        /// Collapses a blank key, a missing key and a null value all to "". Any other value is
        /// returned through its ToString.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            object data = GetTag(Key);
            if (data == null) return "";
            return data.ToString();
        }
        #endregion





        #region DependencyProperty
        #region HeaderFontColor
        /// <summary>
        /// Registered under the name "HeaderFontFamily", which is the name XAML and bindings must
        /// use. The default family is given by name, so if that font is not installed WPF falls
        /// back to another font.
        /// </summary>
        public static readonly DependencyProperty HeaderFontFontFamilyProperty = DependencyProperty.Register("HeaderFontFamily", typeof(FontFamily), typeof(TextBoxEx), new PropertyMetadata(new FontFamily("NanumGothic"), HeaderFontCallback));
        public static readonly DependencyProperty HeaderFontSizeProperty = DependencyProperty.Register("HeaderFontSize", typeof(double), typeof(TextBoxEx), new PropertyMetadata((double)12, HeaderFontSizeCallback));
        /// <summary>
        /// The metadata has only a callback, so the default value is the type's default:
        /// default(FontStyle) here and default(FontWeight) on the next line.
        /// </summary>
        public static readonly DependencyProperty HeaderFontStyleProperty = DependencyProperty.Register("HeaderFontStyle", typeof(FontStyle), typeof(TextBoxEx), new PropertyMetadata(HeaderFontStyleCallback));
        public static readonly DependencyProperty HeaderFontWeightProperty = DependencyProperty.Register("HeaderFontWeight", typeof(FontWeight), typeof(TextBoxEx), new PropertyMetadata(HeaderFontWeightCallback));
        /// <summary>
        /// All five header font colour variants share one callback and default to black, so a
        /// change to any of them runs the same refresh.
        /// </summary>
        public static readonly DependencyProperty HeaderFontColorProperty = DependencyProperty.Register("HeaderFontColor", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, HeaderFontColorCallback));
        public static readonly DependencyProperty HeaderFontColorDisableProperty = DependencyProperty.Register("HeaderFontColorDisable", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, HeaderFontColorCallback));
        public static readonly DependencyProperty HeaderFontColorErrorProperty = DependencyProperty.Register("HeaderFontColorError", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, HeaderFontColorCallback));
        public static readonly DependencyProperty HeaderFontColorFocusProperty = DependencyProperty.Register("HeaderFontColorFocus", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, HeaderFontColorCallback));
        public static readonly DependencyProperty HeaderFontColorReadOnlyProperty = DependencyProperty.Register("HeaderFontColorReadOnly", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, HeaderFontColorCallback));
        #endregion
        #region HeaderBack
        /// <summary>
        /// All six header background variants share HeaderBackCallback and default to white;
        /// ReadOnlyVisble applies HeaderBack or HeaderBackReadOnly depending on the display state.
        /// </summary>
        public static readonly DependencyProperty HeaderBackProperty = DependencyProperty.Register("HeaderBack", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.White, HeaderBackCallback));
        public static readonly DependencyProperty HeaderBackDisableProperty = DependencyProperty.Register("HeaderBackDisable", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.White, HeaderBackCallback));
        public static readonly DependencyProperty HeaderBackErrorProperty = DependencyProperty.Register("HeaderBackError", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.White, HeaderBackCallback));
        public static readonly DependencyProperty HeaderBackFocusProperty = DependencyProperty.Register("HeaderBackFocus", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.White, HeaderBackCallback));
        public static readonly DependencyProperty HeaderBackDisFocusProperty = DependencyProperty.Register("HeaderBackDisFocus", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.White, HeaderBackCallback));
        public static readonly DependencyProperty HeaderBackReadOnlyProperty = DependencyProperty.Register("HeaderBackReadOnly", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.White, HeaderBackCallback));
        #endregion
        #region HeaderAlignment
        /// <summary>
        /// Registered as "TextHorizontalAlignment" and "TextVerticalAlignment", so XAML must use
        /// those names and not names that start with Header.
        /// </summary>
        public static readonly DependencyProperty HeaderTextHorizontalAlignment = DependencyProperty.Register("TextHorizontalAlignment", typeof(HorizontalAlignment), typeof(TextBoxEx), new PropertyMetadata(System.Windows.HorizontalAlignment.Center, HeaderTextAlignmentCallback));
        public static readonly DependencyProperty HeaderTextVerticalAlignment = DependencyProperty.Register("TextVerticalAlignment", typeof(VerticalAlignment), typeof(TextBoxEx), new PropertyMetadata(VerticalAlignment.Center, HeaderTextAlignmentCallback));
        #endregion
        #region HeaderVisble
        /// <summary>
        /// SetTextBoxEx overrides the Visible default according to whether the display text is
        /// blank.
        /// </summary>
        public static readonly DependencyProperty HeaderVisbleProperty = DependencyProperty.Register("HeaderVisble", typeof(Visibility), typeof(TextBoxEx), new PropertyMetadata(Visibility.Visible, HeaderVisbleCallback));
        /// <summary>
        /// Explicit values start at 1; the registered default for HeaderLocation is Left.
        /// </summary>
        public enum HeaderLocations
        {
            Left = 1,
            Right = 2,
            Top = 3,
            Bottom = 4
        }
        /// <summary>
        /// Registered with only a callback, so HeaderTitle is null until it is set, for example by
        /// SetTextBoxEx.
        /// </summary>
        public static readonly DependencyProperty HeaderTitleProperty = DependencyProperty.Register("HeaderTitle", typeof(string), typeof(TextBoxEx), new PropertyMetadata(HeaderTitleCallback));
        public static readonly DependencyProperty HeaderLocationProperty = DependencyProperty.Register("HeaderLocation", typeof(HeaderLocations), typeof(TextBoxEx), new PropertyMetadata(HeaderLocations.Left, HeaderLocationCallback));
        public static readonly DependencyProperty HeaderMarginProperty = DependencyProperty.Register("HeaderMargin", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(new Thickness(0), HeaderMarginCallback));
        public static readonly DependencyProperty HeaderTextPaddingProperty = DependencyProperty.Register("HeaderTextPadding", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(new Thickness(0), HeaderTextPaddingCallback));
        /// <summary>
        /// Defaults to 0; what a zero size means for layout is decided by HeaderSizeCallback.
        /// </summary>
        public static readonly DependencyProperty HeaderSizeProperty = DependencyProperty.Register("HeaderSize", typeof(double), typeof(TextBoxEx), new PropertyMetadata((double)0, HeaderSizeCallback));
        #endregion
        #region HeaderBoarder
        /// <summary>
        /// The default leaves the right edge at 0 thickness. ReadOnlyVisble copies this value onto
        /// HeaderControl in both the read-only and the editable states.
        /// </summary>
        public static readonly DependencyProperty HeaderBorderThicknessProperty = DependencyProperty.Register("HeaderBorderThickness", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(new Thickness(1, 1, 0, 1), HeaderBorderThicknesCallback));
        public static readonly DependencyProperty HeaderBorderBrushProperty = DependencyProperty.Register("HeaderBorderBrush", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, HeaderBorderBrushCallback));
        #endregion
        #region CheckTitle
        /// <summary>
        /// Registered as "CheckBoxTitle" with the default text "Yes".
        /// </summary>
        public static readonly DependencyProperty CheckTitleProperty = DependencyProperty.Register("CheckBoxTitle", typeof(string), typeof(TextBoxEx), new PropertyMetadata("Yes", CheckTitleCallback));
        #endregion

        #region TextBox View
        #region IsReady
        /// <summary>
        /// IsReadOnly and every ReadOnly* property below share ReadOnlyCallback, so changing any
        /// read-only style re-runs the same update as toggling read-only itself.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TextBoxEx), new PropertyMetadata(false, ReadOnlyCallback));
        #endregion
        #region Font
        public static readonly DependencyProperty ReadOnlyFontTypeProperty = DependencyProperty.Register("ReadOnlyFontType", typeof(FontFamily), typeof(TextBoxEx), new PropertyMetadata(new FontFamily("NanumGothic"), ReadOnlyCallback));
        /// <summary>
        /// The default brushes are built from ARGB hex strings by ToSolidColorBrush: a light grey
        /// background here and a mid grey border two lines below.
        /// </summary>
        public static readonly DependencyProperty ReadOnlyBackgroundProperty = DependencyProperty.Register("ReadOnlyBackground", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(ExtensionDrawing.ToSolidColorBrush("#FFEAEAEA"), ReadOnlyCallback));
        public static readonly DependencyProperty ReadOnlyForegroundProperty = DependencyProperty.Register("ReadOnlyForeground", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, ReadOnlyCallback));
        public static readonly DependencyProperty ReadOnlyBoarderColorProperty = DependencyProperty.Register("ReadOnlyBoarderColor", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(ExtensionDrawing.ToSolidColorBrush("#FFB9B9B9"), ReadOnlyCallback));
        public static readonly DependencyProperty ReadOnlyBorderThicknessProperty = DependencyProperty.Register("ReadOnlyBorderThickness", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(new Thickness(1), ReadOnlyCallback));

        public static readonly DependencyProperty ReadOnlyFontSizeProperty = DependencyProperty.Register("ReadOnlyFontSize", typeof(double), typeof(TextBoxEx), new PropertyMetadata((double)12, ReadOnlyCallback));
        public static readonly DependencyProperty ReadOnlyFontMarginProperty = DependencyProperty.Register("ReadOnlyFontMargin", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(new Thickness(0), ReadOnlyCallback));
        public static readonly DependencyProperty ReadOnlyTextHorizontalAlignmentProperty = DependencyProperty.Register("ReadOnlyTextHorizontalAlignment", typeof(HorizontalAlignment), typeof(TextBoxEx), new PropertyMetadata(System.Windows.HorizontalAlignment.Center, ReadOnlyCallback));
        public static readonly DependencyProperty ReadOnlyTextVerticalAlignmentProperty = DependencyProperty.Register("ReadOnlyTextVerticalAlignment", typeof(VerticalAlignment), typeof(TextBoxEx), new PropertyMetadata(VerticalAlignment.Center, ReadOnlyCallback));
        #endregion
        #endregion

        #region Control TextBLock
        /// <summary>
        /// Defaults to centred text.
        /// </summary>
        public static readonly DependencyProperty ControllTextAlignmentProperty = DependencyProperty.Register("ControllTextAlignment", typeof(TextAlignment), typeof(TextBoxEx), new PropertyMetadata(TextAlignment.Center, ControllTextAlignmentCallback));
        /// <summary>
        /// Registered with only a callback, so the default is a zero Thickness.
        /// </summary>
        public static readonly DependencyProperty ControllMarginProperty = DependencyProperty.Register("ControllMargin", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(ControllMarginCallback));


        public static readonly DependencyProperty ControlBorderBrushProperty = DependencyProperty.Register("ControlBorderBrush", typeof(Brush), typeof(TextBoxEx), new PropertyMetadata(Brushes.Black, ControlBorderBrushCallback));
        /// <summary>
        /// The input border defaults to 0 thickness, so ControlBorderBrush has no visible effect
        /// until a thickness is set.
        /// </summary>
        public static readonly DependencyProperty ControllBorderThicknessProperty = DependencyProperty.Register("ControllBorderThickness", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(new Thickness(0), ControllBorderThicknessCallback));
        public static readonly DependencyProperty ControllPaddingProperty = DependencyProperty.Register("ControllPadding", typeof(Thickness), typeof(TextBoxEx), new PropertyMetadata(new Thickness(0), ControllPaddingCallback));
        #endregion
        #endregion

        
    }
}
