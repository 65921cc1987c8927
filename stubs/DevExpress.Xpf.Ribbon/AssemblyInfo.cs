// Stand-in for DevExpress.Xpf.Ribbon.v15.2: maps the XAML namespace a ribbon view uses.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/ribbon", "DevExpress.Xpf.Ribbon")]
