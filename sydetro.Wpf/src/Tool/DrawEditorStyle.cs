/*
 * Holds shared style values for editor settings panels and helpers that build those panels in
 * code. TextBoxExStyle restyles a TextBoxEx field with a grey header, black header text in every
 * state and one common border brush, then adds inner-control borders that depend on the input
 * mode. GroupCreate builds a bold title above a divider line, and GroupitemCreate lays out
 * elements in a row between optional top and bottom lines. The style values are public mutable
 * static fields, so a change to one is seen by every later reader.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using sydetro;
using System.Windows.Controls.Primitives;

using System.Windows.Shapes;
using sydetro.Wpf;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;

namespace sydetro.Wpf.Tool {	
	public static class DrawEditorStyle {
		/// <summary>
		/// These colors use System.Drawing for WinForms tree views, while the Style_ fields below
		/// use WPF colors.
		/// </summary>
		public static System.Drawing.Color TreeViewBorderColor = System.Drawing.Color.FromArgb(255, 155, 155, 155);
		public static System.Drawing.Color TreeViewTitlerColor = System.Drawing.Color.FromArgb(255, 238, 238, 242);

		public static System.Windows.Media.Color Style_ButtonBorder = System.Windows.Media.Colors.Gray;
		public static System.Windows.Media.Color Style_GroupBoxBorder = System.Windows.Media.Colors.Gray;

		public static System.Windows.Media.Color Style_SettingMainBorder = System.Windows.Media.Colors.Gray;
		public static System.Windows.Media.Color Style_SettingMainBack = System.Windows.Media.Colors.White;

		public static System.Windows.Media.Color Style_SettingTitleColor = System.Windows.Media.Colors.Black;
		public static double Style_SettingTitleSize = 12;
		public static System.Windows.Media.Color Style_SettingTitleOutLineColor = System.Windows.Media.Colors.Gray;

		/// <summary>
		/// Layout sizes for settings text boxes; TextBoxExStyle does not read them, so callers pass
		/// such widths in themselves.
		/// </summary>
		public static double Style_SettingTextboxWidth = 230;
		public static double Style_SettingTextboxHeadWidth = 80;
		public static double Style_SettingTextboxLeftMargin = 40;

        /// <summary>
        /// Width and Mode are optional: a NaN or infinite Width leaves the control's width
        /// unchanged, and the default InputMode leaves its current mode, so only the values
        /// actually given are overwritten.
        /// </summary>
        public static void TextBoxExStyle(TextBoxEx txtex, string HeaderText,double HeaderWidth, InputMode Mode = default(InputMode), double Width = Double.NaN)
        {
            txtex.HeaderBorderBrush=ExtensionDrawing.ToSolidColorBrush("#FFADADAD");
            if (!ExtensionObject.isNaNOrInfinity(Width)) txtex.Width = Width;
            if (Mode != default(InputMode)) txtex.TextInputMode = Mode;

            txtex.HeaderFontColorReadOnly = new SolidColorBrush(Colors.Black);
            txtex.HeaderFontColorFocus = new SolidColorBrush(Colors.Black);
            txtex.HeaderFontColorError = new SolidColorBrush(Colors.Black);
            txtex.HeaderFontColorDisable = new SolidColorBrush(Colors.Black);
            txtex.HeaderFontColor = new SolidColorBrush(Colors.Black);                        

            txtex.HeaderFontSize = 12;
            txtex.HeaderBack = new SolidColorBrush(Color.FromRgb(242, 242, 242));
            // All four state backgrounds share the same brush instance, so the header looks the
            // same when read-only, focused, disabled or in error.
            txtex.HeaderBackReadOnly = txtex.HeaderBack;
            txtex.HeaderBackFocus = txtex.HeaderBack;
            txtex.HeaderBackDisable = txtex.HeaderBack;
            txtex.HeaderBackError = txtex.HeaderBack;

            txtex.HeaderBorderThickness = new Thickness(0.0, 0.0, 0.0, 0.0);
            txtex.HeaderTitle = HeaderText;
            txtex.HeaderSize = HeaderWidth;
            txtex.FontSize = 10.5;            
                        
			txtex.ControllPadding = new Thickness(2.0);
			// When the header is visible the outer control border is removed; when it is hidden,
			// 1-pixel left and right borders are drawn so the field still shows its sides.
			if (txtex.HeaderVisble == Visibility.Visible) txtex.ControllBorderThickness = new Thickness(0.0, 0.0, 0.0, 0.0);
            else txtex.ControllBorderThickness = new Thickness(1.0, 0.0, 1.0, 0.0);

            // Each mode branch styles only the inner control for that mode and checks it for null
            // first. TextBox keeps the 2-unit padding, while DOUBLE widens it to 3.
            if (txtex.TextInputMode == InputMode.TextBox)
            {
				txtex.ControllPadding = new Thickness(2.0, 2.0, 2.0, 2.0);
				if (txtex.Control_TextBox != null)
				{
                    txtex.Control_TextBox.BorderThickness=new Thickness(1);
                    txtex.Control_TextBox.BorderBrush = txtex.HeaderBorderBrush;
                }
            }
            else if (txtex.TextInputMode == InputMode.DOUBLE )
            {
				txtex.ControllPadding = new Thickness(3.0);
				if (txtex.Control_NumberUpDown != null)
				{
                    txtex.Control_NumberUpDown.BorderThickness = new Thickness(1);
                    txtex.Control_NumberUpDown.BorderBrush = txtex.HeaderBorderBrush;
                }
            }
            else if (txtex.TextInputMode == InputMode.ComboBox)
            {
                if (txtex.Control_ComboBox != null)
                {
                    txtex.Control_ComboBox.BorderThickness = new Thickness(1);
                    txtex.Control_ComboBox.BorderBrush = txtex.HeaderBorderBrush;
                }
            }
            else if (txtex.TextInputMode == InputMode.ColorPicker || txtex.TextInputMode==InputMode.GradientColor)
            {
				if (txtex.Control_ColorPicker!=null)
				{
                    txtex.Control_ColorPicker.OutLineBorderThickness = new Thickness(1);
                    txtex.Control_ColorPicker.OutLineBorderBrush = txtex.HeaderBorderBrush;
                }
            }
            else if (txtex.TextInputMode == InputMode.Boolean)
            {
				// No inner control is styled for Boolean, so the outer border becomes 1 pixel on
				// all sides instead.
				txtex.ControllBorderThickness = new Thickness(1.0);
            }
            else if (txtex.TextInputMode == InputMode.FontSystem)
            {
				if (txtex.Control_FontSelect!=null)
				{
                    txtex.Control_FontSelect.BorderBrush = txtex.HeaderBorderBrush;
                    txtex.Control_FontSelect.BorderThickness = new Thickness(1);
                }
				
            }

            // This runs after the branches, so every mode ends with the same outer border brush as
            // the header.
            txtex.ControlBorderBrush = txtex.HeaderBorderBrush;
            txtex.HeaderFontFamily = new System.Windows.Media.FontFamily("NanumGothic");
            // Height is set to 30 only when it is unset (NaN), so an explicit height from the
            // caller is kept.
            if (ExtensionObject.isNaNOrInfinity(txtex.Height)) txtex.Height = 30;
        }
        

		/// <summary>
		/// Group header with a 1-pixel divider and the usual 5-pixel bottom margin.
		/// </summary>
		public static Grid GroupCreate(string Title, double TitleFontSize, Brush TitleColor, Brush OutlIneColor)
		{
			return GroupCreate(Title, TitleFontSize, TitleColor, OutlIneColor, 1, new Thickness(0, 0, 0, 5));
		}

		/// <summary>
		/// Creates two auto-height rows. Row 0 holds the title with 5 units above and below it. Row
		/// 1 holds a filled Rectangle that is OutlIneThickness tall and, having no width, stretches
		/// across the grid as the divider.
		/// </summary>
		public static Grid GroupCreate(string Title, double TitleFontSize, Brush TitleColor, Brush OutlIneColor, double OutlIneThickness,Thickness Margin)
		{
            Grid CreateGrid = new Grid();

            CreateGrid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new System.Windows.GridLength(1, GridUnitType.Auto)
            });

            CreateGrid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new System.Windows.GridLength(1, GridUnitType.Auto)
            });

            TextBlock tb = new TextBlock();
            tb.Text = Title;
            tb.Margin = new System.Windows.Thickness(00,5, 0,5);
            tb.FontSize = TitleFontSize;
            tb.FontWeight = System.Windows.FontWeights.Bold;
            tb.Foreground = TitleColor;
            CreateGrid.Children.Add(tb);
            Grid.SetRow(tb, 0);

            Rectangle CreateBorder = new Rectangle();
            CreateBorder.Height = OutlIneThickness; 
            CreateBorder.Fill = OutlIneColor;
			
			CreateGrid.Children.Add(CreateBorder);
            Grid.SetRow(CreateBorder, 1);
			CreateGrid.Margin = Margin;

            return CreateGrid;
        }

        /// <summary>
        /// Creates three auto-height rows that hold the top line, a horizontal StackPanel of the
        /// items and the bottom line, in that order.
        /// </summary>
        public static Grid GroupitemCreate(bool isTopLine, bool isBottomLine,Brush OutlIneColor, double OutlIneThickness, double LeftMargin,Thickness Margin, params FrameworkElement[] items)
        {
            Grid creategrid = new Grid();
            creategrid.Margin = Margin;
            creategrid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new System.Windows.GridLength(1, GridUnitType.Auto)
            });


            creategrid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new System.Windows.GridLength(1, GridUnitType.Auto)
            });

           
            creategrid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new System.Windows.GridLength(1, GridUnitType.Auto)
            });

            

            Rectangle TopBorder = new Rectangle();
            TopBorder.Height = OutlIneThickness;
            TopBorder.Fill = OutlIneColor;

            Rectangle EndBorder = new Rectangle();
            EndBorder.Height = OutlIneThickness;
            EndBorder.Fill = OutlIneColor;

            creategrid.Children.Add(TopBorder);
            Grid.SetRow(TopBorder, 0);

            StackPanel spl = new StackPanel();
            spl.Orientation = Orientation.Horizontal;

            for (int ii = 0; ii < items.Length; ii++)
            {
                // Each item's margin is replaced, not added to, with the LeftMargin value on its
                // right side, so a gap follows every item including the last. For example, three
                // items with LeftMargin 10 get 10-unit gaps between them plus 10 units after the
                // third.
                items[ii].Margin = new Thickness(0,0, LeftMargin, 0);
                spl.Children.Add(items[ii]);
            }

            creategrid.Children.Add(spl);
            Grid.SetRow(spl, 1);

            creategrid.Children.Add(EndBorder);
            Grid.SetRow(EndBorder, 2);

            // An unwanted line is collapsed rather than removed, so it takes no space and its auto
            // row shrinks to zero, while the row indices stay fixed.
            if (!isTopLine) TopBorder.Visibility = System.Windows.Visibility.Collapsed;
            if (!isBottomLine) EndBorder.Visibility = System.Windows.Visibility.Collapsed;

            return creategrid;
        }


    }
}
