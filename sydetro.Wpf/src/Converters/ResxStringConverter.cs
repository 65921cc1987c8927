/*
 * Binding converter that maps a string key to its text in iasm.RESOURCES, for display-only
 * bindings.
 */
using sydetro;
using System;
using System.Drawing.Imaging;
using System.Windows.Data;

namespace sydetro.Wpf.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class ResxStringConverter : IValueConverter
    {
        /// <summary>
        /// Looks up the trimmed string in iasm.RESOURCES. Null, non-string or unknown keys give
        /// "".
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string retStr = "";

            if (value == null)
                return retStr;

            if (value.GetType() != typeof(string))
                return retStr;

            // Any exception from the lookup is swallowed, leaving whatever retStr held, which is
            // usually "".
            try
            {
                string Key = value.ToTrim();

                if (iasm.RESOURCES.ContainsKey(Key))
                    retStr = iasm.RESOURCES[Key].ToTrim();
                

                // If ToTrim yields null for the stored entry, the raw input text is shown instead.
                if (retStr == null)
                {
                    retStr = value.ToString();
                }
            }
            catch { }

            return retStr;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This throws, so bindings that use this converter must be OneWay and never write
            // back.
            throw new NotSupportedException();
        }
    }
}
