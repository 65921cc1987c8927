// Stand-in for HelixToolkit.Wpf: maps the XAML namespace the program's views use.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://helix-toolkit.org/wpf", "HelixToolkit.Wpf")]
