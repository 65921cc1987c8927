/*
 * Combines the gp element and the PART_ColorCanvas colour picker into one gradient editor that
 * keeps no gradient state of its own. A colour chosen on PART_ColorCanvas goes to gp.ColorChange,
 * and every change gp reports through DataChangedEvent is passed straight on as ItemChangedEvent.
 * DataLoad hands data to gp.SETData, and GETData reads the current stops back out of gp.
 */
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;


namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// GradientPicker.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GradientPicker : UserControl
    {
        /// <summary>
        /// Receives the colour array and matching offset list whenever gp reports a change, and
        /// after each DataLoad with non-null arguments; nothing is raised while it is unset.
        /// </summary>
        public Action<Color[], HwCommList<double>> ItemChangedEvent;
        public GradientPicker()
        {
            InitializeComponent();

            gp.DataChangedEvent = (itemcolor, itemoffset) =>
            {
                if (ItemChangedEvent != null)
                    ItemChangedEvent(itemcolor, itemoffset);
            };

            PART_ColorCanvas.Action_ColorSelected = (Value) =>
            {
                gp.ColorChange(Value);
            };
            this.Loaded += GradientPicker_Loaded;

        }

        private void GradientPicker_Loaded(object sender, RoutedEventArgs e)
        {
            gp.Refresh();
        }
        /// <summary>
        /// A call with only two arguments binds to this overload rather than the MaxCount one, so
        /// no marker limit is passed to gp.
        /// </summary>
        public void DataLoad(Color[] itemsColor, HwCommList<double> ItemOffset)
        {
            if (itemsColor != null && ItemOffset != null)
            {
                gp.SETData(itemsColor, ItemOffset);
                if (ItemChangedEvent != null)
                    ItemChangedEvent(itemsColor, ItemOffset);
            }
                 
        }
        public void DataLoad(Color[] itemsColor, HwCommList<double> ItemOffset,int MaxCount=0)
        {
            if (itemsColor != null && ItemOffset != null)
            {
                gp.SETData(itemsColor, ItemOffset, MaxCount);
                if (ItemChangedEvent != null)
                    ItemChangedEvent(itemsColor, ItemOffset);

                // Hides the remove button once the loaded offsets already fill the limit, e.g.
                // MaxCount 3 with three offsets; with the default MaxCount 0 it stays visible
                // unless the list is empty.
                if(ItemOffset.Count == MaxCount)
                {
                    btnRemove.Visibility = Visibility.Collapsed;
                }

            }
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            gp.ItemRemove();
        }

        public void GETData(ref Color[] data, ref HwCommList<double> OffsetData)
        {
            gp.GETData(ref data, ref OffsetData);
        }
    }
}
