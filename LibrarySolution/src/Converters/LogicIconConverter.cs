/*
 * WPF value converter whose Convert and ConvertBack return null for every input;
 * LogicIconConverterExtension creates it for use in XAML.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace LibrarySolution.Converters
{
    public sealed class LogicIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
