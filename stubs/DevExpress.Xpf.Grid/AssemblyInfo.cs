// Stand-in for DevExpress.Xpf.Grid.v15.2: maps the XAML namespace the program's views use.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]
