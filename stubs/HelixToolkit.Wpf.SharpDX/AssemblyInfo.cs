// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the XAML namespace of its controls.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://helix-toolkit.org/wpf/SharpDX", "HelixToolkit.Wpf.SharpDX")]
