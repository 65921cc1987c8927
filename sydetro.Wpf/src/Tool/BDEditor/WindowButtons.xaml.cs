/*
 * Holds a row of WindowButton controls built from name/value pairs, plus the CustomWindows base
 * window. The window lays out a tree on the left, a stack of hidden Border panels on the right and
 * the button row at the bottom. Each button keeps its value in Tag and reports it as an integer
 * through ButtonClickEvent. Escape in the window raises the same event for the value 1 through
 * FireButtonClickEvent. Panels are switched with IsShowUserControl, which hides the previously
 * shown element and shows the new one. The caller holds the current element in its ShowUserControl
 * field, passed by reference.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// WindowButtons.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowButtons : UserControl
    {
        /// <summary>
        /// Receives the clicked button's Tag converted to an integer.
        /// </summary>
        public System.Action<int> ButtonClickEvent;
        /// <summary>
        /// Every loaded button is kept here so FireButtonClickEvent can look one up by its value.
        /// </summary>
        List<WindowButton> ButtonWinBtn = new List<WindowButton>();
        public WindowButtons()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each call appends buttons without clearing, so loading the same list twice shows
        /// duplicates. Every button is 80 by 25 with a 5-pixel left gap.
        /// </summary>
        public void Load(List<NameValue> Buttons)
        {
            foreach (var item in Buttons)
            {
                var _WindowButton = new WindowButton();
                _WindowButton.Text = item.Name;
                _WindowButton.Tag = item.Value;

                _WindowButton.Margin = new Thickness(5, 0, 0, 0);
                _WindowButton.Width = 80;
                _WindowButton.Height = 25;
                _WindowButton.Click += Additem_Click;
                ButtonWinBtn.Add(_WindowButton);
                this.sp.Children.Add(_WindowButton);
            }
        }

        /// <summary>
        /// 추가버튼클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Additem_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as WindowButton;
            // The Tag holds the NameValue's Value; for example, a Value of 1 reports 1.
            if (ButtonClickEvent != null) ButtonClickEvent.Invoke(ExtensionObject.ToInteger(item.Tag));
        }

        /// <summary>
        /// ButtonClickEvent를 발생시킬 때 사용한
        /// </summary>
        /// <param name="TagNumber"></param>
        public void FireButtonClickEvent(int TagNumber)
        {

            // Finds the first button whose Tag converts to the requested number. If no such button
            // was loaded, no event is raised.
            var _bWindowButton = ButtonWinBtn.Find(CheckData => ExtensionObject.ToInteger(CheckData.Tag) == TagNumber);

            if (_bWindowButton != null)
            {
                if (ButtonClickEvent != null) ButtonClickEvent.Invoke(TagNumber);
            }
        }
    }


    #region windowsform
    public class CustomWindows : System.Windows.Window
    {
        /// <summary>
        /// Removes the window icon once the native window handle exists.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }
        /// <summary>
        /// General-purpose content panels. FormInit hides them all and stacks them in the same grid
        /// cell, so only the one made visible shows.
        /// </summary>
        public System.Windows.Controls.Border Menu1 = new Border();
        public System.Windows.Controls.Border Menu2 = new Border();
        public System.Windows.Controls.Border Menu3 = new Border();
        public System.Windows.Controls.Border Menu4 = new Border();
        public System.Windows.Controls.Border Menu5 = new Border();
        public System.Windows.Controls.Border Menu6 = new Border();
        public System.Windows.Controls.Border Menu7 = new Border();
        public System.Windows.Controls.Border Menu8 = new Border();
        public System.Windows.Controls.Border Menu9 = new Border();
        public System.Windows.Controls.Border Menu10 = new Border();
        public Border Menu_COMMOM = new Border();
        public Border Menu_SCRIPT = new Border();
        public WindowsTabTreeview TabTreeItems = new WindowsTabTreeview();
        public WindowButtons Buttons = new WindowButtons();
        /// <summary>
        /// Pixel width of the tree column. It is read only inside FormInit, so it must be set
        /// before that call.
        /// </summary>
        public int TreeviewWidthSize = 200;
        /// <summary>
        /// Sets the window to a fixed size, centred on screen, and builds the whole layout. Fields
        /// such as the brushes and TreeviewWidthSize must be set before this call.
        /// </summary>
        public void FormInit(string Title, System.Windows.Size WindowsSize)
        {
            this.Title = Title;
            Width = WindowsSize.Width;
            Height = WindowsSize.Height;
            this.ResizeMode = System.Windows.ResizeMode.NoResize;
            WindowStyle = WindowStyle.SingleBorderWindow;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.FontFamily = new FontFamily("NanumGothic");
            this.SnapsToDevicePixels = true;
            this.Background = WindowsBackColor;

            Grid sd = new Grid();
            // Three rows: an auto-height top row holding a 1-pixel line, a star row for the
            // content, and a 35-pixel row for the buttons.
            sd.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
            sd.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            sd.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(35, GridUnitType.Pixel) });

            Grid GridTop = new Grid();

            var Rect_Top = new Rectangle();
            Rect_Top.Fill = WindowsBorderColor;
            Rect_Top.Height = 1;
            GridTop.Children.Add(Rect_Top);


            sd.Children.Add(GridTop);
            Grid.SetRow(GridTop, 0);

            #region const
            Grid GridConst = new Grid();

            Grid GridConstinGrid = new Grid();
            // The tree gets a fixed column and the panel area takes the remaining width.
            GridConstinGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength((double)TreeviewWidthSize, GridUnitType.Pixel) });
            GridConstinGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            GridConstinGrid.Children.Add(TabTreeItems);
            Grid.SetColumn(TabTreeItems, 0);
            TabTreeItems.BorderBrush = WindowsBorderColor;
            TabTreeItems.BorderThickness = new Thickness(0, 0, 0, 1);

            var Const_border = new Border(); // Enclosing border
            Const_border.BorderBrush = WindowsBorderColor;
            // Left and bottom border lines separate the panel area from the tree and the button
            // row.
            Const_border.BorderThickness = new Thickness(1, 0, 0, 1);
            GridConstinGrid.Children.Add(Const_border);
            Grid.SetColumn(Const_border, 1);
            Grid GridConstUserControl = new Grid();

            // Every panel starts hidden. The caller reveals one through IsShowUserControl.
            Menu1.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu1);

            Menu2.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu2);

            Menu3.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu3);

            Menu4.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu4);

            Menu5.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu5);

            Menu6.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu6);

            Menu7.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu7);

            Menu8.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu8);

            Menu9.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu9);

            Menu10.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu10);

            Menu_COMMOM.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu_COMMOM);

            Menu_SCRIPT.Visibility = Visibility.Hidden;
            GridConstUserControl.Children.Add(Menu_SCRIPT);

            Const_border.Child = GridConstUserControl;
            GridConst.Children.Add(GridConstinGrid);
            sd.Children.Add(GridConst);
            Grid.SetRow(GridConst, 1);
            #endregion
            //Const_Bottom
            sd.Children.Add(this.Buttons);
            Grid.SetRow(this.Buttons, 2);
            this.Content = sd;
        }


        /// <summary>
        /// The element currently shown, passed by reference to IsShowUserControl so it can be
        /// hidden on the next switch.
        /// </summary>
        public FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Escape raises ButtonClickEvent for value 1, but only if a button with that value was
        /// loaded. The key is then passed on to the base handler.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (this.IsKeyboardFocusWithin)
                {
                    this.Buttons.FireButtonClickEvent(1);
                }
                else
                {
                    if (this.IsKeyboardFocused)
                    {

                    }
                    else
                    {
                        this.Buttons.FireButtonClickEvent(1);
                    }
                }
            }
            base.OnKeyUp(e);
        }
        /// <summary>
        /// Both brushes are read inside FormInit, so changes made after that call do not affect the
        /// built layout.
        /// </summary>
        public System.Windows.Media.Brush WindowsBorderColor = Brushes.Black;
        public System.Windows.Media.Brush WindowsBackColor = Brushes.White;

        /// <summary>
        /// 다른 UserControl이 보이면 안보이도록 함.
        /// 보이꼬자 하는 USercontrol은 visible
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ShowUserControl"></param>
        /// <param name="HideType"></param>
        public void IsShowUserControl(FrameworkElement item, ref FrameworkElement ShowUserControl, Visibility HideType = Visibility.Hidden)
        {
            // Hidden keeps the old element's layout space, while Collapsed releases it. Passing
            // the element already shown hides it and then shows it again, so it stays visible.
            if (ShowUserControl != null)
            {
                /*
                 * 다른 UserControl이 보이면 안보이도록 함.
                 */
                ShowUserControl.Visibility = HideType;
                ShowUserControl = item;
            }
            else
            {
                ShowUserControl = item;
            }
            /*
             * 보이꼬자 하는 USercontrol은 visible
             */
            ShowUserControl.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// UserControl 생성 패널
        /// </summary>
        /// <param name="sp"></param>
        /// <returns></returns>
        public ScrollViewer CreateScrollViwer(FrameworkElement sp)
        {
            // The vertical scrollbar appears only when the content is taller than the viewer.
            ScrollViewer cc = new System.Windows.Controls.ScrollViewer();
            cc.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            cc.Content = sp;
            return cc;
        }
        /// <summary>
        /// UserControl Margin 기준 값 생성 인자 Left,Top,Right,Bottom 
        /// </summary>
        /// <param name="ur"></param>
        public void UserControlSET(FrameworkElement ur, double Width = double.NaN, double Height = double.NaN)
        {
            // Every panel gets a 10, 5, 10, 5 margin. A NaN width stretches the panel across the
            // space; an explicit width left-aligns it at that size.
            ur.Margin = new Thickness(10, 5, 10, 5);
            if (double.IsNaN(Width))
            {
                ur.HorizontalAlignment = HorizontalAlignment.Stretch;
            }
            else
            {
                ur.Width = Width;
                ur.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // Vertical alignment is Top either way; only an explicit height is applied in
            // addition.
            if (double.IsNaN(Height))
            {
                ur.VerticalAlignment = VerticalAlignment.Top;
            }
            else
            {
                ur.VerticalAlignment = VerticalAlignment.Top;
                ur.Height = Height;
            }
        }
    }
    #endregion
}
