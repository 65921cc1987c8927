/*
 * Builds a collapsible property group: a header row with a toggle button and a bold title, and
 * below it an indented, black-bordered panel for one content element. Checking the toggle shows
 * the panel and unchecking it collapses the panel. Each time, the new state is stored and passed
 * to the EventExpander callback. The isExpander property goes down the same path by setting the
 * toggle, so state, visibility and callback stay in step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace LibrarySolution
{
    public class PropertiGroupBox : StackPanel
    {
        private ToggleButton ToggleButton;
        private StackPanel spMain;
        private Border Br;

        /// <summary>
        /// Mirrors the toggle state; the Checked and Unchecked handlers keep it current.
        /// </summary>
        bool _isExpander = false;

        public bool isExpander
        {
            get { return _isExpander; }
            // Setting IsChecked raises Checked or Unchecked only when the value changes, and those
            // handlers update the visibility and fire EventExpander. Setting the current value
            // again only rewrites the field.
            set
            {
                _isExpander = value;
                ToggleButton.IsChecked = _isExpander;
            }
        }

        /// <summary>
        /// Receives true when the group opens and false when it closes; null means no listener.
        /// </summary>
        public Action<bool> EventExpander = null;

        /// <summary>
        /// UIitem may be null, and content can be set later with AddUIElement.
        /// </summary>
        public PropertiGroupBox(Style ToggleButtonStyle, string HeaderTitle, UIElement UIitem = null, bool isExpander = false)
        {
            this.Margin = new Thickness(1);
            StackPanel sp = new StackPanel();
            sp.Margin = new Thickness(0, 2, 0, 2);
            sp.Orientation = Orientation.Horizontal;
            sp.VerticalAlignment = VerticalAlignment.Top;
            sp.HorizontalAlignment = HorizontalAlignment.Left;
            ToggleButton = new ToggleButton();
            ToggleButton.Style = ToggleButtonStyle;
            ToggleButton.Checked += ToggleButton_Checked;
            ToggleButton.Unchecked += ToggleButton_Unchecked;
            TextBlock title = new TextBlock();
            title.Text = HeaderTitle;
            title.HorizontalAlignment = HorizontalAlignment.Left;
            title.VerticalAlignment = VerticalAlignment.Top;
            title.FontSize = 12;
            title.FontWeight = FontWeights.Bold;
            title.Margin = new Thickness(5, 0, 0, 0);
            sp.Children.Add(ToggleButton);
            sp.Children.Add(title);
            this.Children.Add(sp);
            spMain = new StackPanel();
            // The 10-pixel left margin indents the content under the header.
            spMain.Margin = new Thickness(10, 0, 0, 0);
            Br = new Border();
            Br.BorderBrush = Brushes.Black;
            Br.BorderThickness = new Thickness(1);
            Br.Padding = new Thickness(1);
            if (UIitem != null) Br.Child = UIitem;
            spMain.Children.Add(Br);
            this.Children.Add(spMain);
            _isExpander = isExpander;
            // EventExpander cannot be assigned yet, so the Checked handler raised here shows the
            // panel without calling back. A new ToggleButton is already unchecked, so setting it
            // to false raises no Unchecked event, and the panel must be collapsed explicitly.
            if (isExpander)
            {
                ToggleButton.IsChecked = true;
            }
            else
            {
                ToggleButton.IsChecked = false;
                spMain.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Builds an empty group that always starts collapsed; content is supplied later through
        /// AddUIElement.
        /// </summary>
        public PropertiGroupBox(Style ToggleButtonStyle, string HeaderTitle)
        {
            this.Margin = new Thickness(1);
            StackPanel sp = new StackPanel();
            sp.Margin = new Thickness(0, 2, 0, 2);
            sp.Orientation = Orientation.Horizontal;
            sp.VerticalAlignment = VerticalAlignment.Top;
            sp.HorizontalAlignment = HorizontalAlignment.Left;
            ToggleButton = new ToggleButton();
            ToggleButton.Style = ToggleButtonStyle;
            ToggleButton.Checked += ToggleButton_Checked;
            ToggleButton.Unchecked += ToggleButton_Unchecked;
            TextBlock title = new TextBlock();
            title.Text = HeaderTitle;
            title.HorizontalAlignment = HorizontalAlignment.Left;
            title.VerticalAlignment = VerticalAlignment.Top;
            title.FontSize = 12;
            title.FontWeight = FontWeights.Bold;
            title.Margin = new Thickness(5, 0, 0, 0);
            sp.Children.Add(ToggleButton);
            sp.Children.Add(title);
            this.Children.Add(sp);
            spMain = new StackPanel();
            spMain.Margin = new Thickness(10, 0, 0, 0);
            Br = new Border();
            Br.BorderBrush = Brushes.Black;
            Br.BorderThickness = new Thickness(1);
            Br.Padding = new Thickness(1);
            spMain.Children.Add(Br);
            this.Children.Add(spMain);
            _isExpander = false;

            if (_isExpander)
            {
                ToggleButton.IsChecked = true;
            }
            else
            {
                ToggleButton.IsChecked = false;
                spMain.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Replaces whatever the border held; passing null empties it.
        /// </summary>
        public void AddUIElement(UIElement UIitem)
        {
            Br.Child = UIitem;

        }

        void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            _isExpander = false;
            spMain.Visibility = Visibility.Collapsed;
            FireEventExpander(false);
        }

        void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            _isExpander = true;
            spMain.Visibility = Visibility.Visible;
            FireEventExpander(true);
        }

        void FireEventExpander(bool isExpander)
        {
            if (EventExpander != null) EventExpander(isExpander);
        }




    }
}
