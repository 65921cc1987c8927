/*
 * Collects WPF helpers on one class with no fields: copying font settings between a System.Drawing
 * font and a Label, sorting a collection's default view, measuring text in a control's font,
 * mapping numbers onto a blue-to-red colour ramp, saving and loading XAML files, and converting
 * point sizes to pixels. Only the ranged PseudoColor calls another method of the class,
 * normalising its value for the 0-to-1 overload.
 */
namespace sydetro.Wpf.Functions
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Xml.Serialization;



    public class Convert
    {
        /// <summary>
        /// Copies the font's family name, size, bold and italic into a new Label; the size number
        /// is taken as is, with no point-to-pixel conversion.
        /// </summary>
        public Label WPFFontToFont(System.Drawing.Font font)
        {
            Label InLabel = new Label();
            InLabel.FontFamily = new System.Windows.Media.FontFamily(font.FontFamily.Name);
            InLabel.FontSize = font.Size;

            if (font.Bold) InLabel.FontWeight = System.Windows.FontWeights.Bold;
            else InLabel.FontWeight = System.Windows.FontWeights.Normal;

            if (font.Italic) InLabel.FontStyle = System.Windows.FontStyles.Italic;
            else InLabel.FontStyle = System.Windows.FontStyles.Normal;

            return InLabel;
        }
        /// <summary>
        /// Rebuilds a System.Drawing font from the Label's family source and size, with the Label's
        /// weight choosing Bold or Regular.
        /// </summary>
        public System.Drawing.Font FonttoWPFFont(Label lb)
        {
            System.Drawing.Font result;
            if (lb.FontWeight == System.Windows.FontWeights.Bold)
            {
                result = new System.Drawing.Font(lb.FontFamily.Source, (float)lb.FontSize, System.Drawing.FontStyle.Bold);
            }
            else
            {
                result = new System.Drawing.Font(lb.FontFamily.Source, (float)lb.FontSize, System.Drawing.FontStyle.Regular);
            }
            if (lb.FontStyle == System.Windows.FontStyles.Italic)
            {
                result = new System.Drawing.Font(lb.FontFamily.Source, (float)lb.FontSize, System.Drawing.FontStyle.Italic);
            }
            return result;
        }

        /// <summary>
        /// GetDefaultView returns the same view for a collection each time, so every control bound
        /// to it that way sees the new order; clearing first leaves this key as the only sort.
        /// </summary>
        public void SortItemsSource(string PropertyName, ListSortDirection Direction, object ItemsSource)
        {
            ICollectionView dataView = CollectionViewSource.GetDefaultView(ItemsSource);
            dataView.SortDescriptions.Clear();
            SortDescription sd = new SortDescription(PropertyName, Direction);
            dataView.SortDescriptions.Add(sd);
            dataView.Refresh();
        }

        /// <summary>
        /// Measures the text as one unwrapped line in the control's typeface and size, with the
        /// current culture and left-to-right flow; the Label and TextBox overloads below match it.
        /// </summary>
        public Size MeasureString(string candidate, TextBlock tb)
        {
            FormattedText formattedText = new FormattedText(candidate, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch), tb.FontSize, tb.Foreground);
            return new Size(formattedText.Width, formattedText.Height);
        }
        public Size MeasureString(string candidate, Label tb)
        {
            FormattedText formattedText = new FormattedText(candidate, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch), tb.FontSize, tb.Foreground);
            return new Size(formattedText.Width, formattedText.Height);
        }
        public Size MeasureString(string candidate, TextBox tb)
        {
            FormattedText formattedText = new FormattedText(candidate, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch), tb.FontSize, tb.Foreground);
            return new Size(formattedText.Width, formattedText.Height);
        }

        /// <summary>
        /// Clamps k to 0..1 and blends through blue, cyan, green, yellow and red in four quarter
        /// bands; k = 0.6 gives r = 0.4, g = 1, b = 0, so (102, 255, 0).
        /// </summary>
        public System.Drawing.Color PseudoColor(double k)
        {
            if (k < 0)
                k = 0;

            if (k > 1)
                k = 1;

            double r;
            double g;
            double b;

            g = 0;
            b = g;
            r = g;
            if (k < 0.25)
            {
                r = 0;
                g = 4.0 * k;
                b = 1.0;
            }
            else if (k < 0.5)
            {
                r = 0;
                g = 1.0;
                b = 1.0 - 4.0 * (k - 0.25);
            }
            else if (k < 0.75)
            {
                r = 4.0 * (k - 0.5);
                g = 1.0;
                b = 0.0;
            }
            else
            {
                r = 1;
                g = 1.0 - 4.0 * (k - 0.75);
                b = 0.0;
            }

            // The cast truncates, so 0.5 becomes 127.
            byte rc = (byte)(r * 255.0 + 0.0);
            byte gc = (byte)(g * 255.0 + 0.0);
            byte bc = (byte)(b * 255.0 + 0.0);

            return System.Drawing.Color.FromArgb(rc, gc, bc);
        }

        /// <summary>
        /// Value 30 in 10..50 gives k = 0.5, pure green; equal Min and Max give 0/0 = NaN, which
        /// fails every test in the other overload and reaches its last band.
        /// </summary>
        public System.Drawing.Color PseudoColor(double Value, double Min, double Max)
        {
            if (Value < Min)
                Value = Min;

            if (Value > Max)
                Value = Max;

            double k = (double)(Value - Min) / (Max - Min);
            return PseudoColor(k);
        }
        /// <summary>
        /// FileMode.Create overwrites an existing file.
        /// </summary>
        public void XAMLSave(object Element, string FilePath)
        {
            using (FileStream writer = new FileStream($@"{FilePath}", FileMode.Create))
            {

                System.Windows.Markup.XamlWriter.Save(Element, writer);
            }
        }

        public object XAMLLoad(string FilePath)
        {
            using (FileStream writer = new FileStream($@"{FilePath}", FileMode.Open))
            {
                return System.Windows.Markup.XamlReader.Load(writer);
            }
        }

        /// <summary>
        /// FontSizeConverter reads a string such as "12pt" at 96/72 pixels per point, so 12 becomes
        /// 16.
        /// </summary>
        public double FontSizePointsToPixels(double points)
        {
            return (double)(new FontSizeConverter()).ConvertFrom(points.ToString() + "pt");
        }
    }
}
