/*
 * Converts an integer level into a left margin of 19 units per level, so level 2 gives
 * Thickness(38, 0, 0, 0); the converter cannot convert back.
 */
using System;
using System.Windows.Data;

namespace sydetro.Wpf.Tool.UI
{
    public class LevelToIndentConverter : IValueConverter
    {
        private const double c_IndentSize = 19.0;

        public object Convert(object o, System.Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return new System.Windows.Thickness((int)o * c_IndentSize, 0, 0, 0);
        }

        public object ConvertBack(object o, System.Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
