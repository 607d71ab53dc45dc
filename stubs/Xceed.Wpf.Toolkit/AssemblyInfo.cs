// Stand-in for the Xceed Extended WPF Toolkit, written for this program.
// Maps the toolkit's XAML namespace, which the pages declare as xmlns:xctk, to this assembly.

using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
