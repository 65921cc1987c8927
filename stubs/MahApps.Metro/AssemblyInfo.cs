// Stand-in for MahApps.Metro: maps the XAML namespace the program's views use.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
