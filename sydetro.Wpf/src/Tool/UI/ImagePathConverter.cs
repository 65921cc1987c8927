/*
 * Passes a bound value through unchanged when iasm.File.FileExist accepts its string form as an
 * existing file; otherwise it returns DependencyProperty.UnsetValue, so the binding uses its
 * fallback. Converting back throws.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;

namespace sydetro.Wpf.Tool.UI
{
    public class ImagePathConverter : IValueConverter
    {
        public object Convert(object Value, System.Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value is rejected here, before ToString is called on it.
            if (Value == null)
            {
                return DependencyProperty.UnsetValue;
            }
            if (iasm.File.FileExist(Value.ToString(), true))
            {
                return Value;
            }
            else
            {
                return DependencyProperty.UnsetValue;
            }

          
        }

        public object ConvertBack(object o, System.Type type, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
