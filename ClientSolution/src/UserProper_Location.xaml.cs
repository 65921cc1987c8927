/*
 * Shows a shape's position and size in four numeric editors and sends edits back to the drawing
 * panel. The constructor builds four TextBoxEx rows, each hosting a nested NumberUpDown, and adds
 * them to Spmain. Load must run before any editing: it stores the shape and panel, fills the boxes
 * from ShapeExRenderSize and wires the focus callbacks. When the text part of a box loses focus, X
 * or Y goes to itemMove and width or height goes to itemSize; both read all four boxes through
 * GetRecttAngle and return early when nothing differs. RefreshRect only rewrites the box values
 * and does not write to the shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using sydetro;
using sydetro.Wpf.Tool.UI;
using System.CodeDom.Compiler;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Windows.Controls.Primitives;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_Location.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_Location : UserControl
    {
        /// <summary>
        /// Set by Load; itemMove and itemSize dereference item and DrawPannel, so a commit before
        /// Load has run would throw.
        /// </summary>
        private ProjectData PData;
        private ShapeEx item;
        private MainDraw DrawPannel;
        /// <summary>
        /// Cast when the control is constructed, so PROJECTDEFINE.ClientMain must then hold a
        /// MainWindow or null, otherwise the explicit cast throws.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Wrappers that supply the header; the values themselves live in the NumberUpDown boxes
        /// below.
        /// </summary>
        TextBoxEx txtexX = new TextBoxEx();
        TextBoxEx txtexY = new TextBoxEx();
        TextBoxEx txtexWidth = new TextBoxEx();
        TextBoxEx txtexHeight = new TextBoxEx();
        
        /// <summary>
        /// Records whichever box most recently took focus on any of its parts (text, up or down
        /// button).
        /// </summary>
        NumberUpDown NumberBoxCurrent;
        /// <summary>
        /// Each box keeps its value as a string, which GetRecttAngle converts to double when a
        /// commit happens.
        /// </summary>
        NumberUpDown NumberBoxX = new NumberUpDown();
        NumberUpDown NumberBoxY = new NumberUpDown();
        NumberUpDown NumberBoxWidth = new NumberUpDown();
        NumberUpDown NumberBoxHeight = new NumberUpDown();

        public UserProper_Location()
        {
            InitializeComponent();

            txtexX.TextInputMode = sydetro.Type.InputMode.DOUBLE;
            txtexY.TextInputMode = sydetro.Type.InputMode.DOUBLE;
            txtexWidth.TextInputMode = sydetro.Type.InputMode.DOUBLE;
            txtexHeight.TextInputMode = sydetro.Type.InputMode.DOUBLE;

            // Each wrapper hosts its own NumberUpDown, and all later reads and writes go through
            // these boxes rather than the wrappers.
            txtexX.CreateCustomControl(NumberBoxX);
            txtexY.CreateCustomControl(NumberBoxY);
            txtexWidth.CreateCustomControl(NumberBoxWidth);
            txtexHeight.CreateCustomControl(NumberBoxHeight);

            txtexX.HeaderSize = 80;
            txtexY.HeaderSize = 80;
            txtexWidth.HeaderSize = 80;
            txtexHeight.HeaderSize = 80;

            txtexX.HeaderBorderBrush = Brushes.Gray;
            // Draws the header border on the left, top and bottom only.
            txtexX.HeaderBorderThickness = new Thickness(1, 1, 0, 1);
            txtexY.HeaderBorderBrush = Brushes.Gray;
            txtexY.HeaderBorderThickness = new Thickness(1, 1, 0, 1);
            txtexWidth.HeaderBorderBrush = Brushes.Gray;
            txtexWidth.HeaderBorderThickness = new Thickness(1, 1, 0, 1);
            txtexHeight.HeaderBorderBrush = Brushes.Gray;
            txtexHeight.HeaderBorderThickness = new Thickness(1, 1, 0, 1);

            txtexX.Margin = new Thickness(1);
            txtexY.Margin = new Thickness(1);
            txtexWidth.Margin = new Thickness(1);
            txtexHeight.Margin = new Thickness(1);

            txtexX.Height = 25;
            txtexY.Height = 25;
            txtexWidth.Height = 25;
            txtexHeight.Height = 25;

            // Header titles are looked up by resource key.
            txtexX.HeaderTitle = sydetro.iasm.Module.GetAppResource("__SYS_0607", "X축 좌표", "", "", "");
            txtexY.HeaderTitle = sydetro.iasm.Module.GetAppResource("__SYS_0608", "Y축 좌표", "", "", "");
            txtexWidth.HeaderTitle = sydetro.iasm.Module.GetAppResource("__SYS_0609", "너비", "", "", "");
            txtexHeight.HeaderTitle = sydetro.iasm.Module.GetAppResource("__SYS_0610", "높이", "", "", "");

            // Added in this order, so the rows read X, Y, width, height.
            Spmain.Children.Add(txtexX);
            Spmain.Children.Add(txtexY);
            Spmain.Children.Add(txtexWidth);
            Spmain.Children.Add(txtexHeight);
        }

        /// <summary>
        /// Load may be called again for another shape: the callbacks are assigned with =, so they
        /// replace the earlier ones instead of stacking.
        /// </summary>
        public void Load(ProjectData m_PData, ShapeEx m_item, MainDraw m_DrawPannel)
        {
            PData = m_PData;
            item = m_item;
            DrawPannel = m_DrawPannel;

            // Values are written as strings with the current culture's number format.
            NumberBoxX.Value = item.ShapeExRenderSize.X.ToString();
            NumberBoxY.Value = item.ShapeExRenderSize.Y.ToString();
            NumberBoxWidth.Value = item.ShapeExRenderSize.Width.ToString();
            NumberBoxHeight.Value = item.ShapeExRenderSize.Height.ToString();

            // A got-focus callback does not look at which part took focus; it only records the
            // box.
            NumberBoxX.EventGotFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                NumberBoxCurrent = NumberBoxX;
            });
            NumberBoxY.EventGotFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                NumberBoxCurrent = NumberBoxY;
            });
            NumberBoxWidth.EventGotFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                NumberBoxCurrent = NumberBoxWidth;
            });
            NumberBoxHeight.EventGotFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                NumberBoxCurrent = NumberBoxHeight;
            });

            // Only a focus loss from the text part commits. Losing focus on a button is ignored,
            // because releasing the mouse on a button puts focus back into the text, so a value
            // changed with the arrows is committed when the text later loses focus.
            NumberBoxX.EventLostFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                switch (ex)
                {
                    case NumberUpDown.FocusTypes.UP:
                        break;
                    case NumberUpDown.FocusTypes.Down:
                        break;
                    case NumberUpDown.FocusTypes.TextBox:
                        itemMove();
                        break;
                }
            });
            // Same as X: Y is committed through itemMove.
            NumberBoxY.EventLostFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                switch (ex)
                {
                    case NumberUpDown.FocusTypes.UP:
                        break;
                    case NumberUpDown.FocusTypes.Down:
                        break;
                    case NumberUpDown.FocusTypes.TextBox:
                        itemMove();
                        break;
                }
            });
            // Width is committed through itemSize, which also picks up any height change.
            NumberBoxWidth.EventLostFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                switch (ex)
                {
                    case NumberUpDown.FocusTypes.UP:
                        break;
                    case NumberUpDown.FocusTypes.Down:
                        break;
                    case NumberUpDown.FocusTypes.TextBox:
                        itemSize();
                        break;
                }
            });
            // Height is committed through itemSize as well.
            NumberBoxHeight.EventLostFocus = new Action<NumberUpDown.FocusTypes>((NumberUpDown.FocusTypes ex) =>
            {
                switch (ex)
                {
                    case NumberUpDown.FocusTypes.UP:
                        break;
                    case NumberUpDown.FocusTypes.Down:
                        break;
                    case NumberUpDown.FocusTypes.TextBox:
                        itemSize();
                        break;
                }
            });
        }

        /// <summary>
        /// Moves only when the top-left corner differs. Point.Equals compares exactly: with boxes X
        /// "10", Y "20" and the shape at (10,20) it returns without calling the panel. Width and
        /// height are ignored here.
        /// </summary>
        private void itemMove()
        {
            Rect Angle = GetRecttAngle();
            if (Angle.TopLeft.Equals(item.ShapeExRenderSize.TopLeft))
                return;
            DrawPannel.itemMove(Angle.TopLeft, item);
        }

        /// <summary>
        /// Reads all four boxes at once. Width and height are clamped to at least 0 because Rect
        /// throws ArgumentException for a negative size; a width box holding "-5" gives width 0.
        /// </summary>
        public Rect GetRecttAngle()
        {
            double x = ExtensionString.ToDouble(NumberBoxX.Value);
            double y = ExtensionString.ToDouble(NumberBoxY.Value);
            double width = Math.Max(0, ExtensionString.ToDouble(NumberBoxWidth.Value));
            double height = Math.Max(0, ExtensionString.ToDouble(NumberBoxHeight.Value));

            return new Rect(x, y, width, height);
        }

        /// <summary>
        /// Uses the parameter, which hides the field of the same name, and does not change the
        /// stored shape.
        /// </summary>
        public void RefreshRect(ShapeEx item)
        {
            NumberBoxX.Value = item.ShapeExRenderSize.X.ToString();
            NumberBoxY.Value = item.ShapeExRenderSize.Y.ToString();
            NumberBoxWidth.Value = item.ShapeExRenderSize.Width.ToString();
            NumberBoxHeight.Value = item.ShapeExRenderSize.Height.ToString();
        }

        /// <summary>
        /// Compares each dimension exactly and sets only the one that differs. A 100x50 shape with
        /// boxes reading 120 and 50 gets only Width = 120. X and Y are not applied here.
        /// </summary>
        private void itemSize()
        {
            Rect Angle = GetRecttAngle();
            Boolean isWidthSame = false;
            if (item.ShapeExRenderSize.Width == Angle.Width)
                isWidthSame = true;
            Boolean isHeightSame = false;
            if (item.ShapeExRenderSize.Height == Angle.Height)
                isHeightSame = true;
            if (isHeightSame && isWidthSame)
                return;
            if (!isWidthSame)
                item.Width = Angle.Width;
            if (!isHeightSame)
                item.Height = Angle.Height;
            // Set only while the smart-guide option is on.
            if (DrawPannel.CurrentOption.isSmartGuide)
                item.SizeForeceRefesh = true;
            // The new size is laid out first, then the panel refreshes its selection rectangle and
            // raises its size event, each time for a one-item list.
            item.UpdateLayout();
            DrawPannel.CoreSelectedRectSizeRefresh(new List<ShapeEx> { item });
            DrawPannel.FireEventSizeChange(new List<ShapeEx> { item });
        }



        /// <summary>
        /// A Grid with the text box spanning both rows on the left and the up and down buttons
        /// stacked in a 25-pixel column on the right. It reports focus changes through callbacks
        /// tagged with the part involved.
        /// </summary>
        private class NumberUpDown : Grid
        {

            private RepeatButton UpButton;
            private RepeatButton DownButton;
            private TextBox NumberText;
            /// <summary>
            /// Null until assigned; the Fire methods check for null before invoking.
            /// </summary>
            public Action<FocusTypes> EventGotFocus = null;
            public Action<FocusTypes> EventLostFocus = null;
            /// <summary>
            /// Invoked with 0 after each up or down click that finds a non-empty value.
            /// </summary>
            public Action<int> EventButton = null;
            /// <summary>
            /// Starts empty, and the up and down clicks do nothing while it stays empty.
            /// </summary>
            private String _Value = "";
            private ValueTypes ValueType = ValueTypes.Float;
            
            #region FireEvent

            void FireEventGetFocus(FocusTypes Value)
            {
                if (EventGotFocus != null)
                    EventGotFocus(Value);
            }

            void FireEventLostFocus(FocusTypes Value)
            {
                if (EventLostFocus != null)
                    EventLostFocus(Value);
            }

            void FireEventButton()
            {
                if (EventButton != null)
                    EventButton(0);
            }

            #region Event Handler
            /// <summary>
            /// The setter also writes the text box, so setting Value raises NumberText_TextChanged.
            /// </summary>
            public String Value
            {
                get { return _Value; }
                set
                {
                    _Value = value;
                    NumberText.Text = _Value;
                }
            }

            #endregion

            public NumberUpDown()
            {
                this.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.VerticalAlignment = VerticalAlignment.Stretch;

                UpButton = new RepeatButton();
                // A RepeatButton keeps raising Click every 50 ms while held down.
                UpButton.Interval = 50;
                UpButton.FontSize = 5;
                UpButton.LostFocus += new RoutedEventHandler(UpButton_LostFocus);
                UpButton.GotFocus += new RoutedEventHandler(UpButton_GotFocus);
                UpButton.Click += new RoutedEventHandler(UpButton_Click);
                // Preview events are used so the handler runs even though the button itself
                // handles the mouse press.
                UpButton.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(UpButton_MouseLeftButtonUp);

                DownButton = new RepeatButton();
                DownButton.Interval = 50;
                DownButton.FontSize = 5;
                DownButton.LostFocus += new RoutedEventHandler(DownButton_LostFocus);
                DownButton.GotFocus += new RoutedEventHandler(DownButton_GotFocus);
                DownButton.Click += new RoutedEventHandler(DownButton_Click);
                DownButton.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(DownButton_MouseLeftButtonUp);
                DownButton.MouseDoubleClick += new MouseButtonEventHandler(DownButton_MouseDoubleClick);

                NumberText = new TextBox();
                NumberText.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                NumberText.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                NumberText.Padding = new Thickness(5, 0, 0, 0);

                NumberText.GotFocus += new RoutedEventHandler(NumberText_GotFocus);
                NumberText.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(NumberText_PreviewMouseLeftButtonDown);
                NumberText.LostFocus += new RoutedEventHandler(NumberText_LostFocus);
                NumberText.PreviewTextInput += new TextCompositionEventHandler(NumberText_PreviewTextInput);
                NumberText.TextChanged += new TextChangedEventHandler(NumberText_TextChanged);


                // The star column takes the remaining width for the text; the two star rows split
                // the height between the buttons.
                ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(25) });

                RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

                UpButton.Content = "▲";
                Grid.SetRow(UpButton, 0);
                Grid.SetColumn(UpButton, 1);

                DownButton.Content = "▼";
                Grid.SetRow(DownButton, 1);
                Grid.SetColumn(DownButton, 1);

                Grid.SetRowSpan(NumberText, 2);
                Grid.SetColumn(NumberText, 0);
                
                this.Children.Add(NumberText);
                this.Children.Add(UpButton);
                this.Children.Add(DownButton);

            }

            /// <summary>
            /// Marking the event handled drops the typed text before it reaches the box.
            /// </summary>
            void NumberText_PreviewTextInput(object sender, TextCompositionEventArgs e)
            {
                bool bResult = AreAllValidNumericChars(e.Text);
                if (!bResult)
                    e.Handled = true;
            }

            /// <summary>
            /// A negative sign is rejected unless the caret is at position 0, whether or not the
            /// text already has one. A single culture symbol such as the decimal separator, group
            /// separator, percent or infinity sign is accepted as it is, even when already present.
            /// Any other input must be all digits by Char.IsDigit: "5" passes, "a" fails.
            /// </summary>
            private bool AreAllValidNumericChars(string str)
            {
                bool ret = true;
                if (str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign)
                {
                    if (NumberText.Text.Contains(str) == true)
                    {
                        if (NumberText.SelectionStart != 0)
                            return false;
                    }
                    else
                    {
                        if (NumberText.Text.Length != 0)
                        {
                            if (NumberText.SelectionStart != 0)
                                return false;
                        }
                    }
                }

                if (str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.PerMilleSymbol
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol
                    || str == System.Globalization.NumberFormatInfo.CurrentInfo.PositiveSign
                    )
                    return ret;
                else
                {
                    int len = str.Length;
                    if (System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign != str)
                    {
                        for (int i = 0; i < len; i++)
                        {
                            char ch = str[i];
                            ret &= Char.IsDigit(ch);
                        }
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Ignored until the control is loaded. Text that fails Double.TryParse is replaced by
            /// "0". With "." as decimal separator, typing a second "." into "1." gives "1.." and
            /// the box resets to "0"; clearing the box also gives "0".
            /// </summary>
            void NumberText_TextChanged(object sender, TextChangedEventArgs e)
            {
                if (!IsLoaded)
                    return;
                switch (ValueType)
                {
                    case ValueTypes.Float:
                        Double b = 0;
                        if (Double.TryParse(NumberText.Text, out b))
                        {
                            Value = NumberText.Text;
                        }
                        else
                        {
                            Value = "0";
                        }
                        break;
                }
            }

            /// <summary>
            /// Parses the current value and subtracts 1, so "2.5" becomes "1.5". A value that fails
            /// to parse is left as it is, but EventButton still fires.
            /// </summary>
            void DownButton_Click(object sender, RoutedEventArgs e)
            {
                if (_Value.Length == 0) return;
                switch (ValueType)
                {
                    case ValueTypes.Float:
                        double i = 0;
                        if (Double.TryParse(_Value, out i))
                        {
                            i = i - 1;
                            Value = i.ToString();
                        }
                        break;
                }
                FireEventButton();
            }

            /// <summary>
            /// Same as DownButton_Click but adds 1, so "2.5" becomes "3.5".
            /// </summary>
            void UpButton_Click(object sender, RoutedEventArgs e)
            {
                if (_Value.Length == 0) return;
                switch (ValueType)
                {

                    case ValueTypes.Float:
                        double i = 0;
                        if (Double.TryParse(_Value, out i))
                        {
                            i = i + 1;
                            Value = i.ToString();
                        }
                        break;
                }
                FireEventButton();
            }

            /// <summary>
            /// Returns focus to the text and selects it, so leaving the text afterwards raises the
            /// TextBox focus loss that commits the value.
            /// </summary>
            void DownButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
                NumberText.Focus();
                NumberText.SelectAll();
            }

            void UpButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
                NumberText.Focus();
                NumberText.SelectAll();
            }

            void NumberText_GotFocus(object sender, RoutedEventArgs e)
            {
                FireEventGetFocus(FocusTypes.TextBox);
                NumberText.SelectAll();
            }

            /// <summary>
            /// Walks up the visual tree from the clicked element to the enclosing TextBox. If that
            /// box does not yet have keyboard focus, it is focused and the click is marked handled,
            /// so the caret placement from the click does not undo the SelectAll done in
            /// NumberText_GotFocus.
            /// </summary>
            void NumberText_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                DependencyObject ret = e.OriginalSource as UIElement;
                while (ret != null && !(ret is TextBox))
                {
                    ret = VisualTreeHelper.GetParent(ret);
                }
                if (ret != null)
                {
                    TextBox tentativelyFocusedTextBox = (TextBox)ret;

                    if (!tentativelyFocusedTextBox.IsKeyboardFocusWithin)
                    {
                        tentativelyFocusedTextBox.Focus();
                        e.Handled = true;
                    }
                }
            }

            /// <summary>
            /// Repeated clicks on the down button still leave the whole text selected.
            /// </summary>
            void DownButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
            {
                NumberText.SelectAll();
            }

            public void SelectFocus()
            {
                NumberText.Focus();
                NumberText.SelectAll();
            }

            /// <summary>
            /// Button focus is reported separately from the text box, and the outer control ignores
            /// it when it is lost.
            /// </summary>
            void DownButton_GotFocus(object sender, RoutedEventArgs e)
            {
                FireEventGetFocus(FocusTypes.Down);
            }

            void UpButton_GotFocus(object sender, RoutedEventArgs e)
            {
                FireEventGetFocus(FocusTypes.UP);
            }

            void NumberText_LostFocus(object sender, RoutedEventArgs e)
            {
                FireEventLostFocus(FocusTypes.TextBox);
            }

            void UpButton_LostFocus(object sender, RoutedEventArgs e)
            {
                FireEventLostFocus(FocusTypes.UP);
            }

            void DownButton_LostFocus(object sender, RoutedEventArgs e)
            {
                FireEventLostFocus(FocusTypes.Down);
            }

            /// <summary>
            /// Tells a callback which part gained or lost focus.
            /// </summary>
            public enum FocusTypes
            {
                UP, Down, TextBox
            }
            /// <summary>
            /// Float is the only member, so every switch on ValueType handles just that case.
            /// </summary>
            public enum ValueTypes
            {
                Float
            }
            #endregion


        }
    }
}
