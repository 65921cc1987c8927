/*
 * Shows a gradient preview bar and opens a popup holding the editor `gp`, which the toggle button
 * `tb` drives. Colors and offsets enter either through DataLoad or through gp's ItemChangedEvent.
 * Either path repaints ColorOnly with a horizontal linear gradient, and gp's changes are also
 * forwarded to this control's own ItemChangedEvent. The ForceCheck flag keeps the toggle state and
 * the popup state matched whichever side closes first.
 */
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.UI
{
    public partial class GradientPickerCombobox : UserControl
    {
        /// <summary>
        /// Raised after the preview is repainted, with the same color array and offset list that gp
        /// reported.
        /// </summary>
        public Action<Color[], HwCommList<double>  > ItemChangedEvent;
        
        public GradientPickerCombobox()
        {
            InitializeComponent();

            // The preview is repainted before subscribers are told, so a subscriber reading
            // ColorOnly.Background sees the new gradient.
            gp.ItemChangedEvent = (itemcolor, itemoffset) =>
             {
                 RefreshBackground(itemcolor,itemoffset);
                 if (ItemChangedEvent != null) ItemChangedEvent(itemcolor, itemoffset);
             };
        }

        /// <summary>
        /// Pairs color i with offset i, so itemoffset must hold at least itemcolor.Length entries.
        /// For example, colors [Red, Blue] with offsets [0, 1] paint red at the left edge fading to
        /// blue at the right.
        /// </summary>
        private void RefreshBackground(Color[] itemcolor , HwCommList<double> itemoffset)
        {
            GradientStopCollection gra_stop = new GradientStopCollection();
            for (int i = 0; i < itemcolor.Length; i++)
            {
                GradientStop tem_gra_Stop = new GradientStop();
                tem_gra_Stop.Color = itemcolor[i];
                tem_gra_Stop.Offset = itemoffset[i];
                gra_stop.Add(tem_gra_Stop);
            }

            LinearGradientBrush tem_gradbrush = new LinearGradientBrush(gra_stop);
            // Start and end at mid-height on the left and right edges, in relative coordinates, so
            // the gradient runs across the full width.
            tem_gradbrush.StartPoint = new System.Windows.Point(0, 0.5);
            tem_gradbrush.EndPoint = new System.Windows.Point(1, 0.5);

            ColorOnly.Background = tem_gradbrush;
        }

        public void DataLoad(Color[] itemsColor, HwCommList<double> ItemOffset)
        {
            // A null color array or null offset list leaves both the preview and gp unchanged.
            if(itemsColor != null && ItemOffset != null)
            {
                RefreshBackground(itemsColor, ItemOffset);
                gp.gp.SETData(itemsColor, ItemOffset);
            }
        }
        public void DataLoad(Color[] itemsColor, HwCommList<double> ItemOffset, int MaxCount = 0)
        {
            if (itemsColor != null && ItemOffset != null)
            {
                RefreshBackground(itemsColor, ItemOffset);
                gp.gp.SETData(itemsColor, ItemOffset, MaxCount);
                // Once the offset count reaches MaxCount, gp.btnRemove is collapsed; nothing in
                // this control makes it visible again.
                if(ItemOffset.Count == MaxCount) gp.btnRemove.Visibility = Visibility.Collapsed;
               
            }
        }


        /// <summary>
        /// Set when the popup closed by itself and the code unchecks tb, so that tb_Unchecked
        /// consumes the flag and skips closing the popup a second time.
        /// </summary>
        private bool ForceCheck = false;
        private void tb_Unchecked(object sender, RoutedEventArgs e)
        {
            
            if (ForceCheck)
            {
                ForceCheck = false;
                return;
            }
            PART_ColorPickerPalettePopup.IsOpen = false;

        }

        private void tb_Checked(object sender, RoutedEventArgs e)
        {
            PART_ColorPickerPalettePopup.IsOpen = true;
        }

        private void Button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left press closes the popup; marking it handled stops the button from also
            // processing the press.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Button b = sender as Button;

                PART_ColorPickerPalettePopup.IsOpen = false;
                e.Handled = true;
            }
        }

        public System.Action<int> EventClose = null;
        public System.Action<int> EventOpen = null;
        /// <summary>
        /// The popup can close without tb being clicked, so tb is unchecked here to stay in step,
        /// and EventClose is raised with 0.
        /// </summary>
        private void PART_ColorPickerPalettePopup_Closed(object sender, EventArgs e)
        {
            if (tb.IsChecked == true)
            {
                ForceCheck = true;
                tb.IsChecked = false;
            }

            if (EventClose != null) EventClose(0);
        }

        private void PART_ColorPickerPalettePopup_Opened(object sender, EventArgs e)
        {
            if (EventOpen != null) EventOpen(0);
        }

        public Brush OutLineBorderBrush { 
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



    }
}
