/*
 * Builds WPF DataGrid pieces in code: cell and header DataTemplates, a header alignment style, a
 * white/black style, a validating two-way Binding, and two visual-tree walks that tell whether a
 * mouse event started inside a DataGridCell. Each template method wraps a FrameworkElementFactory
 * tree in a new DataTemplate, which creates a fresh element for every place it is applied; path
 * bindings resolve against that element's DataContext. The two Grid-based templates get their
 * columns from AddTwoColumns at Loaded, because ColumnDefinitions is not a dependency property and
 * the factory cannot set it. No state is kept between calls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace ClientSolution
{
    public static class DataGridFunc
    {
        #region Create Template DataTemplate

        //Header用
        public static DataTemplate CreateHeader(string Name)
        {
            // A one-argument call such as CreateHeader("Name") binds to this overload rather than
            // the next one, because C# prefers the candidate that needs no omitted optional
            // parameter. The header text is a fixed string, not a binding. The TextBlock only
            // fills the header if the header's content alignment is Stretch, which
            // CreateHeaderAlignmenStyle can set.
            var ReturnValue = new DataTemplate();
            var Text = new FrameworkElementFactory(typeof(TextBlock));
            Text.SetValue(TextBlock.TextProperty, Name);
            Text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            Text.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            Text.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            ReturnValue.VisualTree = Text;
            return ReturnValue;
        }

 
        public static DataTemplate CreateHeader(string Name,double HeaderHeight = Double.NaN)
        {
            var ReturnValue = new DataTemplate();
            var Text = new FrameworkElementFactory(typeof(TextBlock));
            Text.SetValue(TextBlock.TextProperty, Name);
            Text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            Text.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            Text.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            // NaN means "leave Height unset" so the TextBlock sizes to its text; IsNaN is needed
            // because NaN never compares equal to itself. Example: 30 gives a 30-pixel-high header
            // text, while the default NaN leaves the height free.
            if (!Double.IsNaN(HeaderHeight)) Text.SetValue(TextBlock.HeightProperty, (double)HeaderHeight);
            ReturnValue.VisualTree = Text;
            return ReturnValue;
        }
        public static DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
        {
            var ReturnValue = new DataTemplate();
            var Text = new FrameworkElementFactory(typeof(TextBlock));
            Text.SetValue(TextBlock.TextProperty, Name);
            // The fixed Width plus 5 pixels of margin on each side makes the header content Width
            // + 10 wide; for example, a HeaderWidth of 80 takes 90 pixels. Centering places that
            // fixed box in the middle of a wider header instead of stretching it.
            Text.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            Text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            Text.SetValue(TextBlock.HeightProperty, (double)HeaderHeight);
            Text.SetValue(TextBlock.WidthProperty, (double)HeaderWidth);
            Text.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            Text.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            ReturnValue.VisualTree = Text;
            return ReturnValue;
        }

        //ある横幅で縮小するとはみ出た文字が隠れる
        public static DataTemplate CreateTextBlock(string BindingName,IValueConverter Convert)
        {
            // A null converter leaves the bound value unconverted. One Binding object and one
            // converter instance serve every TextBlock this template creates, so any state held in
            // the converter is shared across all cells. TextBlock.Text binds one-way by default,
            // so the cell only displays the source value.
            var ReturnValue = new DataTemplate();
            var TextbBlock = new FrameworkElementFactory(typeof(TextBlock));
            var bind = new Binding(BindingName);

            if (Convert != null) bind.Converter = Convert;

            TextbBlock.SetBinding(TextBlock.TextProperty, bind);
            TextbBlock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            TextbBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            ReturnValue.VisualTree = TextbBlock;
            return ReturnValue;
        }
        public static DataTemplate CreateTextBlock(string BindingName,IValueConverter Convert,Thickness Margin)
        {
            var ReturnValue = new DataTemplate();
            var TextbBlock = new FrameworkElementFactory(typeof(TextBlock));
            var bind = new Binding(BindingName);

            if (Convert != null) bind.Converter = Convert;

            TextbBlock.SetBinding(TextBlock.TextProperty, bind);
            TextbBlock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            TextbBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.MarginProperty, Margin);
            ReturnValue.VisualTree = TextbBlock;
            return ReturnValue;
        }
        public static DataTemplate CreateTextBlock(string BindingName, TextAlignment Align = TextAlignment.Center)
        {
            var ReturnValue = new DataTemplate();
            var TextbBlock = new FrameworkElementFactory(typeof(TextBlock));

            TextbBlock.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            TextbBlock.SetValue(TextBlock.TextAlignmentProperty, Align);
            // Only Left alignment gets 5 pixels of left padding, which keeps the text off the
            // cell's left edge; Center and Right get no padding.
            if (Align == TextAlignment.Left) TextbBlock.SetValue(TextBlock.PaddingProperty, new Thickness(5, 0, 0, 0));
            TextbBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            
            ReturnValue.VisualTree = TextbBlock;
            return ReturnValue;
        }


        public static DataTemplate CreateTextBlock(string BindingName, Thickness Margin, TextAlignment Align = TextAlignment.Center)
        {
            var ReturnValue = new DataTemplate();
            var TextbBlock = new FrameworkElementFactory(typeof(TextBlock));

            TextbBlock.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            TextbBlock.SetValue(TextBlock.TextAlignmentProperty, Align);
            // Padding adds to the caller's Margin: with Align Left and Margin 3, the text starts 3
            // + 5 = 8 pixels from the cell edge.
            if (Align == TextAlignment.Left) TextbBlock.SetValue(TextBlock.PaddingProperty, new Thickness(5, 0, 0, 0));
            TextbBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.MarginProperty, Margin);
            ReturnValue.VisualTree = TextbBlock;
            return ReturnValue;
        }
        //TextBlockと同じだけどこっちのほうがBackgroundが反映される
        public static DataTemplate CreateColorBox(string BindingName)
        {
            // Background is bound instead of Text, so the cell shows a block of colour from the
            // source value. That value must be a Brush or a value that the binding's default
            // conversion can turn into one.
            var ReturnValue = new DataTemplate();
            var ColorBox = new FrameworkElementFactory(typeof(TextBlock));
            var bind = new Binding(BindingName);
            ColorBox.SetBinding(TextBlock.BackgroundProperty, bind);
            // A null FocusVisualStyle stops the dashed focus rectangle from being drawn over the
            // colour.
            ColorBox.SetValue(TextBlock.FocusVisualStyleProperty,null);
            ColorBox.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            ColorBox.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            ColorBox.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            // The 2-pixel margin leaves a band of the cell's own background around the coloured
            // block.
            ColorBox.SetValue(TextBlock.MarginProperty, new Thickness(2));
            ReturnValue.VisualTree = ColorBox;
            return ReturnValue;
        }


        public static DataTemplate CreateAddressBox(string BindingName, RoutedEventHandler EventHandler)
        {
            var ReturnValue = new DataTemplate();
            var ContentGrid = new FrameworkElementFactory(typeof(Grid));

            // The text column takes all remaining width (star) and the button column only what the
            // "..." button needs (Auto). The columns are added when each generated Grid loads.
            ContentGrid.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(AddTwoColumns));

            var TextField = new FrameworkElementFactory(typeof(TextBox));

            // TextBox.Text binds two-way by default, so edits are written back to the source when
            // the box loses focus.
            TextField.SetBinding(TextBox.TextProperty, new Binding(BindingName));
            TextField.SetValue(TextBox.TextAlignmentProperty, TextAlignment.Center);
            TextField.SetValue(TextBox.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TextField.SetValue(TextBox.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TextField.SetValue(Grid.ColumnProperty, 0);
            // The name is registered in the template's name scope, so code holding a generated
            // instance can look the TextBox up by this name.
            TextField.Name = "_textbox";

            ContentGrid.AppendChild(TextField);

            var Button = new FrameworkElementFactory(typeof(Button));
            Button.SetValue(ContentControl.ContentProperty, "...");
            Button.SetValue(Grid.ColumnProperty, 1);
            // Passing true as handledEventsToo makes the handler run even when the Click has
            // already been marked handled. With a null handler the button is still shown but does
            // nothing.
            if (EventHandler != null) Button.AddHandler(ButtonBase.ClickEvent, EventHandler, true);

            ContentGrid.AppendChild(Button);

            ReturnValue.VisualTree = ContentGrid;
            return ReturnValue;
        }

        public static DataTemplate CreateDefault(string BindingName, VerticalAlignment Vertical = VerticalAlignment.Stretch,HorizontalAlignment Horizontal =HorizontalAlignment.Stretch)
        {
            var ReturnValue = new DataTemplate();
            var ColorBox = new FrameworkElementFactory(typeof(TextBlock));

            ColorBox.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            ColorBox.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            ColorBox.SetValue(TextBlock.VerticalAlignmentProperty, Vertical);
            ColorBox.SetValue(TextBlock.HorizontalAlignmentProperty, Horizontal);
            // The 3-pixel top and bottom margins make the row at least the text height plus 6
            // pixels tall.
            ColorBox.SetValue(TextBlock.MarginProperty, new Thickness(0, 3, 0, 3));

            ReturnValue.VisualTree = ColorBox;
            return ReturnValue;
        }
        public static DataTemplate CreateDefault(string BindingName, Thickness Margin, VerticalAlignment Vertical = VerticalAlignment.Stretch, HorizontalAlignment Horizontal = HorizontalAlignment.Stretch)
        {
            var ReturnValue = new DataTemplate();
            var ColorBox = new FrameworkElementFactory(typeof(TextBlock));

            ColorBox.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            ColorBox.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            ColorBox.SetValue(TextBlock.VerticalAlignmentProperty, Vertical);
            ColorBox.SetValue(TextBlock.HorizontalAlignmentProperty, Horizontal);
            // The caller's Margin replaces the fixed 3-pixel top/bottom margin used by the
            // overload above.
            ColorBox.SetValue(TextBlock.MarginProperty, Margin);

            ReturnValue.VisualTree = ColorBox;
            return ReturnValue;
        }
        public static DataTemplate CreateDefault(string BindingName, Thickness Margin)
        {
            // A call like CreateDefault("x", margin) picks this overload over the one above,
            // because that one would need omitted optional arguments; both produce the same
            // template.
            var ReturnValue = new DataTemplate();
            var ColorBox = new FrameworkElementFactory(typeof(TextBlock));

            ColorBox.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            ColorBox.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            ColorBox.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            ColorBox.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            ColorBox.SetValue(TextBlock.MarginProperty, Margin);

            ReturnValue.VisualTree = ColorBox;
            return ReturnValue;
        }
        //デフォルトスタイルはなんかおかしくなるので
        public static Style CreateDefaultStyle()
        {
            // The Style has no TargetType, and its setters give a white background and black
            // foreground to whatever element or cell style slot it is assigned to.
            Style ReturnValue = new Style();
            ReturnValue.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.White));
            ReturnValue.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.Black));
            return ReturnValue;
        }
        public static DataTemplate CreateTextBlockDefault(string BindingName)
        {
            // Same as CreateTextBlock(BindingName) with centred text, plus a 2-pixel margin on
            // every side.
            var ReturnValue = new DataTemplate();
            var TextbBlock = new FrameworkElementFactory(typeof(TextBlock));

            TextbBlock.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            TextbBlock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            TextbBlock.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TextbBlock.SetValue(TextBlock.MarginProperty, new Thickness(2));
            ReturnValue.VisualTree = TextbBlock;
            return ReturnValue;
        }

        public static DataTemplate CreateCheckBox(string BindingName, RoutedEventHandler Checked, RoutedEventHandler UnChecked)
        {
            var ReturnValue = new DataTemplate();
            var CheckBox = new FrameworkElementFactory(typeof(CheckBox));
            // ToggleButton.IsChecked binds two-way by default, so a click writes the new value
            // back to the source.
            CheckBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding(BindingName));
            CheckBox.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            CheckBox.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            CheckBox.SetValue(TextBlock.MarginProperty, new Thickness(2));
            // Checked and Unchecked fire on any change of IsChecked, including a change that comes
            // from the bound source, not only on user clicks. Both handlers also see events that
            // are already marked handled.
            if (Checked != null) CheckBox.AddHandler(ToggleButton.CheckedEvent, Checked, true);
            if (UnChecked != null) CheckBox.AddHandler(ToggleButton.UncheckedEvent, UnChecked, true);

            ReturnValue.VisualTree = CheckBox;
            return ReturnValue;
        }
        //文字同じだけど同じ行に複数作るとnullエラー
        public static DataTemplate CreateButton(string ContentName, RoutedEventHandler Click, double Margin = 0.5)
        {
            var ReturnValue = new DataTemplate();
            var Button = new FrameworkElementFactory(typeof(Button));
            // The caption is a fixed string, not a binding.
            Button.SetValue(ContentControl.ContentProperty, ContentName);
            // With the default 0.5, the button is inset half a pixel on every side, so it is 1
            // pixel smaller than the cell content area in each dimension.
            Button.SetValue(FrameworkElement.MarginProperty, new Thickness(Margin));
            Button.SetValue(Control.FontSizeProperty, 10D);
            // Setting Style to null stops any implicit Button style from applying, so the button
            // keeps the theme's default look.
            Button.SetValue(FrameworkElement.StyleProperty, null);

            // The handler's sender is the generated Button; its DataContext is the item the
            // template was applied to.
            if (Click != null) Button.AddHandler(ButtonBase.ClickEvent, Click, true);
            ReturnValue.VisualTree = Button;
            return ReturnValue;
        }
        public static DataTemplate CreateConditionBox(string BindingName, RoutedEventHandler handler)
        {
            var ReturnValue = new DataTemplate();
            var ContentGrid = new FrameworkElementFactory(typeof(Grid));

            ContentGrid.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(AddTwoColumns));

            // This works like CreateAddressBox, but the value is shown in a read-only TextBlock,
            // and the "..." button is the only way to act on it.
            var TextField = new FrameworkElementFactory(typeof(TextBlock));

            TextField.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            TextField.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            TextField.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            TextField.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            TextField.SetValue(Grid.ColumnProperty, 0);

            ContentGrid.AppendChild(TextField);

            var Button = new FrameworkElementFactory(typeof(Button));
            Button.SetValue(ContentControl.ContentProperty, "...");
            Button.SetValue(Grid.ColumnProperty, 1);
            Button.AddHandler(ButtonBase.ClickEvent, handler , true);

            ContentGrid.AppendChild(Button);

            ReturnValue.VisualTree = ContentGrid;
            return ReturnValue;
        }

        internal static void AddTwoColumns(object sender, RoutedEventArgs e)
        {
            var grid = sender as Grid;
            // Loaded can fire more than once for the same Grid when it leaves and re-enters the
            // visual tree. The Count check keeps a second pair of columns from being added.
            // Example: on the first load there are 0 columns and 2 are added; on a later load the
            // count is 2, so the method returns. A sender that is not a Grid is ignored.
            if (grid == null || grid.ColumnDefinitions.Count > 0) return;
            // The star column takes all width left over after the Auto column has been measured to
            // the size of the button.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
        }
        #endregion

        /// <summary>
        /// Walks up the visual tree from dep until it reaches a DataGridCell or runs out of
        /// parents. The method returns false when a cell is found and true otherwise, so true means
        /// the click landed outside every cell, for example on a header. Because dep is passed by
        /// ref, the caller gets back the found cell, or null if none was found.
        /// VisualTreeHelper.GetParent accepts only Visual or Visual3D objects and throws for other
        /// kinds, such as text elements. The event args are not read.
        /// </summary>
        public static bool CheckHeaderClick(MouseButtonEventArgs e,ref DependencyObject dep)
        {
            while (dep != null && (!(dep is DataGridCell)))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep is DataGridCell){
                return false;
            }

            return true;
        }


        /// <summary>
        /// This uses the opposite sense to CheckHeaderClick and returns true only when
        /// OriginalSource lies inside a DataGridCell. Example: a click on a TextBlock in a cell
        /// climbs to the cell and returns true; a click on a column header climbs past the root to
        /// null and returns false. A null source returns false, and a source that is not a
        /// DependencyObject makes the cast throw.
        /// </summary>
        public static bool isMouseClickCheck(object OriginalSource)
        {
            DependencyObject dep = (DependencyObject)OriginalSource;
            while (dep != null && (!(dep is DataGridCell)))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            if (dep == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static Binding CreateBaseBinding(string Name)
        {
            var bind = new Binding(Name);
            bind.Mode = BindingMode.TwoWay;
            // Default uses the target property's own update trigger; for TextBox.Text, that means
            // the source is updated when the box loses focus.
            bind.UpdateSourceTrigger = UpdateSourceTrigger.Default;
            // Exceptions thrown by the source setter or by conversion become validation errors on
            // the element. NotifyOnValidationError also raises the bubbling Validation.Error
            // event, so a parent can react to them.
            bind.ValidatesOnExceptions = true;
            bind.NotifyOnValidationError = true;
            return bind;
        }

        public static Style CreateHeaderAlignmenStyle(HorizontalAlignment Hori,VerticalAlignment Verti)
        {
            // The style is meant for a column's HeaderStyle. Its two content alignments decide
            // where header content, such as the templates from CreateHeader, sits inside each
            // DataGridColumnHeader.
            Style hstyle = new Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
            hstyle.Setters.Add(new Setter(DataGridColumnHeader.HorizontalContentAlignmentProperty, Hori));
            hstyle.Setters.Add(new Setter(DataGridColumnHeader.VerticalContentAlignmentProperty, Verti));
            return hstyle;
        }
    }
}
