/*
 * Shows the selected color in a small drawn preview and opens a popup holding a color canvas for
 * changing it. A pick in the canvas reaches the callback set in the constructor, which redraws the
 * preview through img.Refresh and raises EventColorChanged; a box click also closes the popup. The
 * popup opens when the toggle tb is checked or when a full left click lands on the preview.
 * ForceCheck keeps the toggle and the popup in step when the popup closes by itself, and EventOpen
 * and EventClose report opening and closing, each with the argument 0.
 */
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using Microsoft.Windows.Themes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// ColorPickerCombox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ColorPickerCombox : UserControl
    {
        /// <summary>
        /// Set just before the code unchecks tb itself, so that tb_Unchecked knows the popup is
        /// already closed.
        /// </summary>
        bool ForceCheck = false;
        public Action<int> EventClose = null;
        public Action<int> EventOpen = null;
        public ColorPickerCombox()
        {
            InitializeComponent();
            // When isBoxClick is true the popup closes; otherwise it stays open for further
            // picking. Both cases redraw the preview and raise the event.
            ColorCanvas.Action_ColorSelected = (Action<SolidColorBrush, bool>)((SolidColorBrush Value, bool isBoxClick) =>
           {
               if (isBoxClick)
               {
                   PART_ColorPickerPalettePopup.IsOpen = false;
               }
               else
               {
                   
               }
               RefreshSelectedColor();
               FireEventColorChanged();
           });
            this.IsEnabledChanged += ColorPickerCombox_IsEnabledChanged;
        }

        private void ColorPickerCombox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // White when enabled and gray when disabled, so the disabled state is visible.
            if(e.NewValue.ToBool())
            {
                MainGrid.Background = Brushes.White;
            }else
            {
                MainGrid.Background = Brushes.Gray;
            }
        }
        #region Properties
        public Color SelectedColor
        {
            get
            {
                return ColorCanvas.SelectedColor;
            }
            // The setter only redraws. EventColorChanged is raised only for picks made in the
            // canvas, never for this setter.
            set
            {
                ColorCanvas.SelectedColor = value;
                RefreshSelectedColor();
            }
        }
        public ColorSelected ControlColorCanvas
        {
            get
            {
                return ColorCanvas;
            }
        }

        public Brush OutLineBorderBrush
        {
            get
            {
                return broutline.BorderBrush;
            }
            set
            {
                broutline.BorderBrush = value;
            }
        }
        public Thickness OutLineBorderThickness
        {
            get
            {
                return broutline.BorderThickness;
            }
            set
            {
                broutline.BorderThickness = value;
            }
        }
        #endregion
        #region EventHandler
        public event EventColorChangedHandler EventColorChanged;

        public delegate void EventColorChangedHandler(Color e);

        private void FireEventColorChanged()
        {
            if (EventColorChanged != null)
                EventColorChanged(ColorCanvas.SelectedColor);
        }
        #endregion

        private void img_LowPaint(ImageCanvas.DrawOnRender e)
        {
            Thickness thickness = new Thickness(1.5);
            double stroke = 1;

            // Insets the drawing by the 1.5 margin and the 1 stroke on each side, 5 in total per
            // axis. A 30 by 20 image gives a 25 by 15 rectangle at (2.5, 2.5).
            double width = this.img.RenderSize.Width - (thickness.Left + thickness.Right + stroke * 2);
            double height = this.img.RenderSize.Height - (thickness.Top + thickness.Bottom + stroke * 2);
            // Nothing is drawn before layout gives usable sizes, or when the image is smaller than
            // the inset.
            if (width.isNaNOrInfinity())
                return;
            if (height.isNaNOrInfinity())
                return;
            if (width < 0 || height < 0)
                return;
            Rect renderRect = new Rect(thickness.Left + stroke, thickness.Top + stroke, width, height);

            // A color that is not fully opaque is drawn over a checkerboard so that its
            // transparency shows.
            if (SelectedColor.A != 255)
            {
                DrawingBrush tileBrush = new DrawingBrush();

                // Create a drawing from rectangle shapes to draw on a brush.
                GeometryDrawing flat_rect = new GeometryDrawing(
                    System.Windows.Media.Brushes.White,
                    null,
                    new RectangleGeometry(new Rect(0, 0, 400, 400)));

                GeometryGroup myGeometryGroup = new GeometryGroup();
                myGeometryGroup.Children.Add(new RectangleGeometry(new Rect(0, 0, 200, 200)));
                myGeometryGroup.Children.Add(new RectangleGeometry(new Rect(200, 200, 200, 200)));

                GeometryDrawing tiledChecker = new GeometryDrawing(
                    new SolidColorBrush(Colors.LightGray),
                    null,
                    myGeometryGroup);

                DrawingGroup checkedGroup = new DrawingGroup();
                checkedGroup.Children.Add(flat_rect);
                checkedGroup.Children.Add(tiledChecker);
                tileBrush.Drawing = checkedGroup;
                // The 400 by 400 drawing, white with two light gray squares at opposite corners,
                // is scaled into 10 by 10 pixel tiles, so each checker square is 5 pixels.
                tileBrush.Viewport = new Rect(0, 0, 10, 10);
                tileBrush.ViewportUnits = BrushMappingMode.Absolute;
                tileBrush.TileMode = TileMode.Tile;
                e.gr.DrawRectangle(tileBrush, null, renderRect);
            }
            // The color itself fills the rectangle, with a gray outline of the stroke width.
            e.gr.DrawRectangle(new SolidColorBrush(SelectedColor), new Pen(System.Windows.Media.Brushes.Gray, stroke), renderRect);
        }
        void RefreshSelectedColor()
        {
            img.Refresh();
        }
        #region ToggleButton Event

        private void tb_Unchecked(object sender, RoutedEventArgs e)
        {
            // An uncheck done by the popup's Closed handler only clears the flag. An uncheck by
            // the user closes the popup.
            if (ForceCheck)
            {
                ForceCheck = false;
            }
            else
                PART_ColorPickerPalettePopup.IsOpen = false;
        }

        private void PART_ColorPickerPalettePopup_Closed(object sender, EventArgs e)
        {
            // When the popup closes while tb is still checked, tb is unchecked so that the next
            // click opens it again. The flag keeps tb_Unchecked from acting on the already closed
            // popup.
            if (tb.IsChecked == true)
            {
                ForceCheck = true;
                tb.IsChecked = false;
            }
            if (EventClose != null)
                EventClose(0);
        }
        private void PART_ColorPickerPalettePopup_Opened(object sender, EventArgs e)
        {
            if (EventOpen != null)
                EventOpen(0);
        }
        private void tb_Checked(object sender, RoutedEventArgs e)
        {
            PART_ColorPickerPalettePopup.IsOpen = true;
        }
        #endregion
        /// <summary>
        /// Set on button down over the preview, so a release opens the popup only when the press
        /// also started there.
        /// </summary>
        bool isLeftButtonDown = false;
        private void img_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (isLeftButtonDown == true)
            {
                PART_ColorPickerPalettePopup.IsOpen = true;
                isLeftButtonDown = false;
            }
        }

        private void img_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            isLeftButtonDown = true;
        }
    }

}
