using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("sydetro.Base")]
[assembly: AssemblyVersion("1.2.0.0")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("SYDETRO")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]
