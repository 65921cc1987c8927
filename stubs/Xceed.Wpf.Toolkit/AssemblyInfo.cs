// Stand-in for Xceed.Wpf.Toolkit: maps the XAML namespace the program's views use.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
