/*
 * WPF binding value converters. One turns a solid brush into an HColors value and, in reverse,
 * wraps a Color in a brush. One passes brushes through unchanged, one inverts booleans, and one
 * shifts a number by one between its stored and displayed forms.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Xml.Serialization;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    public class SelectedColorConverter : IValueConverter
    {
        public object Convert( object o, Type type, object parameter, System.Globalization.CultureInfo culture )
        {
            // The value must be a SolidColorBrush; any other Brush makes the cast throw.
            SolidColorBrush brush = (SolidColorBrush)(o as Brush);
            HColors hColors = new HColors(brush.Color);
            return hColors.HColor;
        }

        public object ConvertBack( object o, Type type, object parameter, System.Globalization.CultureInfo culture )
        {
            // The reverse direction expects a Color, not the HColor value that Convert returns,
            // and wraps it in a new brush.
            System.Windows.Media.Color temp = (System.Windows.Media.Color)o;
            return new SolidColorBrush(temp);
        }
    }

    public class ColorSolidColorBrushConverter : IValueConverter
    {
        /// <summary>
        /// Both directions only cast, so the value must already be a SolidColorBrush or null.
        /// </summary>
        public object Convert( object o, Type type, object parameter, System.Globalization.CultureInfo culture )
        {
            return (SolidColorBrush)o;
        }

        public object ConvertBack( object o, Type type, object parameter, System.Globalization.CultureInfo culture )
        {
            return (SolidColorBrush)o;
        }
    }

    /// <summary>
    /// bool 값을 반전
    /// </summary>
    public class InverseBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Non-bool input throws on the unboxing cast. Inverting in both directions lets a two-way
        /// binding round-trip.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }
    }

    public class NumberIndexConvert : IValueConverter
    {
        /// <summary>
        /// Adds one for display, so index 0 shows as 1; ConvertBack subtracts one, so the two
        /// directions round-trip.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int v = value.ToInteger();
            return ++v;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int v = value.ToInteger();
            return --v;
        }
    }

}
